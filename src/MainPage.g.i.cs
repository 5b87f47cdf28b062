// What the XAML compiler makes of MainPage.xaml on Windows: InitializeComponent and the fields of
// its x:Name elements.
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace LLK
{
    partial class MainPage
    {
        private TextBox txtLeaves;
        private Grid llk;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("ms-appx:///MainPage.xaml"));
            txtLeaves = (TextBox)FindName("txtLeaves");
            llk = (Grid)FindName("llk");
        }
    }
}
