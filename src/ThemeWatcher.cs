using System;
using System.Globalization;
using System.Management;
using System.Security.Principal;
using System.Windows;
using EvveRen;
using Microsoft.Win32;

namespace ObreRix
{
    public class ThemeChangedArgument : EventArgs
    {
        public WindowsTheme WindowsTheme { get; set; }
    }

    /// <summary>
    /// Reads the Windows app theme from the registry and watches that value through WMI, raising
    /// App.WindowsThemeChanged with the new theme each time it changes.
    /// </summary>
    public class ThemeWatcher
    {
        private const string RegistryKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
        private const string RegistryValueName = "AppsUseLightTheme";

        private ManagementEventWatcher watcher;

        public WindowsTheme GetWindowsTheme()
        {
            if (SystemParameters.HighContrast)
            {
                return WindowsTheme.HighContrast;
            }

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
            {
                object registryValueObject = key?.GetValue(RegistryValueName);
                if (registryValueObject == null)
                {
                    return WindowsTheme.Light;
                }
                return (int)registryValueObject > 0 ? WindowsTheme.Light : WindowsTheme.Dark;
            }
        }

        public void StartThemeWatching()
        {
            // RegistryValueChangeEvent cannot watch HKEY_CURRENT_USER, so the user's own hive under
            // HKEY_USERS is named by the user's SID.
            var currentUser = WindowsIdentity.GetCurrent();
            string query = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_USERS' AND KeyPath = '{0}\\{1}' AND ValueName = '{2}'",
                currentUser.User.Value,
                RegistryKeyPath.Replace(@"\", @"\\"),
                RegistryValueName);

            try
            {
                watcher = new ManagementEventWatcher(query);
                watcher.EventArrived += (sender, args) =>
                {
                    App.WindowsThemeChanged?.Invoke(this, new ThemeChangedArgument { WindowsTheme = GetWindowsTheme() });
                };
                watcher.Start();
            }
            catch (Exception)
            {
                // Without WMI the theme read at start stays in use.
            }
        }
    }
}
