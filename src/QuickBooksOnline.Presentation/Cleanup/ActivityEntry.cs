using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// One line of an activity log (ActivityLogPanel). The send and cleanup models add an entry when an
/// operation starts and update its <see cref="Text"/> and <see cref="Status"/> as it finishes, so the
/// entry notifies its bindings of every change.
/// </summary>
public sealed class ActivityEntry : INotifyPropertyChanged
{
	private string _text;
	private ActivityEntryStatus _status;
	private bool _isExpanded;

	public ActivityEntry(string text, ActivityEntryStatus status)
	{
		_text = text;
		_status = status;
		Children.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasChildren));
	}

	public string Text
	{
		get => _text;
		set => Set(ref _text, value);
	}

	public ActivityEntryStatus Status
	{
		get => _status;
		set
		{
			if (Set(ref _status, value))
			{
				OnPropertyChanged(nameof(ShowSpinner));
				OnPropertyChanged(nameof(ShowStatusGlyph));
				OnPropertyChanged(nameof(StatusGlyph));
			}
		}
	}

	/// <summary>Detail lines shown under the entry when it is expanded.</summary>
	public ObservableCollection<ActivityEntry> Children { get; } = new();

	public bool HasChildren => Children.Count > 0;

	public bool IsExpanded
	{
		get => _isExpanded;
		set
		{
			if (Set(ref _isExpanded, value))
			{
				OnPropertyChanged(nameof(ExpanderGlyph));
			}
		}
	}

	/// <summary>Chevron down when collapsed, up when expanded.</summary>
	public string ExpanderGlyph => IsExpanded ? "\uE70E" : "\uE70D";

	/// <summary>A running operation shows a spinner instead of a status glyph.</summary>
	public bool ShowSpinner => Status is ActivityEntryStatus.Pending or ActivityEntryStatus.InProgress;

	public bool ShowStatusGlyph => !ShowSpinner;

	public string StatusGlyph => Status switch
	{
		ActivityEntryStatus.Completed or ActivityEntryStatus.Success => "\uE73E", // check mark
		ActivityEntryStatus.Warning => "\uE7BA",                               // warning
		ActivityEntryStatus.Error => "\uE711",                                 // cross
		_ => "\uE946",                                                          // info
	};

	public event PropertyChangedEventHandler? PropertyChanged;

	private void OnPropertyChanged([CallerMemberName] string? name = null)
		=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

	private bool Set<T>(ref T field, T value, [CallerMemberName] string? name = null)
	{
		if (EqualityComparer<T>.Default.Equals(field, value))
		{
			return false;
		}

		field = value;
		OnPropertyChanged(name);
		return true;
	}
}
