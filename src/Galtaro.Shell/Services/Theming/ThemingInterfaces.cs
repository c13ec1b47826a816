namespace Galtaro.Shell.Services.Theming
{
    /// <summary>
    /// Owns the app colour scheme.
    /// </summary>
    public  partial interface IUiAppThemeService
    {
        /// <summary>
        /// Saved theme preference, which may be System.
        /// </summary>
        public  UiAppTheme Current { get; }

        /// <summary>The element theme <see cref="Current"/> renders as (Default follows the system).</summary>
        public  global::Microsoft.UI.Xaml.ElementTheme CurrentElementTheme { get; }

        /// <summary>Raised after a new theme is applied.</summary>
        public  event global::System.EventHandler? ThemeChanged;
    
        /// <summary>
        /// Root element the theme is applied to.
        /// </summary>
        public  void AttachRoot(global::Microsoft.UI.Xaml.FrameworkElement root);
    
        /// <summary>Cuts the render theme to <see cref="Current"/> — the persisted pref this process holds.</summary>
        public  void ApplySaved();
    
        /// <summary>
        /// Saves the choice and applies it.
        /// </summary>
        public  global::System.Threading.Tasks.Task SetAsync(global::Galtaro.Shell.Services.Theming.UiAppTheme theme, global::System.Threading.CancellationToken ct = default);
    }
    
    /// <summary>
    /// Owns the whole-app text scale.
    /// </summary>
    public  partial interface IUiTextSizeService
    {
        /// <summary>
        /// Saved text size preference.
        /// </summary>
        public  UiTextSize Current { get; }
    
        /// <summary>Cuts the render text size to <see cref="Current"/> — the persisted pref this process holds.</summary>
        public  void ApplySaved();
    
        /// <summary>
        /// Saves the size and applies it.
        /// </summary>
        public  global::System.Threading.Tasks.Task SetAsync(global::Galtaro.Shell.Services.Theming.UiTextSize size, global::System.Threading.CancellationToken ct = default);
    }
    
    /// <summary>The four selectable levels of <see cref="IUiTextSizeService"/>.</summary>
    public  enum UiTextSize
    {
        Small,
        Medium,
        Large,
        ExtraLarge,
    }
}
