using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace LLK.Tests
{
    // Window.Current is one for the whole process, so every test that launches stays in this class.
    public class AppTests
    {
        private static MainPage Launch()
        {
            Window.Current.Content = null;
            Application.Start((p) => new App());
            return (MainPage)((Frame)Window.Current.Content).Content;
        }

        [Fact]
        public void StartShowsMainPageWithFullCounter()
        {
            MainPage page = Launch();

            Assert.Equal("100", ((TextBox)page.FindName("txtLeaves")).Text);
        }
    }
}
