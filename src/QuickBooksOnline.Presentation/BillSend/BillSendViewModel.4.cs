using Microsoft.Extensions.DependencyInjection;

namespace QuickBooksOnline.Presentation.BillSend;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(BillSendModel))]
public partial class BillSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// The model backing this view model.
	/// </summary>
	public BillSendModel Model { get; }
	
	/// <summary>
	/// Initializes a new instance of the BillSendViewModel class.
	/// </summary>
	/// <param name="model">The model. It is resolved from the service provider if unspecified.</param>
	public BillSendViewModel(
		System.IServiceProvider serviceProvider,
		BillSendModel? model = default)
	{
		// An explicitly passed model takes precedence; otherwise the container must have one
		// registered, or construction throws.
		Model = model ?? serviceProvider.GetRequiredService<BillSendModel>();
		Reactive_Setup();
	}
	partial void Reactive_Setup();
	/// <summary>
	/// Releases the instances of this class.
	/// </summary>
	public void Cleanup()
	{
		// Must be called when the view is done with this instance so reactive resources set up in
		// the constructor are released.
		Reactive_Cleanup();
	}
	partial void Reactive_Cleanup();
	/// <summary>
	/// Executes the 'Accepted' command defined in the BillSendModel by forwarding the call.
	/// </summary>
	public async global::System.Threading.Tasks.ValueTask Accepted(global::System.Threading.CancellationToken ct = default)
	{
		await Model.Accepted(ct);
	}
	/// <summary>
	/// Executes the 'LoadNextBatch' command by forwarding the call to the model's LoadNextBatchAsync.
	/// </summary>
	public async global::System.Threading.Tasks.ValueTask LoadNextBatch(global::System.Threading.CancellationToken reactive_ct = default)
	{
		// The call is bound at run time, so a missing or renamed LoadNextBatchAsync on the model
		// fails only when the command runs, not at build.
		await ((dynamic)Model).LoadNextBatchAsync(reactive_ct);
	}
	/// <summary>
	/// Executes the 'SetApAccount' command by forwarding the call to the model's SetApAccountAsync.
	/// </summary>
	public async global::System.Threading.Tasks.ValueTask SetApAccount(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct = default)
	{
		// A null parameter passes the cast and reaches the model as null; any other type than the
		// account DTO throws InvalidCastException.
		await ((dynamic)Model).SetApAccountAsync((global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto)reactive_commandParameter!, reactive_ct);
	}
	/// <summary>
	/// Executes the 'SetLoadTake' command by forwarding the call to the model's SetLoadTakeAsync.
	/// </summary>
	public async global::System.Threading.Tasks.ValueTask SetLoadTake(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct = default)
	{
		// The parameter is unboxed straight to int, so it must arrive as a boxed int; a null, a
		// string or a long throws InvalidCastException before the model is called.
		await ((dynamic)Model).SetLoadTakeAsync((int)reactive_commandParameter!, reactive_ct);
	}
}
