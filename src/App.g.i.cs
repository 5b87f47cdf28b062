// What the XAML compiler makes of App.xaml on Windows: InitializeComponent and the program's start.
using System;
using Windows.UI.Xaml;

namespace LLK
{
    partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("ms-appx:///App.xaml"));
        }
    }

    public static class Program
    {
        static void Main(string[] args)
        {
            Application.Start((p) => new App());
        }
    }
}
