using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>One report on a report group card: its code, name and description. The description shows
/// while <see cref="ShowDescription"/> is set, which the density toggle changes in place.</summary>
public sealed class ReportTileVm : INotifyPropertyChanged
{
    private bool _showDescription;

    public ReportTileVm(string reportCode, string name, string? description, string? answers = null, string? audience = null)
    {
        ReportCode = reportCode;
        Name = name;
        Description = description ?? string.Empty;
        Answers = answers;
        Audience = audience;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string ReportCode { get; }
    public string Name { get; }
    public string Description { get; }
    /// <summary>The question the report answers, where the designer gave one.</summary>
    public string? Answers { get; }
    /// <summary>Who can see the report (the management gallery's label), or null.</summary>
    public string? Audience { get; }

    public bool ShowDescription
    {
        get => _showDescription;
        set
        {
            if (_showDescription == value) return;
            _showDescription = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowDescription)));
        }
    }
}
