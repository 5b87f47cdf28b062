// A stand-in for the Windows Runtime: the application, window and element types of Windows.UI.Xaml
// that LLK calls. It draws nothing: it holds the elements and their state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml.Input;

namespace Windows.UI.Xaml
{
    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public delegate void SuspendingEventHandler(object sender, SuspendingEventArgs e);

    public sealed class ApplicationInitializationCallbackParams
    {
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public event SuspendingEventHandler Suspending;

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        /// <summary>
        /// Creates the app, launches it and, as Windows does when the app is closed, suspends it.
        /// </summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            callback(new ApplicationInitializationCallbackParams());
            Application app = Current;
            app.OnLaunched(new LaunchActivatedEventArgs(""));
            app.Suspending?.Invoke(app, new SuspendingEventArgs());
        }

        /// <summary>
        /// Reads the .xaml from the program's folder and creates each element with an x:Name, so
        /// that the component's FindName returns it.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            string path = Path.Combine(AppContext.BaseDirectory, resourceLocator.AbsolutePath.TrimStart('/'));
            foreach (XElement element in XDocument.Load(path).Descendants())
            {
                string name = (string)element.Attribute(x + "Name");
                if (name != null)
                {
                    Type type = Type.GetType("Windows.UI.Xaml.Controls." + element.Name.LocalName, true);
                    FrameworkElement created = (FrameworkElement)Activator.CreateInstance(type);
                    created.Name = name;
                    ((FrameworkElement)component).names[name] = created;
                }
            }
        }
    }

    public sealed class Window
    {
        public static Window Current { get; } = new Window();

        public UIElement Content { get; set; }

        public void Activate()
        {
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public event TappedEventHandler Tapped;

        /// <summary>
        /// What a tap on the screen does.
        /// </summary>
        public void Tap()
        {
            Tapped?.Invoke(this, new TappedRoutedEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal int column;
        internal int row;

        public string Name { get; set; }

        public object FindName(string name)
        {
            return names.TryGetValue(name, out object element) ? element : null;
        }
    }
}

namespace Windows.UI.Xaml.Input
{
    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);

    public sealed class TappedRoutedEventArgs
    {
    }
}
