// A stand-in for the Windows Runtime: the controls, navigation and pictures of Windows.UI.Xaml that
// LLK calls. It draws nothing: it holds the elements and their state.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml.Controls
{
    public class Frame : FrameworkElement
    {
        public object Content { get; set; }

        /// <summary>
        /// Creates the page, shows it and tells it that it was navigated to.
        /// </summary>
        public bool Navigate(Type sourcePageType, object parameter)
        {
            // Unlike a Windows Frame, the stub keeps no back stack and raises no Navigating or
            // Navigated events; it only creates the page, shows it and calls its OnNavigatedTo.
            Page page = (Page)Activator.CreateInstance(sourcePageType);
            Content = page;
            page.OnNavigatedTo(new NavigationEventArgs(NavigationMode.New));
            return true;
        }
    }

    public class Page : FrameworkElement
    {
        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }

    public class Grid : FrameworkElement
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        public List<UIElement> Children { get; } = new List<UIElement>();

        public static void SetColumn(FrameworkElement element, int value)
        {
            element.column = value;
        }

        public static void SetRow(FrameworkElement element, int value)
        {
            element.row = value;
        }
    }

    public sealed class ColumnDefinition
    {
    }

    public sealed class RowDefinition
    {
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; }
    }

    public sealed class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }
}

namespace Windows.UI.Xaml.Media
{
    public class ImageSource
    {
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    public sealed class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public enum NavigationMode
    {
        New
    }

    public sealed class NavigationEventArgs
    {
        internal NavigationEventArgs(NavigationMode navigationMode)
        {
            NavigationMode = navigationMode;
        }

        public NavigationMode NavigationMode { get; }
    }
}
