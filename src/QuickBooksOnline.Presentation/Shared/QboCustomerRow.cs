using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Controls;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Observable row for a customer in the Sync tab. Status is driven by
/// <see cref="IsResolving"/> / <see cref="ErrorMessage"/> and, after a
/// successful per-row resolve, <see cref="IsResolved"/>.
/// </summary>
public sealed class QboCustomerRow : INotifyPropertyChanged, IQboResolvableRow
{
	public QboCustomerRow(int customerId, string name, string? accountingId, bool needsCreate, bool needsUpdate)
	{
		CustomerId = customerId;
		Name = name;
		AccountingId = accountingId;
		NeedsCreate = needsCreate;
		NeedsUpdate = needsUpdate;
	}

	public int CustomerId { get; }
	public string Name { get; }
	public string? AccountingId { get; }
	public bool NeedsCreate { get; }
	public bool NeedsUpdate { get; }

	/// <summary>
	/// Why this customer needs attention, before anyone has tried to resolve it.
	/// Only shown while no error is set and the row is neither resolving nor resolved.
	/// </summary>
	public string StatusLabel => NeedsCreate ? "Not in QBO" : NeedsUpdate ? "Changed since last sync" : "Ready";

	public int ResolveEntityId => CustomerId;

	private bool _isResolving;
	public bool IsResolving
	{
		get => _isResolving;
		set { if (SetField(ref _isResolving, value)) NotifyStatus(); }
	}

	private bool _isResolved;
	public bool IsResolved
	{
		get => _isResolved;
		set
		{
			if (SetField(ref _isResolved, value))
			{
				// RowOpacity and DisplayStatus are computed from IsResolved, so both must be
				// announced when it changes.
				OnPropertyChanged(nameof(RowOpacity));
				NotifyStatus();
			}
		}
	}

	private string? _errorMessage;
	public string? ErrorMessage
	{
		get => _errorMessage;
		set { if (SetField(ref _errorMessage, value)) NotifyStatus(); }
	}

	private string? _repointNote;
	public string? RepointNote
	{
		get => _repointNote;
		set { if (SetField(ref _repointNote, value)) OnPropertyChanged(nameof(HasRepointNote)); }
	}

	/// <summary>
	/// Reads the backing field, so it tracks RepointNote, which raises this property's change.
	/// </summary>
	public bool HasRepointNote => !string.IsNullOrWhiteSpace(_repointNote);

	// ---- Stale-name resolution -------------------------------------------
	// Set when QuickBooks holds this customer under a different name than the
	// local record. Lets the user keep QuickBooks's name as-is or rename it to
	// the local name in all realms.

	private string? _staleNameExpected;
	public string? StaleNameExpected
	{
		get => _staleNameExpected;
		set { if (SetField(ref _staleNameExpected, value)) NotifyStaleName(); }
	}

	private string? _staleNameCurrent;
	public string? StaleNameCurrent
	{
		get => _staleNameCurrent;
		set { if (SetField(ref _staleNameCurrent, value)) NotifyStaleName(); }
	}

	private bool _renameSelected;
	public bool RenameSelected
	{
		get => _renameSelected;
		set => SetField(ref _renameSelected, value);
	}

	public bool KeepExistingSelected
	{
		get => !_renameSelected;
		// Setting false does nothing; only choosing this option clears RenameSelected, so the pair
		// cannot both end up false.
		set { if (value) RenameSelected = false; }
	}

	/// <summary>
	/// Built from CustomerId so each row's two choices form their own radio group, e.g. customer 42
	/// gives "StaleName42".
	/// </summary>
	public string StaleNameGroupName => $"StaleName{CustomerId}";

	/// <summary>
	/// The choice appears only when an expected name is set and not blank; StaleNameCurrent may
	/// still be null.
	/// </summary>
	public bool ShowStaleName => !string.IsNullOrWhiteSpace(_staleNameExpected);

	public string StaleNamePrompt =>
		$"QuickBooks has this customer as \"{StaleNameCurrent}\". " +
		$"Changes to data would make it \"{StaleNameExpected}\".";

	public string KeepExistingLabel => $"Keep \"{StaleNameCurrent}\"";

	public string RenameLabel => $"Rename to \"{StaleNameExpected}\" in all realms";

	private void NotifyStaleName()
	{
		OnPropertyChanged(nameof(ShowStaleName));
		OnPropertyChanged(nameof(StaleNamePrompt));
		OnPropertyChanged(nameof(KeepExistingLabel));
		OnPropertyChanged(nameof(RenameLabel));
	}

	// Precedence: error (actionable) > resolved > resolving > why it needs attention.
	public string DisplayStatus
	{
		get
		{
			// HasError has already ruled out null, empty and whitespace, so the null-forgiving
			// operator holds here.
			if (HasError) return ErrorMessage!;
			if (IsResolved) return "Resolved";
			if (IsResolving) return "Resolving...";
			return StatusLabel;
		}
	}

	public bool HasError => !string.IsNullOrWhiteSpace(ErrorMessage);

	private void NotifyStatus()
	{
		OnPropertyChanged(nameof(DisplayStatus));
		OnPropertyChanged(nameof(HasError));
	}

	public double RowOpacity => IsResolved ? 0.5 : 1.0;

	public event PropertyChangedEventHandler? PropertyChanged;
	private void OnPropertyChanged([CallerMemberName] string? name = null)
		=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
	private bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
	{
		// Returns false when the value is unchanged, so no event is raised and callers skip their
		// dependent notifications.
		if (EqualityComparer<T>.Default.Equals(field, value)) return false;
		field = value;
		OnPropertyChanged(name);
		return true;
	}
}
