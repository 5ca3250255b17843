/*
 * Keeps the application's idea of the current Windows theme: on startup it reads the theme from
 * ThemeWatcher, starts watching, and subscribes OnWindowsThemeChanged to the static
 * WindowsThemeChanged delegate so currentTheme follows each raised change. On exit it unsubscribes
 * and then forces the process to end.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using ObreRix;

namespace EvveRen
{

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private WindowsTheme currentTheme = WindowsTheme.Light;

        private ThemeWatcher themeWatcher;

        /// <summary>
        /// A public static delegate field rather than an event, so any code can invoke it or assign
        /// over it.
        /// </summary>
        public static EventHandler<ThemeChangedArgument> WindowsThemeChanged;

        protected override void OnStartup(StartupEventArgs e)
        {
            this.themeWatcher = new ThemeWatcher();
            // Read the current theme before watching starts, so currentTheme is correct from the
            // first moment.
            currentTheme = themeWatcher.GetWindowsTheme();
            themeWatcher.StartThemeWatching();

            if (WindowsThemeChanged != null)
            {
                // Removing before adding keeps a single subscription if startup runs again.
                WindowsThemeChanged -= OnWindowsThemeChanged;
            }

            WindowsThemeChanged += OnWindowsThemeChanged;

            base.OnStartup(e);
        }

        private void OnWindowsThemeChanged(object sender, ThemeChangedArgument e)
        {
            currentTheme = e.WindowsTheme;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            try
            {
                if (WindowsThemeChanged != null)
                {
                    WindowsThemeChanged -= OnWindowsThemeChanged;
                }
                Current?.Shutdown();
                // Kill ends the process even if other threads would keep it alive; the empty catch
                // ignores any failure in these steps.
                Process.GetCurrentProcess()?.Kill();

            }
            catch(Exception)
            {

            }
        }
    }
}
