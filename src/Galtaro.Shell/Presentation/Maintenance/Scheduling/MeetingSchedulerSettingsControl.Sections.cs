using System.ComponentModel;
using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl
{
    /// <summary>
    /// One entry of the section list: its kind, the host or meeting type it opens (null for the
    /// fixed sections), and the title and subtitle RefreshTitles keeps up to date.
    /// </summary>
    private sealed class SectionNode(SectionKind kind, object? item) : INotifyPropertyChanged
    {
        private string _title = string.Empty;
        private string _subtitle = string.Empty;

        public event PropertyChangedEventHandler? PropertyChanged;

        public SectionKind Kind { get; } = kind;

        public object? Item { get; } = item;

        public string Title
        {
            get => _title;
            set
            {
                if (_title == value) return;
                _title = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        public string Subtitle
        {
            get => _subtitle;
            set
            {
                if (_subtitle == value) return;
                _subtitle = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Subtitle)));
            }
        }
    }

    /// <summary>A provider combo entry: the label shown and the provider kind it stands for (null for no override).</summary>
    private sealed record ProviderOption(string Label, MeetingProviderKind? Kind);
}
