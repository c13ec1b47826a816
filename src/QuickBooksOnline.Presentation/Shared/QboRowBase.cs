using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Change notification shared by the send screens' row types.
/// </summary>
public abstract class QboRowBase : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler? PropertyChanged;

	protected void OnPropertyChanged([CallerMemberName] string? name = null)
		=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

	/// <summary>Raises PropertyChanged only when the value differs; the result tells callers to notify derived properties.</summary>
	protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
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

/// <summary>
/// A row that is resolved against QuickBooks one by one (vendor, item, tax code): the resolve
/// state and the status text shown next to it.
/// </summary>
public abstract class QboResolvableRowBase : QboRowBase, IQboResolvableRow
{
	private bool _isResolving;
	private bool _isResolved;
	private string? _errorMessage;

	public abstract int ResolveEntityId { get; }

	/// <summary>Why the row needs work before it is resolved ("Not in QBO", "Ready", ...).</summary>
	public abstract string StatusLabel { get; }

	public bool IsResolving
	{
		get => _isResolving;
		set { if (SetField(ref _isResolving, value)) NotifyStatus(); }
	}

	public bool IsResolved
	{
		get => _isResolved;
		set
		{
			if (SetField(ref _isResolved, value))
			{
				OnPropertyChanged(nameof(RowOpacity));
				NotifyStatus();
			}
		}
	}

	public string? ErrorMessage
	{
		get => _errorMessage;
		set { if (SetField(ref _errorMessage, value)) NotifyStatus(); }
	}

	public bool HasError => !string.IsNullOrWhiteSpace(ErrorMessage);

	// Precedence: error (actionable) > resolved > resolving > why it needs attention.
	public string DisplayStatus
	{
		get
		{
			if (HasError) return ErrorMessage!;
			if (IsResolved) return "Resolved";
			if (IsResolving) return "Resolving...";
			return StatusLabel;
		}
	}

	public double RowOpacity => IsResolved ? 0.5 : 1.0;

	protected void NotifyStatus()
	{
		OnPropertyChanged(nameof(DisplayStatus));
		OnPropertyChanged(nameof(HasError));
	}
}

/// <summary>
/// A document row on a send screen (bill, payment): the send flag the user toggles, the per-row
/// send status of the current run, and the error text to show.
/// </summary>
public abstract class QboSendRowBase : QboRowBase
{
	private bool _isExpanded;
	private bool _sendToAccounting = true;
	private BillSend.QboRowSendStatus _sendStatus;
	private string? _sendErrorMessage;

	/// <summary>The flag as stored on the server; changes only through <see cref="ApplySendFlag"/>.</summary>
	public bool PersistedSendToAccounting { get; private set; } = true;

	/// <summary>Stored accounting status of the document (3 = the last send failed).</summary>
	public abstract int AccountingStatusId { get; }

	public abstract string? AccountingStatusMessage { get; }

	public abstract bool NeedsAttention { get; }

	public bool IsExpanded
	{
		get => _isExpanded;
		set => SetField(ref _isExpanded, value);
	}

	public bool SendToAccounting
	{
		get => _sendToAccounting;
		set { if (SetField(ref _sendToAccounting, value)) OnPropertyChanged(nameof(RowOpacity)); }
	}

	public void ApplySendFlag(bool send)
	{
		SendToAccounting = send;
		PersistedSendToAccounting = send;
	}

	public double RowOpacity => SendToAccounting ? 1.0 : 0.45;

	public BillSend.QboRowSendStatus SendStatus
	{
		get => _sendStatus;
		set
		{
			if (SetField(ref _sendStatus, value))
			{
				OnPropertyChanged(nameof(IsSendPending));
				OnPropertyChanged(nameof(IsSending));
				OnPropertyChanged(nameof(IsSendSucceeded));
				OnPropertyChanged(nameof(IsSendFailed));
				OnPropertyChanged(nameof(DisplayErrorMessage));
				OnPropertyChanged(nameof(HasDisplayError));
			}
		}
	}

	public bool IsSendPending => SendStatus == BillSend.QboRowSendStatus.Pending;
	public bool IsSending => SendStatus == BillSend.QboRowSendStatus.Sending;
	public bool IsSendSucceeded => SendStatus == BillSend.QboRowSendStatus.Sent;
	public bool IsSendFailed => SendStatus == BillSend.QboRowSendStatus.Failed;

	public string? SendErrorMessage
	{
		get => _sendErrorMessage;
		set
		{
			if (SetField(ref _sendErrorMessage, value))
			{
				OnPropertyChanged(nameof(DisplayErrorMessage));
				OnPropertyChanged(nameof(HasDisplayError));
			}
		}
	}

	/// <summary>The failure of this session's send, else the stored failure message (status 3).</summary>
	public string? DisplayErrorMessage => IsSendFailed
		? SendErrorMessage
		: AccountingStatusId == 3 ? AccountingStatusMessage : null;

	public bool HasDisplayError => !string.IsNullOrWhiteSpace(DisplayErrorMessage);

	protected void NotifyAttention()
	{
		OnPropertyChanged(nameof(NeedsAttention));
		OnPropertyChanged("AttentionTooltip");
	}
}
