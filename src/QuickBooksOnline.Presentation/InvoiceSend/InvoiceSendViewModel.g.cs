#pragma warning disable
using Uno.Extensions.Reactive.Bindings;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using System.Collections.Generic;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Data.Dto.QuickBooksOnline;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using Uno.Extensions.Reactive.Bindings.Collections;
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        protected InvoiceSendViewModel(QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel model )
        {
            var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
            RegisterDisposable(model);
            __reactiveModel = model;
            model.__reactiveBindableViewModel = this;
            if (_hasActiveCompany is null)
            {
                _hasActiveCompany = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasActiveCompany), model.HasActiveCompany ?? throw new NullReferenceException($"The feed property 'HasActiveCompany' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isBusy is null)
            {
                _isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsBusy), model.IsBusy ?? throw new NullReferenceException($"The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_notConnected is null)
            {
                _notConnected = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(NotConnected), model.NotConnected ?? throw new NullReferenceException($"The feed property 'NotConnected' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_errorMessage is null)
            {
                _errorMessage = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(ErrorMessage), model.ErrorMessage ?? throw new NullReferenceException($"The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (CustomerRows is null)
            {
                
                var feedFromModel = model.CustomerRows ?? throw new NullReferenceException($"The list feed property 'CustomerRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboCustomerRow>, QboCustomerRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                CustomerRows = BindableHelper.CreateBindableList(nameof(CustomerRows), listState);
            }

            if (ItemRows is null)
            {
                
                var feedFromModel = model.ItemRows ?? throw new NullReferenceException($"The list feed property 'ItemRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboItemRow>, QboItemRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                ItemRows = BindableHelper.CreateBindableList(nameof(ItemRows), listState);
            }

            if (TaxCodeRows is null)
            {
                
                var feedFromModel = model.TaxCodeRows ?? throw new NullReferenceException($"The list feed property 'TaxCodeRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<InvoiceSendTaxCodeRow>, InvoiceSendTaxCodeRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                TaxCodeRows = BindableHelper.CreateBindableList(nameof(TaxCodeRows), listState);
            }

            if (InvoiceRows is null)
            {
                
                var feedFromModel = model.InvoiceRows ?? throw new NullReferenceException($"The list feed property 'InvoiceRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<InvoiceSendInvoiceRow>, InvoiceSendInvoiceRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                InvoiceRows = BindableHelper.CreateBindableList(nameof(InvoiceRows), listState);
            }

            if (_invoiceSearchText is null)
            {
                _invoiceSearchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(InvoiceSearchText), model.InvoiceSearchText ?? throw new NullReferenceException($"The feed property 'InvoiceSearchText' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_invoiceRowFilter is null)
            {
                _invoiceRowFilter = new global::Uno.Extensions.Reactive.Bindings.Bindable<QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(this.Property<QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(nameof(InvoiceRowFilter), model.InvoiceRowFilter ?? throw new NullReferenceException($"The feed property 'InvoiceRowFilter' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (FilteredInvoiceRows is null)
            {
                
                var feedFromModel = model.FilteredInvoiceRows ?? throw new NullReferenceException($"The list feed property 'FilteredInvoiceRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<InvoiceSendInvoiceRow>, InvoiceSendInvoiceRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                FilteredInvoiceRows = BindableHelper.CreateBindableList(nameof(FilteredInvoiceRows), listState);
            }

            if (_invoiceCurrentPage is null)
            {
                _invoiceCurrentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(nameof(InvoiceCurrentPage), model.InvoiceCurrentPage ?? throw new NullReferenceException($"The feed property 'InvoiceCurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_invoicePageSize is null)
            {
                _invoicePageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(nameof(InvoicePageSize), model.InvoicePageSize ?? throw new NullReferenceException($"The feed property 'InvoicePageSize' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_filteredInvoiceCount is null)
            {
                _filteredInvoiceCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(nameof(FilteredInvoiceCount), model.FilteredInvoiceCount ?? throw new NullReferenceException($"The feed property 'FilteredInvoiceCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (PagedFilteredInvoiceRows is null)
            {
                
                var feedFromModel = model.PagedFilteredInvoiceRows ?? throw new NullReferenceException($"The list feed property 'PagedFilteredInvoiceRows' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<InvoiceSendInvoiceRow>, InvoiceSendInvoiceRow>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                PagedFilteredInvoiceRows = BindableHelper.CreateBindableList(nameof(PagedFilteredInvoiceRows), listState);
            }

            if (_customerCount is null)
            {
                _customerCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(CustomerCount), model.CustomerCount ?? throw new NullReferenceException($"The feed property 'CustomerCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_itemCount is null)
            {
                _itemCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(ItemCount), model.ItemCount ?? throw new NullReferenceException($"The feed property 'ItemCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_taxCodeCount is null)
            {
                _taxCodeCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(TaxCodeCount), model.TaxCodeCount ?? throw new NullReferenceException($"The feed property 'TaxCodeCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_candidateCount is null)
            {
                _candidateCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(CandidateCount), model.CandidateCount ?? throw new NullReferenceException($"The feed property 'CandidateCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasCustomers is null)
            {
                _hasCustomers = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasCustomers), model.HasCustomers ?? throw new NullReferenceException($"The feed property 'HasCustomers' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasItems is null)
            {
                _hasItems = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasItems), model.HasItems ?? throw new NullReferenceException($"The feed property 'HasItems' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasTaxCodes is null)
            {
                _hasTaxCodes = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasTaxCodes), model.HasTaxCodes ?? throw new NullReferenceException($"The feed property 'HasTaxCodes' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_customersTabLabel is null)
            {
                _customersTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(CustomersTabLabel), model.CustomersTabLabel ?? throw new NullReferenceException($"The feed property 'CustomersTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_itemsTabLabel is null)
            {
                _itemsTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(ItemsTabLabel), model.ItemsTabLabel ?? throw new NullReferenceException($"The feed property 'ItemsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_taxCodesTabLabel is null)
            {
                _taxCodesTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(TaxCodesTabLabel), model.TaxCodesTabLabel ?? throw new NullReferenceException($"The feed property 'TaxCodesTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_invoicesTabLabel is null)
            {
                _invoicesTabLabel = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(InvoicesTabLabel), model.InvoicesTabLabel ?? throw new NullReferenceException($"The feed property 'InvoicesTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (ArAccounts is null)
            {
                
                var feedFromModel = model.ArAccounts ?? throw new NullReferenceException($"The list feed property 'ArAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                ArAccounts = BindableHelper.CreateBindableList(nameof(ArAccounts), listState);
            }

            if (_arAccountId is null)
            {
                _arAccountId = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(ArAccountId), model.ArAccountId ?? throw new NullReferenceException($"The feed property 'ArAccountId' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_arAccountName is null)
            {
                _arAccountName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(ArAccountName), model.ArAccountName ?? throw new NullReferenceException($"The feed property 'ArAccountName' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (TaxAgencies is null)
            {
                var taxAgencies = model.TaxAgencies;
                if(taxAgencies == null) throw new NullReferenceException($"The list feed property 'TaxAgencies' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = taxAgencies;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboTaxAgencyDto>, QboTaxAgencyDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                TaxAgencies = BindableHelper.CreateBindableList(nameof(TaxAgencies), listState);
            }

            if (_isResolvingCustomers is null)
            {
                _isResolvingCustomers = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsResolvingCustomers), model.IsResolvingCustomers ?? throw new NullReferenceException($"The feed property 'IsResolvingCustomers' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isResolvingItems is null)
            {
                _isResolvingItems = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsResolvingItems), model.IsResolvingItems ?? throw new NullReferenceException($"The feed property 'IsResolvingItems' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isResolvingTaxCodes is null)
            {
                _isResolvingTaxCodes = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsResolvingTaxCodes), model.IsResolvingTaxCodes ?? throw new NullReferenceException($"The feed property 'IsResolvingTaxCodes' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_isSending is null)
            {
                _isSending = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsSending), model.IsSending ?? throw new NullReferenceException($"The feed property 'IsSending' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_hasLoaded is null)
            {
                _hasLoaded = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasLoaded), model.HasLoaded ?? throw new NullReferenceException($"The feed property 'HasLoaded' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_showBadge is null)
            {
                _showBadge = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(ShowBadge), model.ShowBadge ?? throw new NullReferenceException($"The feed property 'ShowBadge' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_lastSendSummary is null)
            {
                _lastSendSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(LastSendSummary), model.LastSendSummary ?? throw new NullReferenceException($"The feed property 'LastSendSummary' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_currentJobId is null)
            {
                _currentJobId = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Guid?>(this.Property<global::System.Guid?>(nameof(CurrentJobId), model.CurrentJobId ?? throw new NullReferenceException($"The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (Accounts is null)
            {
                var globalAccounts = model.Accounts;
                if(globalAccounts == null) throw new NullReferenceException($"The list feed property 'Accounts' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = globalAccounts;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                Accounts = BindableHelper.CreateBindableList(nameof(Accounts), listState);
            }

            if (IncomeAccounts is null)
            {
                var incomeAccounts = model.IncomeAccounts;
                if(incomeAccounts == null) throw new NullReferenceException($"The list feed property 'IncomeAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = incomeAccounts;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                IncomeAccounts = BindableHelper.CreateBindableList(nameof(IncomeAccounts), listState);
            }

            if (CogsAccounts is null)
            {
                var cogsAccounts = model.CogsAccounts;
                if(cogsAccounts == null) throw new NullReferenceException($"The list feed property 'CogsAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = cogsAccounts;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                CogsAccounts = BindableHelper.CreateBindableList(nameof(CogsAccounts), listState);
            }

            if (AssetAccounts is null)
            {
                var assetAccounts = model.AssetAccounts;
                if(assetAccounts == null) throw new NullReferenceException($"The list feed property 'AssetAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = assetAccounts;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                AssetAccounts = BindableHelper.CreateBindableList(nameof(AssetAccounts), listState);
            }

            if (_hasNoInventoryAssetAccount is null)
            {
                _hasNoInventoryAssetAccount = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(HasNoInventoryAssetAccount), model.HasNoInventoryAssetAccount ?? throw new NullReferenceException($"The feed property 'HasNoInventoryAssetAccount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (ExpenseAccounts is null)
            {
                var expenseAccounts = model.ExpenseAccounts;
                if(expenseAccounts == null) throw new NullReferenceException($"The list feed property 'ExpenseAccounts' is null. Public feeds properties must be initialized in the constructor.");
                var feedFromModel = expenseAccounts;
                var listFeed = feedFromModel.ToListFeed<ImmutableList<QboAccountDto>, QboAccountDto>();
                var listState = sourceContext.GetOrCreateListState(listFeed);
                ExpenseAccounts = BindableHelper.CreateBindableList(nameof(ExpenseAccounts), listState);
            }

            if (_loadTake is null)
            {
                _loadTake = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(LoadTake), model.LoadTake ?? throw new NullReferenceException($"The feed property 'LoadTake' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_sendCompleted is null)
            {
                _sendCompleted = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(SendCompleted), model.SendCompleted ?? throw new NullReferenceException($"The feed property 'SendCompleted' is null. Public feeds fields must be initialized in the constructor.")));
            }

            SetLoadTakeAsync = new AsyncCommand(nameof(SetLoadTakeAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not int)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (int)@commandParameter;
                    await model.SetLoadTakeAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            LoadNextBatchAsync = new AsyncCommand(nameof(LoadNextBatchAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.LoadNextBatchAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            RefreshAsync = new AsyncCommand(nameof(RefreshAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.RefreshAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            ShowNotConnectedAsync = new AsyncCommand(nameof(ShowNotConnectedAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.ShowNotConnectedAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            ResetAsync = new AsyncCommand(nameof(ResetAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.ResetAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            ResolveCustomersAsync = new AsyncCommand(nameof(ResolveCustomersAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.ResolveCustomersAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            ResolveItemsAsync = new AsyncCommand(nameof(ResolveItemsAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not IReadOnlyList<int>)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (IReadOnlyList<int>)@commandParameter;
                    await model.ResolveItemsAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            SaveItemAccountsAsync = new AsyncCommand(nameof(SaveItemAccountsAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not IReadOnlyList<QuickBooksOnline.Presentation.Shared.QboItemRow>)
                    {
                        return false;
                    }
                if ((IReadOnlyList<QuickBooksOnline.Presentation.Shared.QboItemRow>)@commandParameter is null)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (IReadOnlyList<QuickBooksOnline.Presentation.Shared.QboItemRow>)@commandParameter;
                    await model.SaveItemAccountsAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            ResolveTaxCodesAsync = new AsyncCommand(nameof(ResolveTaxCodesAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.ResolveTaxCodesAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            SendOneInvoiceRowAsync = new AsyncCommand(nameof(SendOneInvoiceRowAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow)
                    {
                        return false;
                    }
                if ((QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow)@commandParameter is null)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow)@commandParameter;
                    await model.SendOneInvoiceRowAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            SendInvoicesAsync = new AsyncCommand(nameof(SendInvoicesAsync), new CommandConfig[] {
               new CommandConfig { Execute = async (@commandParameter, @ct) => 
               {
                    await model.SendInvoicesAsync(@ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            SetArAccountAsync = new AsyncCommand(nameof(SetArAccountAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)
                    {
                        return false;
                    }
                if ((Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)@commandParameter is null)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)@commandParameter;
                    await model.SetArAccountAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            RenameCustomerAsync = new AsyncCommand(nameof(RenameCustomerAsync), new CommandConfig[] {
               new CommandConfig { CanExecute = @commandParameter => 
               {
                    if (@commandParameter is not QuickBooksOnline.Presentation.Shared.QboCustomerRow)
                    {
                        return false;
                    }
                if ((QuickBooksOnline.Presentation.Shared.QboCustomerRow)@commandParameter is null)
                    {
                        return false;
                    }

                   return true;
               }, Execute = async (@commandParameter, @ct) => 
               {
                    var castedCommandParameter = (QuickBooksOnline.Presentation.Shared.QboCustomerRow)@commandParameter;
                    await model.RenameCustomerAsync(castedCommandParameter, @ct);
               }}
             }, Command.DefaultErrorHandler, sourceContext);

            if(model is global::System.ComponentModel.INotifyPropertyChanged inpc)
            {
                inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

    }
}
