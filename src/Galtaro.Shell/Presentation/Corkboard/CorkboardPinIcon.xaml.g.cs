namespace Galtaro.Shell.Presentation.Corkboard
{
	public sealed partial class CorkboardPinIcon : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private static readonly global::Windows.UI.Color TackRed = global::Windows.UI.Color.FromArgb((byte)255, (byte)209, (byte)52, (byte)56);

		private static readonly global::Windows.UI.Color NoteYellow = global::Windows.UI.Color.FromArgb((byte)255, (byte)255, (byte)224, (byte)102);

		private bool _isPinned;

		public CorkboardPinIcon()
		{
			this.InitializeComponent();
		}

        public bool IsPinned
        {
            get => _isPinned;
            set
            {
                _isPinned = value;
                Tack.Fill = value ? new global::Microsoft.UI.Xaml.Media.SolidColorBrush(TackRed) : null;
                Note.Fill = value
                    ? new global::Microsoft.UI.Xaml.Media.SolidColorBrush(NoteYellow) { Opacity = 0.6 }
                    : null;
            }
        }
	}
}
