/*
 * Carries the width and height a ShellWindow applies to its child window host.
 */
namespace WPF.Extension.Library.Controls
{
    public class ChildWindowSettings
    {
        public double Width { get; set; }

        public double Height { get; set; }
    }
}
