/*
 * Wires the code control into a scroll viewer sized to the window, passes the first command-line
 * argument to the control's SetText, redirects wheel input to the scroll viewer, and writes the
 * control's formatted text to standard output when the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Keeps the scroll viewer from taking keyboard focus, so typing reaches the code
            // control.
            scroll.Focusable = false;
            code.Focus();

            this.SizeChanged += OnSizeChange;
            code.ScrollOwner = scroll;

            string[] args = Environment.GetCommandLineArgs();

            // Element zero is the program itself, so a second element means one user argument.
            if (args.Length > 1)
                code.SetText(args[1]);
        }

        private void OnSizeChange(object sender, SizeChangedEventArgs e)
        {
            scroll.Margin = new Thickness(0, 0, 0, 0);
            scroll.Width = e.NewSize.Width;
            scroll.Height = e.NewSize.Height;

            code.Margin = new Thickness(0, 0, 0, 0);
            // An 800 by 600 window gives the control 786 by 563.
            code.Width = e.NewSize.Width - 14;
            code.Height = e.NewSize.Height - 37;
        }

        private void scroll_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Re-raises the preview wheel input as an ordinary MouseWheel event on the scroll
            // viewer.
            MouseWheelEventArgs wheel = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            wheel.RoutedEvent = MouseWheelEvent;
            wheel.Source = sender;
            scroll.RaiseEvent(wheel);
        }

        private void scroll_MouseDown(object sender, MouseButtonEventArgs e)
        {
            code.Focus();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Console.Write(code.GetFormatedText());
        }
    }
}
