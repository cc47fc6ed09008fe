/*
 * Runs a small WPF app whose ShellWindow holds an Open button and a result line. Each click builds
 * a new ChildWindow with a text box and OK and Cancel buttons, then shows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WPF.Extension.Library.Controls;

public static class Program
{
    /// <summary>
    /// WPF requires its UI thread to run in a single-threaded apartment.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        var app = new Application();
        var result = new TextBlock();
        var open = new Button { Content = "Open" };
        open.Click += (s, e) => ShowChild(result);
        app.Run(new ShellWindow { Content = new StackPanel { Children = { open, result } } });
    }

    private static void ShowChild(TextBlock result)
    {
        var text = new TextBox();
        var ok = new Button { Content = "OK" };
        var cancel = new Button { Content = "Cancel" };
        var child = new ChildWindow { Title = "Child", Width = 200, Height = 80 };
        child.Content = new StackPanel { Children = { text, ok, cancel } };
        text.TextChanged += (s, e) => child.Title = text.Text;
        ok.Click += (s, e) => child.Close(true);
        cancel.Click += (s, e) => child.Close(false);
        // Writes the child's Result once its closed event fires; OK passes true and Cancel passes
        // false to Close.
        child.ChildWindowClosed += (s, e) => result.Text = "Result: " + child.Result;
        child.ShowDialog();
    }
}
