using System.Windows;

namespace SampleBrowser
{
    /// <summary>
    /// Starts the browser; a page name given on the command line opens that page.
    /// </summary>
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            new MainWindow(e.Args.Length > 0 ? e.Args[0] : null).Show();
        }
    }
}
