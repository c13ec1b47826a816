/*
 * Shows a strip of blade chrome buttons for tour, pop-out and pin, each visible only once it has a
 * click action or pin target. Every setter stores its input and then calls Apply, which sets each
 * button's visibility and collapses the whole control when none is set. Clicks are forwarded to
 * the stored actions.
 */
namespace Galtaro.Shell.Presentation.Shared
{
	public sealed partial class BladeChromeButtons : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Presentation.Shared.IPopOutButtonHost, global::Galtaro.Shell.Presentation.Shared.ITourButtonHost, global::Galtaro.Shell.Presentation.Shared.ICorkboardPinButtonHost
	{
		public BladeChromeButtons()
		{
			this.InitializeComponent();
		}


		/// <summary>
		/// A null action means no pop-out button; Apply collapses PopOutButton while this is null.
		/// </summary>
		private global::System.Action? _popOutClick;
		private global::System.Action? _tourClick;

		/// <inheritdoc />
		public bool HasButtons => _popOutClick is not null || _tourClick is not null || PinButton.Target is not null;

		/// <inheritdoc />
		public void SetPinTarget(global::Galtaro.Shell.Services.Corkboard.CorkboardPinTarget target)
		{
			PinButton.SetTarget(target);
			// Apply has to follow the pin change because HasButtons reads PinButton.Target, so the
			// whole control may now need to show or collapse.
			Apply();
		}

		/// <inheritdoc />
		public void SetPopOutButton(global::System.Action? onClick)
		{
			_popOutClick = onClick;
			Apply();
		}

		/// <inheritdoc />
		public void SetTourButton(global::System.Action? onClick, string? tooltip = null)
		{
			_tourClick = onClick;
			// A null tooltip replaces any tooltip set by an earlier call.
			global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(TourButton, tooltip);
			Apply();
		}

		private void Apply()
		{
			TourButton.Visibility = _tourClick is null ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
			PopOutButton.Visibility = _popOutClick is null ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
			// For example, with both actions null but a pin target set, HasButtons is true and the
			// control stays visible showing only the pin button.
			Visibility = HasButtons ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
		}

		/// <summary>
		/// If the action was cleared, the click does nothing, and Apply has already collapsed this
		/// button.
		/// </summary>
		private void TourButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => _tourClick?.Invoke();

		private void PopOutButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => _popOutClick?.Invoke();
	}
}
