using System;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
    [System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [Uno.Extensions.Reactive.Bindings.Bindable(typeof(QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel))]
    public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected object __reactiveModel; private global::System.ValueTuple<Type, string, object>[] __reactiveModelArgs; private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasActiveCompany { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isBusy { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _notConnected { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _errorMessage { get; set; } 
        global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow> _customers; 
global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboItemRow> _items; 
global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendTaxCodeRow> _taxCodes; 
global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> _invoices; 
global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> _candidateInvoices; private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _invoiceSearchText { get; set; } 
global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> _filteredInvoices; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _accounts; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboTaxAgencyDto> _taxAgencies; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _incomeAccounts; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _expenseAccounts; private global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter> _invoiceRowFilter { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.UInt32> _invoiceCurrentPage { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.UInt32> _invoicePageSize { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.UInt32> _filteredInvoiceCount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Int32> _customerCount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Int32> _itemCount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Int32> _taxCodeCount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Int32> _candidateCount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasCustomers { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasItems { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasTaxCodes { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _customersTabLabel { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _itemsTabLabel { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _taxCodesTabLabel { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _invoicesTabLabel { get; set; } 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _assetAccounts; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _receivableAccounts; 
global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> _inventoryAssetAccounts; private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _arAccountId { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _arAccountName { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isResolvingCustomers { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isResolvingItems { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isResolvingTaxCodes { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isSending { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasLoaded { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _showBadge { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.String> _lastSendSummary { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Nullable<System.Guid>> _currentJobId { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _hasNoInventoryAssetAccount { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Int32> _loadTake { get; set; } private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _sendCompleted { get; set; } 
        public InvoiceSendViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Microsoft.Extensions.Logging.ILogger<QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel> logger, global::Galtaro.Shell.Services.Hub.IAppInstanceContext appInstance, IQboCompanyContext companyContext) : this(new QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel(client, logger, appInstance, companyContext))
        {
            if (((global::System.Enum)global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload).HasFlag((global::System.Enum)global::Uno.Extensions.Reactive.Config.HotReloadSupport.Instance))
            {
                __reactiveModelArgs = new (global::System.Type, global::System.String, global::System.Object)[]{ (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Microsoft.Extensions.Logging.ILogger<QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel>), "logger", logger), (typeof(global::Galtaro.Shell.Services.Hub.IAppInstanceContext), "appInstance", appInstance), (typeof(global::QuickBooksOnline.Presentation.IQboCompanyContext), "companyContext", companyContext) };;
            }
        }
    }
}
