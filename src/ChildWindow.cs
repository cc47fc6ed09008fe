using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.Extension.Library.Controls
{
    public class ChildWindow : UserControl
    {
        /// <summary>
        /// Set only by ShowDialog, so it stays null until the control has been shown, and the
        /// null-conditional calls below then do nothing.
        /// </summary>
        protected ShellWindow hostWindow;

        public ChildWindow()
        {
            // A dialog counts as not accepted unless Close(true) is called.
            Result = false;
        }
        #region Title

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title",
                typeof(string),
                typeof(ChildWindow),
                new FrameworkPropertyMetadata(string.Empty, OnTitleChangedCallback));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        #endregion

        public bool Result { get; private set; }

        #region Operator

        public void ShowDialog()
        {
            // Uses this control's own Width and Height, with 20 added to the height.
            var settings = new ChildWindowSettings
            {
                Width = Width,
                Height = Height + 20
            };
            ShowDialog(settings);
        }

        public void ShowDialog(ChildWindowSettings settings)
        {
            // If the main window is not a ShellWindow, hostWindow becomes null and nothing is
            // shown.
            hostWindow = Application.Current.MainWindow as ShellWindow;
            // Any dialog already open in the host is closed first, so a new one replaces it.
            hostWindow?.CloseInternalDialog();
            hostWindow?.ShowInternalDialog(this, settings);
        }

        public event EventHandler<EventArgs> ChildWindowClosed;

        public void Close(bool result)
        {
            // Result is stored before the host is asked to close.
            Result = result;
            hostWindow?.CloseInternalDialog();
        }

        #endregion

        public static void OnTitleChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue as string;
            var window = d as ChildWindow;
            // A title change only reaches the host's ChildWindowHost once the control has been
            // shown; earlier changes are not pushed.
            var parent = window?.hostWindow?.ChildWindowHost;
            if (parent != null)
            {
                parent.Title = newValue;
            }
        }

        internal void OnWindowClosed()
        {
            ChildWindowClosed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
        }
    }
}
