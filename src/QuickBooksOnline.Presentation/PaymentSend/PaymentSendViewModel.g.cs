#pragma warning disable
using System;
using System.Linq;
using System.Collections.Immutable;
using Uno;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Utils;
using Uno.Extensions.Reactive.Operators;
using Uno.Extensions.Reactive.Sources;
using Microsoft.Extensions.Logging;

namespace QuickBooksOnline.Presentation.PaymentSend
{
    public partial class PaymentSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
        {
            var model = updatedModel;
            {
                var member = model; var log = __Reactive_Log();

                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ActivityEntries' from the updated model.");
                    }
                    // [Nothing to update]
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ActivityEntries' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'HasActiveCompany' from the updated model.");
                    }
                    if(this._hasActiveCompany is null)
                    {
                        this._hasActiveCompany = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(HasActiveCompany), ((dynamic)member).HasActiveCompany as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'HasActiveCompany' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'HasActiveCompany' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
                    }
                    if(this._isBusy is null)
                    {
                        this._isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsBusy), ((dynamic)member).IsBusy as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'NotConnected' from the updated model.");
                    }
                    if(this._notConnected is null)
                    {
                        this._notConnected = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(NotConnected), ((dynamic)member).NotConnected as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'NotConnected' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'NotConnected' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ErrorMessage' from the updated model.");
                    }
                    if(this._errorMessage is null)
                    {
                        this._errorMessage = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(ErrorMessage), ((dynamic)member).ErrorMessage as global::Uno.Extensions.Reactive.IFeed<string> ?? throw new System.NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ErrorMessage' from the updated model, this member is unlikely to work properly.");
                    }
                }
                IListFeed<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow> _CustomerRows = null;
                IListState<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow> _CustomerRowsState = null;
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'CustomerRows' from the updated model.");
                    }
                    if(this.CustomerRows is null)
                    {
                        var listFeed = ((dynamic)member).CustomerRows as global::Uno.Extensions.Reactive.IFeed<ImmutableList<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>> ?? throw new System.NullReferenceException("The list feed property 'CustomerRows' is null. Public feeds properties must be initialized in the constructor.");
                        _CustomerRows = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<ImmutableList<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>, global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>(listFeed);
                        _CustomerRowsState = ctx.GetOrCreateListState<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>(_CustomerRows);
                        this.CustomerRows = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>("CustomerRows", _CustomerRowsState);
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'CustomerRows' from the updated model, this member is unlikely to work properly.");
                    }
                }
                IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _PaymentRows = null;
                IListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _PaymentRowsState = null;
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentRows' from the updated model.");
                    }
                    if(this.PaymentRows is null)
                    {
                        var listFeed = ((dynamic)member).PaymentRows as global::Uno.Extensions.Reactive.IFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>> ?? throw new System.NullReferenceException("The list feed property 'PaymentRows' is null. Public feeds properties must be initialized in the constructor.");
                        _PaymentRows = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(listFeed);
                        _PaymentRowsState = ctx.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(_PaymentRows);
                        this.PaymentRows = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>("PaymentRows", _PaymentRowsState);
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentRows' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentSearchText' from the updated model.");
                    }
                    if(this._paymentSearchText is null)
                    {
                        this._paymentSearchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(PaymentSearchText), ((dynamic)member).PaymentSearchText as global::Uno.Extensions.Reactive.IFeed<string> ?? throw new System.NullReferenceException("The feed property 'PaymentSearchText' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentSearchText' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentRowFilter' from the updated model.");
                    }
                    if(this._paymentRowFilter is null)
                    {
                        this._paymentRowFilter = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(Property<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(nameof(PaymentRowFilter), ((dynamic)member).PaymentRowFilter as global::Uno.Extensions.Reactive.IFeed<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter> ?? throw new System.NullReferenceException("The feed property 'PaymentRowFilter' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentRowFilter' from the updated model, this member is unlikely to work properly.");
                    }
                }
                IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _FilteredPaymentRows = null;
                IListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _FilteredPaymentRowsState = null;
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'FilteredPaymentRows' from the updated model.");
                    }
                    if(this.FilteredPaymentRows is null)
                    {
                        var listFeed = ((dynamic)member).FilteredPaymentRows as global::Uno.Extensions.Reactive.IFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>> ?? throw new System.NullReferenceException("The list feed property 'FilteredPaymentRows' is null. Public feeds properties must be initialized in the constructor.");
                        _FilteredPaymentRows = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(listFeed);
                        _FilteredPaymentRowsState = ctx.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(_FilteredPaymentRows);
                        this.FilteredPaymentRows = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>("FilteredPaymentRows", _FilteredPaymentRowsState);
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'FilteredPaymentRows' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentCurrentPage' from the updated model.");
                    }
                    if(this._paymentCurrentPage is null)
                    {
                        this._paymentCurrentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(PaymentCurrentPage), ((dynamic)member).PaymentCurrentPage as global::Uno.Extensions.Reactive.IFeed<uint> ?? throw new System.NullReferenceException("The feed property 'PaymentCurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentCurrentPage' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentPageSize' from the updated model.");
                    }
                    if(this._paymentPageSize is null)
                    {
                        this._paymentPageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(PaymentPageSize), ((dynamic)member).PaymentPageSize as global::Uno.Extensions.Reactive.IFeed<uint> ?? throw new System.NullReferenceException("The feed property 'PaymentPageSize' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentPageSize' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'FilteredPaymentCount' from the updated model.");
                    }
                    if(this._filteredPaymentCount is null)
                    {
                        this._filteredPaymentCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(FilteredPaymentCount), ((dynamic)member).FilteredPaymentCount as global::Uno.Extensions.Reactive.IFeed<uint> ?? throw new System.NullReferenceException("The feed property 'FilteredPaymentCount' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'FilteredPaymentCount' from the updated model, this member is unlikely to work properly.");
                    }
                }
                IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _PagedFilteredPaymentRows = null;
                IListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> _PagedFilteredPaymentRowsState = null;
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PagedFilteredPaymentRows' from the updated model.");
                    }
                    if(this.PagedFilteredPaymentRows is null)
                    {
                        var listFeed = ((dynamic)member).PagedFilteredPaymentRows as global::Uno.Extensions.Reactive.IFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>> ?? throw new System.NullReferenceException("The list feed property 'PagedFilteredPaymentRows' is null. Public feeds properties must be initialized in the constructor.");
                        _PagedFilteredPaymentRows = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(listFeed);
                        _PagedFilteredPaymentRowsState = ctx.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(_PagedFilteredPaymentRows);
                        this.PagedFilteredPaymentRows = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>("PagedFilteredPaymentRows", _PagedFilteredPaymentRowsState);
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PagedFilteredPaymentRows' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'CustomerCount' from the updated model.");
                    }
                    if(this._customerCount is null)
                    {
                        this._customerCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(CustomerCount), ((dynamic)member).CustomerCount as global::Uno.Extensions.Reactive.IFeed<int> ?? throw new System.NullReferenceException("The feed property 'CustomerCount' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'CustomerCount' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'CandidateCount' from the updated model.");
                    }
                    if(this._candidateCount is null)
                    {
                        this._candidateCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(CandidateCount), ((dynamic)member).CandidateCount as global::Uno.Extensions.Reactive.IFeed<int> ?? throw new System.NullReferenceException("The feed property 'CandidateCount' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'CandidateCount' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'HasCustomers' from the updated model.");
                    }
                    if(this._hasCustomers is null)
                    {
                        this._hasCustomers = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(HasCustomers), ((dynamic)member).HasCustomers as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'HasCustomers' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'HasCustomers' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'CustomersTabLabel' from the updated model.");
                    }
                    if(this._customersTabLabel is null)
                    {
                        this._customersTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(CustomersTabLabel), ((dynamic)member).CustomersTabLabel as global::Uno.Extensions.Reactive.IFeed<string> ?? throw new System.NullReferenceException("The feed property 'CustomersTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'CustomersTabLabel' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'PaymentsTabLabel' from the updated model.");
                    }
                    if(this._paymentsTabLabel is null)
                    {
                        this._paymentsTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(PaymentsTabLabel), ((dynamic)member).PaymentsTabLabel as global::Uno.Extensions.Reactive.IFeed<string> ?? throw new System.NullReferenceException("The feed property 'PaymentsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'PaymentsTabLabel' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'IsResolvingCustomers' from the updated model.");
                    }
                    if(this._isResolvingCustomers is null)
                    {
                        this._isResolvingCustomers = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsResolvingCustomers), ((dynamic)member).IsResolvingCustomers as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'IsResolvingCustomers' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'IsResolvingCustomers' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'IsSending' from the updated model.");
                    }
                    if(this._isSending is null)
                    {
                        this._isSending = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsSending), ((dynamic)member).IsSending as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'IsSending' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'IsSending' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'HasLoaded' from the updated model.");
                    }
                    if(this._hasLoaded is null)
                    {
                        this._hasLoaded = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(HasLoaded), ((dynamic)member).HasLoaded as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'HasLoaded' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'HasLoaded' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ShowBadge' from the updated model.");
                    }
                    if(this._showBadge is null)
                    {
                        this._showBadge = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(ShowBadge), ((dynamic)member).ShowBadge as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'ShowBadge' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ShowBadge' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'LastSendSummary' from the updated model.");
                    }
                    if(this._lastSendSummary is null)
                    {
                        this._lastSendSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(LastSendSummary), ((dynamic)member).LastSendSummary as global::Uno.Extensions.Reactive.IFeed<string> ?? throw new System.NullReferenceException("The feed property 'LastSendSummary' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'LastSendSummary' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'CurrentJobId' from the updated model.");
                    }
                    if(this._currentJobId is null)
                    {
                        this._currentJobId = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Guid?>(Property<global::System.Guid?>(nameof(CurrentJobId), ((dynamic)member).CurrentJobId as global::Uno.Extensions.Reactive.IFeed<global::System.Guid?> ?? throw new System.NullReferenceException("The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'CurrentJobId' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'LoadTake' from the updated model.");
                    }
                    if(this._loadTake is null)
                    {
                        this._loadTake = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(LoadTake), ((dynamic)member).LoadTake as global::Uno.Extensions.Reactive.IFeed<int> ?? throw new System.NullReferenceException("The feed property 'LoadTake' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'LoadTake' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SendCompleted' from the updated model.");
                    }
                    if(this._sendCompleted is null)
                    {
                        this._sendCompleted = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(SendCompleted), ((dynamic)member).SendCompleted as global::Uno.Extensions.Reactive.IFeed<bool> ?? throw new System.NullReferenceException("The feed property 'SendCompleted' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SendCompleted' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SetLoadTakeAsync' from the updated model.");
                    }
                    SetLoadTakeAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SetLoadTakeAsync), new[] { new CommandConfig()
                    {
                        CanExecute = static reactive_commandParameter => reactive_commandParameter is int,
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).SetLoadTakeAsync((int)reactive_commandParameter, reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SetLoadTakeAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'LoadNextBatchAsync' from the updated model.");
                    }
                    LoadNextBatchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadNextBatchAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).LoadNextBatchAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'LoadNextBatchAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'RefreshAsync' from the updated model.");
                    }
                    RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(RefreshAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).RefreshAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ShowNotConnectedAsync' from the updated model.");
                    }
                    ShowNotConnectedAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ShowNotConnectedAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).ShowNotConnectedAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ShowNotConnectedAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ResetAsync' from the updated model.");
                    }
                    ResetAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ResetAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).ResetAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ResetAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'ResolveCustomersAsync' from the updated model.");
                    }
                    ResolveCustomersAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ResolveCustomersAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).ResolveCustomersAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'ResolveCustomersAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SetPaymentFilterAsync' from the updated model.");
                    }
                    // [Nothing to update]
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SetPaymentFilterAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SetPaymentSendFlagAsync' from the updated model.");
                    }
                    // [Nothing to update]
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SetPaymentSendFlagAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SendOnePaymentRowAsync' from the updated model.");
                    }
                    SendOnePaymentRowAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SendOnePaymentRowAsync), new[] { new CommandConfig()
                    {
                        CanExecute = static reactive_commandParameter => reactive_commandParameter is global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow && (global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow)reactive_commandParameter != null,
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).SendOnePaymentRowAsync((global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow)reactive_commandParameter, reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SendOnePaymentRowAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'SendPaymentsAsync' from the updated model.");
                    }
                    SendPaymentsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SendPaymentsAsync), new[] { new CommandConfig()
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).SendPaymentsAsync(reactive_ct)
                    } }, Command.DefaultErrorHandler, ctx);
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'SendPaymentsAsync' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'AddActivity' from the updated model.");
                    }
                    // [Nothing to update]
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'AddActivity' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if(log.IsEnabled(LogLevel.Trace))
                    {
                        log.Log(LogLevel.Trace, "(RE)initializing 'AddActivity' from the updated model.");
                    }
                    // [Nothing to update]
                }
                catch (global::System.Exception)
                {
                    if(log.IsEnabled(LogLevel.Warning))
                    {
                        log.Log(LogLevel.Warning, "Failed to initialize 'AddActivity' from the updated model, this member is unlikely to work properly.");
                    }
                }
            }
        }
    }
}
#pragma warning restore
