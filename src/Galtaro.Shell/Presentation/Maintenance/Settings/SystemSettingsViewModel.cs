// The view model of SystemSettingsModel, in the shape of the MVUX-generated view models.
namespace Galtaro.Shell.Presentation.Maintenance.Settings;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsModel))]
public partial class SystemSettingsViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;

	/// <summary>
	/// Builds its own model from the client and passes it to the protected constructor.
	/// </summary>
	public SystemSettingsViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsModel(client))
	{
	}

	protected SystemSettingsViewModel(global::Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsModel model)
	{
		// The model's source context is fetched or created first and also set on this view model.
		// Each command below is given it, so the commands and the model share one context.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// The model is disposed along with this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// The command parameter and cancellation token are ignored, so the model call gets no
		// token.
		GetSettingTypesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(GetSettingTypesAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetSettingTypesAsync() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// CanExecute is true only for a SaveSettingValuesRequestDto. A null or any other parameter
		// leaves the command disabled, so the cast in Execute cannot fail.
		SaveValuesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SaveValuesAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Settings.Requests.SaveSettingValuesRequestDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveValuesAsync((global::Galtaro.Data.Dto.Settings.Requests.SaveSettingValuesRequestDto)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		ListCompaniesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ListCompaniesAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ListCompaniesAsync() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	/// <summary>
	/// The cast fails if __reactiveModel holds anything other than a SystemSettingsModel.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsModel)__reactiveModel;

	public global::Uno.Extensions.Reactive.IAsyncCommand GetSettingTypesAsync { get; private set; }

	/// <summary>
	/// This is a plain pass-through, not a command, so exceptions go to the caller rather than
	/// DefaultErrorHandler.
	/// </summary>
	public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Settings.SettingDefinitionDto>> GetCatalogAsync(int? settingTypeId, string? search)
		=> Model.GetCatalogAsync(settingTypeId, search);

	public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto?> GetValuesAsync(int settingId, int companyId)
		=> Model.GetValuesAsync(settingId, companyId);

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveValuesAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ListCompaniesAsync { get; private set; }
}
