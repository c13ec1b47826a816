namespace Galtaro.Shell.Services.Theming
{
    /// <summary>
    /// App colour scheme; <c>System</c> tracks the OS.
    /// </summary>
    public  enum UiAppTheme
    {
        /// <summary>Follow the operating system.</summary>
        System,
        /// <summary>
        /// Always light, whatever the OS uses.
        /// </summary>
        Light,
        Dark,
        HighContrastDark,
        HighContrastLight,
    }
}
