/*
 * Defines a themed main window that shows a child window inside itself through named template
 * parts. After the template is applied, it holds three parts. ShowInternalDialog places the child
 * in the host part and disables the main content. CloseInternalDialog reverses those steps and
 * then tells the child it closed.
 */
using System.Windows;
using System.Windows.Controls;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace WPF.Extension.Library.Controls
{
    public class ShellWindow : Window
    {
        private UIElement contentPresenter;
        private UIElement dialogLayer;

        static ShellWindow()
        {
            // Makes WPF apply the default style keyed by ShellWindow, whose template is expected
            // to supply the PART_ elements.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ShellWindow),
                new FrameworkPropertyMetadata(typeof(ShellWindow)));
        }

        public ChildWindowHost ChildWindowHost { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each lookup yields null when the template lacks the named part or the part has
            // another type, and the dialog methods rely on all three.
            contentPresenter = GetTemplateChild("PART_Content") as UIElement;
            dialogLayer = GetTemplateChild("PART_DialogLayer") as UIElement;
            ChildWindowHost = GetTemplateChild("PART_ChildWindowHost") as ChildWindowHost;
        }

        #region Operator

        /// <summary>
        /// Needs the template applied and non-null settings. The child's title is copied only once
        /// here, and the child becomes the host's content.
        /// </summary>
        public void ShowInternalDialog(ChildWindow childWindow, ChildWindowSettings settings)
        {
            ChildWindowHost.Title = childWindow.Title;
            ChildWindowHost.Width = settings.Width;
            ChildWindowHost.Height = settings.Height;
            ChildWindowHost.Content = childWindow;
            dialogLayer.Visibility = Visibility.Visible;
            // Disabling the main content blocks input to it while the dialog layer is visible.
            contentPresenter.IsEnabled = false;
        }

        public void CloseInternalDialog()
        {
            // Returns without change when there is no host or no ChildWindow is hosted, so a
            // second call does nothing.
            var childWindow = ChildWindowHost?.Content as ChildWindow;
            if (childWindow == null)
            {
                return;
            }
            ChildWindowHost.Content = null;
            dialogLayer.Visibility = Visibility.Collapsed;
            contentPresenter.IsEnabled = true;
            // Notifies the child last, so its handlers see the dialog layer hidden and the main
            // content enabled again.
            childWindow.OnWindowClosed();
        }

        #endregion
    }

    public class ChildWindowHost : HeaderedContentControl
    {
        public string Title
        {
            // Yields null when the header holds something other than a string.
            get { return Header as string; }
            set { Header = value; }
        }
    }
}
