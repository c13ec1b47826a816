/*
 * Wraps a BillSendModel so its reactive feeds and async methods can be bound from a view. The
 * constructor first attaches the view model and the model to one shared SourceContext, then links
 * the two objects to each other. It then turns each single-value feed into a two-way Bindable<T>
 * over a named state, and each ImmutableList feed into a bindable list backed by a list state.
 * Finally it builds one AsyncCommand per model action and, when the model raises PropertyChanged,
 * routes those events back here. Every public feed on the model must be non-null before this runs,
 * because the first null feed throws and stops construction.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
using System;
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;

namespace QuickBooksOnline.Presentation.BillSend
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(BillSendModel))]
    public partial class BillSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Protected, so instances can only be created through a derived type or from inside this
        /// partial class. The model passed in owns all the actual data; this object holds only
        /// wrappers that read and write through it.
        /// </summary>
        protected BillSendViewModel(BillSendModel model) : base()
        {
            // GetOrCreate returns the context already attached to the model, or creates one if
            // there is none. Reusing it means the states built below are cached in the same place
            // the model's own feeds use, so both sides see the same values instead of separate
            // copies.
            SourceContext __ctx1 = SourceContext.GetOrCreate(model);
            // Attaching the same context to this view model lets the bindings and commands below
            // resolve against it. The Set call has to come before any state or command is created,
            // since they are all built in this context.
            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __ctx1);
            // Hands the model to the base class's disposable list, so the model's lifetime is tied
            // to this view model's disposal.
            RegisterDisposable(model);
            // Keeps the model for later member access. It is assigned here, before any feed is
            // read, so that field is already set if a later step throws.
            __reactiveModel = model;
            // Back reference from the model to its wrapper, which lets model-side code reach the
            // bindable view model after construction.
            model.__reactiveBindableViewModel = this;
            // Every wrapper is created only while its field is still null, so a value assigned
            // before this point is kept. Each block follows the same pattern: read the model's
            // feed, throw if it is null, then wrap it.
            if (_hasActiveCompany == null)
            {
                // Property<bool> creates a state named HasActiveCompany over the model's feed, and
                // Bindable<bool> exposes it for two-way binding. The ?? throw checks only whether
                // the feed object exists; a feed that exists but has no value yet is accepted.
                _hasActiveCompany = new Bindable<bool>(Property<bool>("HasActiveCompany", model.HasActiveCompany ?? throw new NullReferenceException("The feed property 'HasActiveCompany' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isBusy == null)
            {
                _isBusy = new Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_notConnected == null)
            {
                // Same single-value pattern as above. Only the name string and the type argument
                // change from block to block, and the name has to match the property so that
                // binding updates target the right member.
                _notConnected = new Bindable<bool>(Property<bool>("NotConnected", model.NotConnected ?? throw new NullReferenceException("The feed property 'NotConnected' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_errorMessage == null)
            {
                // For a string state, the null check applies to the feed, not to the text. A feed
                // whose current value is null or empty passes this check.
                _errorMessage = new Bindable<string>(Property<string>("ErrorMessage", model.ErrorMessage ?? throw new NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (VendorRows == null)
            {
                // List feeds follow a three-step pattern. The model's feed of
                // ImmutableList<BillSendVendorRow> is checked for null here, converted to an
                // item-level list feed on the next line, and then cached as a list state in the
                // shared context.
                var __feed2 = model.VendorRows ?? throw new NullReferenceException("The list feed property 'VendorRows' is null. Public feeds properties must be initialized in the constructor.");
                // ToListFeed reinterprets a feed that yields whole ImmutableList<T> snapshots as a
                // list feed of T. This conversion is what lets the bindable list track individual
                // items rather than one opaque list value.
                var __listFeed2 = ListFeed.ToListFeed<ImmutableList<BillSendVendorRow>, BillSendVendorRow>(__feed2);
                // GetOrCreateListState looks the list feed up in the shared context. Asking again
                // for the same feed returns the same state instead of subscribing a second time.
                var __listState2 = __ctx1.GetOrCreateListState(__listFeed2);
                // The name passed here ties the bindable list to the VendorRows property. It must
                // stay in step with the property name.
                VendorRows = BindableHelper.CreateBindableList("VendorRows", __listState2);
            }

            if (ItemRows == null)
            {
                var __feed3 = model.ItemRows ?? throw new NullReferenceException("The list feed property 'ItemRows' is null. Public feeds properties must be initialized in the constructor.");
                // Same list pattern as VendorRows, applied to QboItemRow values.
                var __listFeed3 = ListFeed.ToListFeed<ImmutableList<global::QuickBooksOnline.Presentation.Shared.QboItemRow>, global::QuickBooksOnline.Presentation.Shared.QboItemRow>(__feed3);
                var __listState3 = __ctx1.GetOrCreateListState(__listFeed3);
                ItemRows = BindableHelper.CreateBindableList("ItemRows", __listState3);
            }

            if (BillRows == null)
            {
                // BillRows, FilteredBillRows and PagedFilteredBillRows all wrap separate model
                // feeds of BillSendBillRow. No filtering or paging happens here, so each list
                // shows whatever its model feed produces.
                var __feed4 = model.BillRows ?? throw new NullReferenceException("The list feed property 'BillRows' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed4 = ListFeed.ToListFeed<ImmutableList<BillSendBillRow>, BillSendBillRow>(__feed4);
                var __listState4 = __ctx1.GetOrCreateListState(__listFeed4);
                BillRows = BindableHelper.CreateBindableList("BillRows", __listState4);
            }

            if (_billSearchText == null)
            {
                // The search text and the row filter are exposed as writable states. A value a
                // view writes into them flows back into the model's feeds through the shared
                // context.
                _billSearchText = new Bindable<string>(Property<string>("BillSearchText", model.BillSearchText ?? throw new NullReferenceException("The feed property 'BillSearchText' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_billRowFilter == null)
            {
                _billRowFilter = new Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(Property<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>("BillRowFilter", model.BillRowFilter ?? throw new NullReferenceException("The feed property 'BillRowFilter' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (FilteredBillRows == null)
            {
                // The filtered list is bound as its own feed, not derived here from BillRows.
                // Changing how rows are filtered therefore means changing the model, not this
                // constructor.
                var __feed5 = model.FilteredBillRows ?? throw new NullReferenceException("The list feed property 'FilteredBillRows' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed5 = ListFeed.ToListFeed<ImmutableList<BillSendBillRow>, BillSendBillRow>(__feed5);
                var __listState5 = __ctx1.GetOrCreateListState(__listFeed5);
                FilteredBillRows = BindableHelper.CreateBindableList("FilteredBillRows", __listState5);
            }

            if (_billCurrentPage == null)
            {
                // Page number, page size and filtered count are typed uint, so a bound value can
                // never be negative. Any range check beyond that belongs to the model.
                _billCurrentPage = new Bindable<uint>(Property<uint>("BillCurrentPage", model.BillCurrentPage ?? throw new NullReferenceException("The feed property 'BillCurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_billPageSize == null)
            {
                _billPageSize = new Bindable<uint>(Property<uint>("BillPageSize", model.BillPageSize ?? throw new NullReferenceException("The feed property 'BillPageSize' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_filteredBillCount == null)
            {
                _filteredBillCount = new Bindable<uint>(Property<uint>("FilteredBillCount", model.FilteredBillCount ?? throw new NullReferenceException("The feed property 'FilteredBillCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (PagedFilteredBillRows == null)
            {
                // The paged list is wrapped the same way as the other bill lists. Its contents
                // depend entirely on the model's feed, which works with the page states above.
                var __feed6 = model.PagedFilteredBillRows ?? throw new NullReferenceException("The list feed property 'PagedFilteredBillRows' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed6 = ListFeed.ToListFeed<ImmutableList<BillSendBillRow>, BillSendBillRow>(__feed6);
                var __listState6 = __ctx1.GetOrCreateListState(__listFeed6);
                PagedFilteredBillRows = BindableHelper.CreateBindableList("PagedFilteredBillRows", __listState6);
            }

            if (_vendorCount == null)
            {
                // The counts are int states, unlike the uint paging states above. Code that
                // compares the two kinds of value needs to convert one of them.
                _vendorCount = new Bindable<int>(Property<int>("VendorCount", model.VendorCount ?? throw new NullReferenceException("The feed property 'VendorCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_itemCount == null)
            {
                _itemCount = new Bindable<int>(Property<int>("ItemCount", model.ItemCount ?? throw new NullReferenceException("The feed property 'ItemCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_billCount == null)
            {
                _billCount = new Bindable<int>(Property<int>("BillCount", model.BillCount ?? throw new NullReferenceException("The feed property 'BillCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasVendors == null)
            {
                // HasVendors, HasItems and HasBills are separate boolean feeds taken from the
                // model, not values computed from the counts here.
                _hasVendors = new Bindable<bool>(Property<bool>("HasVendors", model.HasVendors ?? throw new NullReferenceException("The feed property 'HasVendors' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasItems == null)
            {
                _hasItems = new Bindable<bool>(Property<bool>("HasItems", model.HasItems ?? throw new NullReferenceException("The feed property 'HasItems' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasBills == null)
            {
                _hasBills = new Bindable<bool>(Property<bool>("HasBills", model.HasBills ?? throw new NullReferenceException("The feed property 'HasBills' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_vendorsTabLabel == null)
            {
                // The tab label texts also come from model feeds. A change in wording or format is
                // therefore made in the model.
                _vendorsTabLabel = new Bindable<string>(Property<string>("VendorsTabLabel", model.VendorsTabLabel ?? throw new NullReferenceException("The feed property 'VendorsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_itemsTabLabel == null)
            {
                _itemsTabLabel = new Bindable<string>(Property<string>("ItemsTabLabel", model.ItemsTabLabel ?? throw new NullReferenceException("The feed property 'ItemsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_billsTabLabel == null)
            {
                _billsTabLabel = new Bindable<string>(Property<string>("BillsTabLabel", model.BillsTabLabel ?? throw new NullReferenceException("The feed property 'BillsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (ApAccounts == null)
            {
                var __feed7 = model.ApAccounts ?? throw new NullReferenceException("The list feed property 'ApAccounts' is null. Public feeds properties must be initialized in the constructor.");
                // ApAccounts, Accounts, IncomeAccounts, CogsAccounts, AssetAccounts and
                // ExpenseAccounts each wrap their own feed of account DTOs, even though they share
                // one element type. Each one gets its own list state in the context.
                var __listFeed7 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed7);
                var __listState7 = __ctx1.GetOrCreateListState(__listFeed7);
                ApAccounts = BindableHelper.CreateBindableList("ApAccounts", __listState7);
            }

            if (_apAccountId == null)
            {
                // The selected account id and account name are two separate string states. The
                // SetApAccountAsync command further down is the path that writes a chosen account
                // to the model.
                _apAccountId = new Bindable<string>(Property<string>("ApAccountId", model.ApAccountId ?? throw new NullReferenceException("The feed property 'ApAccountId' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_apAccountName == null)
            {
                _apAccountName = new Bindable<string>(Property<string>("ApAccountName", model.ApAccountName ?? throw new NullReferenceException("The feed property 'ApAccountName' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isResolvingVendors == null)
            {
                // The resolving and sending flags are read-write states like the others. Whether
                // the view only reads them depends on how they are bound.
                _isResolvingVendors = new Bindable<bool>(Property<bool>("IsResolvingVendors", model.IsResolvingVendors ?? throw new NullReferenceException("The feed property 'IsResolvingVendors' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isResolvingItems == null)
            {
                _isResolvingItems = new Bindable<bool>(Property<bool>("IsResolvingItems", model.IsResolvingItems ?? throw new NullReferenceException("The feed property 'IsResolvingItems' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isSending == null)
            {
                _isSending = new Bindable<bool>(Property<bool>("IsSending", model.IsSending ?? throw new NullReferenceException("The feed property 'IsSending' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasLoaded == null)
            {
                _hasLoaded = new Bindable<bool>(Property<bool>("HasLoaded", model.HasLoaded ?? throw new NullReferenceException("The feed property 'HasLoaded' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_showBadge == null)
            {
                _showBadge = new Bindable<bool>(Property<bool>("ShowBadge", model.ShowBadge ?? throw new NullReferenceException("The feed property 'ShowBadge' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_lastSendSummary == null)
            {
                _lastSendSummary = new Bindable<string>(Property<string>("LastSendSummary", model.LastSendSummary ?? throw new NullReferenceException("The feed property 'LastSendSummary' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_currentJobId == null)
            {
                // The value type is Guid?, so the state can hold null as a valid value. The ??
                // throw still rejects only a null feed object, never a null value inside it.
                _currentJobId = new Bindable<global::System.Nullable<global::System.Guid>>(Property<global::System.Nullable<global::System.Guid>>("CurrentJobId", model.CurrentJobId ?? throw new NullReferenceException("The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (Accounts == null)
            {
                var __feed8 = model.Accounts ?? throw new NullReferenceException("The list feed property 'Accounts' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed8 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed8);
                var __listState8 = __ctx1.GetOrCreateListState(__listFeed8);
                Accounts = BindableHelper.CreateBindableList("Accounts", __listState8);
            }

            if (IncomeAccounts == null)
            {
                var __feed9 = model.IncomeAccounts ?? throw new NullReferenceException("The list feed property 'IncomeAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed9 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed9);
                var __listState9 = __ctx1.GetOrCreateListState(__listFeed9);
                IncomeAccounts = BindableHelper.CreateBindableList("IncomeAccounts", __listState9);
            }

            if (CogsAccounts == null)
            {
                var __feed10 = model.CogsAccounts ?? throw new NullReferenceException("The list feed property 'CogsAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed10 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed10);
                var __listState10 = __ctx1.GetOrCreateListState(__listFeed10);
                CogsAccounts = BindableHelper.CreateBindableList("CogsAccounts", __listState10);
            }

            if (AssetAccounts == null)
            {
                var __feed11 = model.AssetAccounts ?? throw new NullReferenceException("The list feed property 'AssetAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed11 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed11);
                var __listState11 = __ctx1.GetOrCreateListState(__listFeed11);
                AssetAccounts = BindableHelper.CreateBindableList("AssetAccounts", __listState11);
            }

            if (_hasNoInventoryAssetAccount == null)
            {
                // A single boolean feed, placed between the account lists. It follows the same
                // pattern as the other single-value feeds.
                _hasNoInventoryAssetAccount = new Bindable<bool>(Property<bool>("HasNoInventoryAssetAccount", model.HasNoInventoryAssetAccount ?? throw new NullReferenceException("The feed property 'HasNoInventoryAssetAccount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (ExpenseAccounts == null)
            {
                var __feed12 = model.ExpenseAccounts ?? throw new NullReferenceException("The list feed property 'ExpenseAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var __listFeed12 = ListFeed.ToListFeed<ImmutableList<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>, global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>(__feed12);
                var __listState12 = __ctx1.GetOrCreateListState(__listFeed12);
                ExpenseAccounts = BindableHelper.CreateBindableList("ExpenseAccounts", __listState12);
            }

            if (_loadTake == null)
            {
                // LoadTake holds an int state. The SetLoadTakeAsync command below also forwards an
                // int to the model.
                _loadTake = new Bindable<int>(Property<int>("LoadTake", model.LoadTake ?? throw new NullReferenceException("The feed property 'LoadTake' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_sendCompleted == null)
            {
                _sendCompleted = new Bindable<bool>(Property<bool>("SendCompleted", model.SendCompleted ?? throw new NullReferenceException("The feed property 'SendCompleted' is null. Public feeds fields must be initialized in the constructor.")));
            }

            // CanExecute accepts only a boxed int, so null or any other type, such as the string
            // "50", disables the command. Because of that test the cast below always succeeds. For
            // a parameter of 50, the command calls model.SetLoadTakeAsync(50, ct) with the
            // command's cancellation token, and failures go to Command.DefaultErrorHandler.
            SetLoadTakeAsync = new AsyncCommand("SetLoadTakeAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => { int typedParam = (int)reactive_commandParameter; await model.SetLoadTakeAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // Commands with no CanExecute ignore their parameter and pass only the cancellation
            // token to the model. Passing the shared context lets them run against the same states
            // as the bindings.
            LoadNextBatchAsync = new AsyncCommand("LoadNextBatchAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadNextBatchAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            // Same parameterless forwarding as LoadNextBatchAsync. Whatever refreshing the model
            // does happens in model.RefreshAsync.
            RefreshAsync = new AsyncCommand("RefreshAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.RefreshAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            ShowNotConnectedAsync = new AsyncCommand("ShowNotConnectedAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowNotConnectedAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            ShowUnsupportedAsync = new AsyncCommand("ShowUnsupportedAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowUnsupportedAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            ResetAsync = new AsyncCommand("ResetAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ResetAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            // The type pattern already rejects null, so this command only runs for a
            // BillSendVendorRow instance. The chosen row is passed straight to the model.
            ResolveVendorRowAsync = new AsyncCommand("ResolveVendorRowAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is BillSendVendorRow and not null, Execute = async (reactive_commandParameter, reactive_ct) => { BillSendVendorRow typedParam = (BillSendVendorRow)reactive_commandParameter; await model.ResolveVendorRowAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // The parameterless counterpart to ResolveVendorRowAsync. Any parameter the view
            // supplies is dropped.
            ResolveVendorsAsync = new AsyncCommand("ResolveVendorsAsync", new CommandConfig[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ResolveVendorsAsync(reactive_ct) } }, Command.DefaultErrorHandler, __ctx1);
            // Any object implementing IReadOnlyList<int> passes the test, including an int[] such
            // as {3, 7}, which would be forwarded as is. A null parameter fails the type test, so
            // the command stays disabled.
            ResolveItemsAsync = new AsyncCommand("ResolveItemsAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<int>, Execute = async (reactive_commandParameter, reactive_ct) => { global::System.Collections.Generic.IReadOnlyList<int> typedParam = (global::System.Collections.Generic.IReadOnlyList<int>)reactive_commandParameter; await model.ResolveItemsAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // The whole list of QboItemRow values is forwarded in one call. A List<QboItemRow> or
            // an array passes the test, while a single row does not.
            SaveItemAccountsAsync = new AsyncCommand("SaveItemAccountsAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.Shared.QboItemRow> and not null, Execute = async (reactive_commandParameter, reactive_ct) => { global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.Shared.QboItemRow> typedParam = (global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.Shared.QboItemRow>)reactive_commandParameter; await model.SaveItemAccountsAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // Sends exactly one row, the one given as the parameter. The cast is always safe
            // because CanExecute has already confirmed the type.
            SendOneBillRowAsync = new AsyncCommand("SendOneBillRowAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is BillSendBillRow and not null, Execute = async (reactive_commandParameter, reactive_ct) => { BillSendBillRow typedParam = (BillSendBillRow)reactive_commandParameter; await model.SendOneBillRowAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // The parameter must be an account DTO instance. Passing only its id string would
            // leave the command disabled.
            SetApAccountAsync = new AsyncCommand("SetApAccountAsync", new CommandConfig[] { new CommandConfig { CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto and not null, Execute = async (reactive_commandParameter, reactive_ct) => { global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto typedParam = (global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)reactive_commandParameter; await model.SetApAccountAsync(typedParam, reactive_ct); } } }, Command.DefaultErrorHandler, __ctx1);
            // Only a model that implements INotifyPropertyChanged gets a subscription. Any other
            // model simply skips this step.
            if (model is global::System.ComponentModel.INotifyPropertyChanged __notifiableModel1)
            {
                // Routes the model's PropertyChanged events to __Reactive_OnModelPropertyChanged.
                // The subscription is made last, after every wrapper and command exists, so the
                // handler never sees a half-built view model.
                __notifiableModel1.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }
    }
}
