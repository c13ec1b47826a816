#pragma warning disable
using System;

using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Sources;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell;


namespace QuickBooksOnline.Presentation.InvoiceSend;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(InvoiceSendModel))]
public partial class InvoiceSendViewModel : BindableViewModelBase
{
	#region Commands Implementation
	async public global::System.Threading.Tasks.ValueTask SendInvoices(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
		=> await model.SendInvoicesAsync(reactive_ct);

	async public global::System.Threading.Tasks.ValueTask SetArAccount(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
		=> await model.SetArAccountAsync((global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)reactive_commandParameter, reactive_ct);

	async public global::System.Threading.Tasks.ValueTask RenameCustomer(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
		=> await model.RenameCustomerAsync((QboCustomerRow)reactive_commandParameter, reactive_ct);

	#endregion
}
#pragma warning restore
