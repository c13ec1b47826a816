/*
 * Wraps one invoice from a send preflight as a bindable row. The constructor copies the preflight
 * DTO into mostly get-only properties. The readiness flags, expansion, send toggle, send status
 * and error message stay mutable. Every mutable setter goes through SetField, which raises
 * PropertyChanged only on a real change. Each setter then announces the computed properties that
 * read its field, such as NeedsAttention, the tooltips, RowOpacity and the status flags, so bound
 * views refresh them even though they have no backing fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuickBooksOnline.Presentation.BillSend;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public sealed class InvoiceSendInvoiceRow : INotifyPropertyChanged
    {
        private bool _customerReady;
        private bool _itemsReady;
        private bool _taxCodeReady;
        private bool _isExpanded;
        /// <summary>
        /// Defaults to true, so a new row counts as selected for sending until something sets it
        /// otherwise.
        /// </summary>
        private bool _sendToAccounting = true;
        /// <summary>
        /// Only ApplySendFlag writes this, so a change made through the SendToAccounting setter
        /// alone leaves the two values different.
        /// </summary>
        public bool PersistedSendToAccounting { get; private set; } = true;
        private QboRowSendStatus _sendStatus;
        private string? _sendErrorMessage;

        public InvoiceSendInvoiceRow(QboInvoicePreflightInvoiceDto dto)
        {
            OrderId = dto.OrderId;
            CustomerName = dto.CustomerName;
            CustomerId = dto.CustomerId;
            OrderDate = dto.OrderDate;
            Total = dto.Total;
            AccountingId = dto.AccountingId;
            AccountingStatusId = dto.AccountingStatusId;
            AccountingStatusMessage = dto.AccountingStatusMessage;
            TaxCodeId = dto.TaxCodeId;
            TaxCodeName = dto.TaxCodeName;
            // These go through the setters, but no handler can be attached during construction, so
            // the null-conditional invoke makes the notifications harmless.
            CustomerReady = dto.CustomerReady;
            ItemsReady = dto.ItemsReady;
            TaxCodeReady = dto.TaxCodeReady;
            AmountPaid = dto.AmountPaid;
            HasAdvancePayments = dto.HasAdvancePayments;
            Details = dto.Details;
        }

        public int OrderId { get; }
        public string? CustomerName { get; }
        public int CustomerId { get; }
        public DateTime OrderDate { get; }
        public decimal Total { get; }
        public string? AccountingId { get; }
        public int AccountingStatusId { get; }
        public string? AccountingStatusMessage { get; }
        public int TaxCodeId { get; }
        public string? TaxCodeName { get; }

        // Preflight readiness — individually mutable
        public bool CustomerReady
        {
            get => _customerReady;
            set
            {
                // SetField returns true only when the value changed, so the dependent notices are
                // not raised for repeated assignments.
                if (SetField(ref _customerReady, value))
                    NotifyAttention();
            }
        }

        public bool ItemsReady
        {
            get => _itemsReady;
            set
            {
                if (SetField(ref _itemsReady, value))
                    NotifyAttention();
            }
        }

        public bool TaxCodeReady
        {
            get => _taxCodeReady;
            set
            {
                if (SetField(ref _taxCodeReady, value))
                    NotifyAttention();
            }
        }

        private void NotifyAttention()
        {
            OnPropertyChanged(nameof(NeedsAttention));
            OnPropertyChanged(nameof(AttentionTooltip));
        }

        public decimal AmountPaid { get; }
        public bool HasAdvancePayments { get; }
        public IReadOnlyList<QboInvoicePreflightDetailDto> Details { get; }

        /// <summary>
        /// True when any one of the three readiness flags is false.
        /// </summary>
        public bool NeedsAttention => !CustomerReady || !ItemsReady || !TaxCodeReady;

        public string AttentionTooltip
        {
            get
            {
                // Example: only the customer is ready, so the result is "Resolve items, tax code
                // before sending". When all three are ready the list is empty and the result is an
                // empty string.
                var issues = new List<string>();
                if (!CustomerReady) issues.Add("customer");
                if (!ItemsReady) issues.Add("items");
                if (!TaxCodeReady) issues.Add("tax code");
                return issues.Count > 0 ? $"Resolve {string.Join(", ", issues)} before sending" : string.Empty;
            }
        }

        /// <summary>
        /// N2 uses the current culture after a literal dollar sign, so 1234.5 becomes "$1,234.50"
        /// where the culture groups with commas.
        /// </summary>
        public string DepositTooltip => HasAdvancePayments
            ? $"Has ${AmountPaid:N2} in advance payments — these will auto-apply to the QBO invoice after send"
            : string.Empty;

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
            // Going through the setter raises the RowOpacity notice on change. The persisted copy
            // is then set even when the live value was already equal.
            SendToAccounting = send;
            PersistedSendToAccounting = send;
        }

        /// <summary>
        /// Rows excluded from sending are drawn at 0.45 opacity.
        /// </summary>
        public double RowOpacity => SendToAccounting ? 1.0 : 0.45;

        public QboRowSendStatus SendStatus
        {
            get => _sendStatus;
            set
            {
                // All of these read SendStatus directly or through IsSendFailed, so each must be
                // re-announced when the status changes.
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

        public bool IsSendPending => SendStatus == QboRowSendStatus.Pending;
        public bool IsSending => SendStatus == QboRowSendStatus.Sending;
        public bool IsSendSucceeded => SendStatus == QboRowSendStatus.Sent;
        public bool IsSendFailed => SendStatus == QboRowSendStatus.Failed;

        public string? SendErrorMessage
        {
            get => _sendErrorMessage;
            set
            {
                if (!SetField(ref _sendErrorMessage, value))
                    return;

                OnPropertyChanged(nameof(DisplayErrorMessage));
                OnPropertyChanged(nameof(HasDisplayError));
            }
        }

        public string? DisplayErrorMessage
        {
            get
            {
                // The send error applies only while the status is Failed. Otherwise an accounting
                // status id of 3 shows the stored accounting message, and any other id gives null.
                if (IsSendFailed)
                    return SendErrorMessage;
                return AccountingStatusId == 3 ? AccountingStatusMessage : null;
            }
        }
        /// <summary>
        /// False for a null, empty or whitespace-only message.
        /// </summary>
        public bool HasDisplayError => !string.IsNullOrWhiteSpace(DisplayErrorMessage);

        public event PropertyChangedEventHandler? PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string? name = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        /// <summary>
        /// Compares with the default equality comparer, which uses value equality for strings and
        /// enums. The notified name comes from CallerMemberName, so each setter must call this
        /// directly to get its own property name.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
        {
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(name);
            return true;
        }
    }
}
