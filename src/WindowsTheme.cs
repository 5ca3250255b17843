/*
 * Names four theme choices with fixed integer values.
 */
namespace ObreRix
{
    public enum WindowsTheme
    {
        /// <summary>
        /// Zero, so an unset WindowsTheme reads as Default.
        /// </summary>
        Default = 0,
        Light = 1,
        Dark = 2,
        HighContrast = 3,
    }
}
