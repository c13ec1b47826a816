using System.CodeDom.Compiler;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using System.ComponentModel;
using Uno.Extensions.Reactive.Bindings.Collections;
using System.Collections.Immutable;

namespace QuickBooksOnline.Presentation.Cleanup;

///<summary> 
/// This class wraps the <c>CleanupModel</c> for optimal Reactive bindings with x:Bind. 
/// It acts as a simple pass-through and forwards properties, commands and events. 
/// </summary> 
public partial class CleanupViewModel : BindableViewModelBase
{
	/// <summary>
	/// Protected: it wraps a model built elsewhere. The context and ownership steps come first
	/// because every Bindable and command below depends on them.
	/// </summary>
	protected CleanupViewModel(CleanupModel model)
	{
		// The view model reuses the model's SourceContext instead of making its own. The same ctx
		// is handed to every AsyncCommand, so feeds and commands share one context.
		var ctx = SourceContext.GetOrCreate(model);
		SourceContext.Set(this, ctx);
		// The view model takes ownership of the model: disposing the view model disposes the model
		// too.
		RegisterDisposable(model);  
		__reactiveModel = model;
		// The model and view model now reference each other. Both links are set before any feed is
		// read.
		model.__reactiveBindableViewModel = this;
		// ??= keeps any value the field already has; otherwise the field wraps the model's feed. A
		// null feed on the model throws NullReferenceException here, so every public feed must be
		// set by the model's constructor before this one runs.
		_hasActiveCompany ??= new Bindable<bool>(Property(nameof(HasActiveCompany), model.HasActiveCompany ?? throw new global::System.NullReferenceException("The feed property 'HasActiveCompany' is null. Public feeds fields must be initialized in the constructor.")));
		_currentStep ??= new Bindable<CleanupStep>(Property(nameof(CurrentStep), model.CurrentStep ?? throw new global::System.NullReferenceException("The feed property 'CurrentStep' is null. Public feeds fields must be initialized in the constructor.")));
		_showingInstructions ??= new Bindable<bool>(Property(nameof(ShowingInstructions), model.ShowingInstructions ?? throw new global::System.NullReferenceException("The feed property 'ShowingInstructions' is null. Public feeds fields must be initialized in the constructor.")));
		_isFetching ??= new Bindable<bool>(Property(nameof(IsFetching), model.IsFetching ?? throw new global::System.NullReferenceException("The feed property 'IsFetching' is null. Public feeds fields must be initialized in the constructor.")));
		_hasReport ??= new Bindable<bool>(Property(nameof(HasReport), model.HasReport ?? throw new global::System.NullReferenceException("The feed property 'HasReport' is null. Public feeds fields must be initialized in the constructor.")));
		_isApplying ??= new Bindable<bool>(Property(nameof(IsApplying), model.IsApplying ?? throw new global::System.NullReferenceException("The feed property 'IsApplying' is null. Public feeds fields must be initialized in the constructor.")));
		// The ?. makes a null VisibleRows fall through to the throw rather than fail inside
		// ToListFeed. The list state comes from the shared context through GetOrCreateListState,
		// not from a new instance.
		VisibleRows ??= BindableHelper.CreateBindableList<CleanupRow>(nameof(VisibleRows), ctx.GetOrCreateListState<CleanupRow>(model.VisibleRows?.ToListFeed<ImmutableList<CleanupRow>, CleanupRow>() ?? throw new global::System.NullReferenceException("The list feed property 'VisibleRows' is null. Public feeds properties must be initialized in the constructor.")));
		// Filter gets its own wrapper type instead of Bindable<T>, and it is assigned to the
		// property itself rather than to a backing field.
		Filter ??= new BindableMatchStatusFilterViewModel(Property(nameof(Filter), model.Filter ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));
		_qualityFilter ??= new Bindable<MatchQualityFilter>(Property(nameof(QualityFilter), model.QualityFilter ?? throw new global::System.NullReferenceException("The feed property 'QualityFilter' is null. Public feeds fields must be initialized in the constructor.")));
		_searchText ??= new Bindable<string>(Property(nameof(SearchText), model.SearchText ?? throw new global::System.NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
		_activeEntityType ??= new Bindable<CleanupEntityType>(Property(nameof(ActiveEntityType), model.ActiveEntityType ?? throw new global::System.NullReferenceException("The feed property 'ActiveEntityType' is null. Public feeds fields must be initialized in the constructor.")));
		AvailableEntityTypes ??= BindableHelper.CreateBindableList<CleanupEntityType>(nameof(AvailableEntityTypes), ctx.GetOrCreateListState<CleanupEntityType>(model.AvailableEntityTypes?.ToListFeed<ImmutableList<CleanupEntityType>, CleanupEntityType>() ?? throw new global::System.NullReferenceException("The list feed property 'AvailableEntityTypes' is null. Public feeds properties must be initialized in the constructor.")));
		_showEntityTypeSelector ??= new Bindable<bool>(Property(nameof(ShowEntityTypeSelector), model.ShowEntityTypeSelector ?? throw new global::System.NullReferenceException("The feed property 'ShowEntityTypeSelector' is null. Public feeds fields must be initialized in the constructor.")));
		_visibleResolveCount ??= new Bindable<int>(Property(nameof(VisibleResolveCount), model.VisibleResolveCount ?? throw new global::System.NullReferenceException("The feed property 'VisibleResolveCount' is null. Public feeds fields must be initialized in the constructor.")));
		_bulkActions ??= new Bindable<global::System.Collections.Generic.IReadOnlyList<BulkActionDef>>(Property(nameof(BulkActions), model.BulkActions ?? throw new global::System.NullReferenceException("The feed property 'BulkActions' is null. Public feeds fields must be initialized in the constructor.")));
		_hasBulkActions ??= new Bindable<bool>(Property(nameof(HasBulkActions), model.HasBulkActions ?? throw new global::System.NullReferenceException("The feed property 'HasBulkActions' is null. Public feeds fields must be initialized in the constructor.")));
		_canBulkResolve ??= new Bindable<bool>(Property(nameof(CanBulkResolve), model.CanBulkResolve ?? throw new global::System.NullReferenceException("The feed property 'CanBulkResolve' is null. Public feeds fields must be initialized in the constructor.")));
		// CurrentPage, PageSize and FilteredCount are uint, so none of them can be negative.
		_currentPage ??= new Bindable<uint>(Property(nameof(CurrentPage), model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		_pageSize ??= new Bindable<uint>(Property(nameof(PageSize), model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		_filteredCount ??= new Bindable<uint>(Property(nameof(FilteredCount), model.FilteredCount ?? throw new global::System.NullReferenceException("The feed property 'FilteredCount' is null. Public feeds fields must be initialized in the constructor.")));
		// The per-status counts are int.
		_countMatched ??= new Bindable<int>(Property(nameof(CountMatched), model.CountMatched ?? throw new global::System.NullReferenceException("The feed property 'CountMatched' is null. Public feeds fields must be initialized in the constructor.")));
		_countMismatched ??= new Bindable<int>(Property(nameof(CountMismatched), model.CountMismatched ?? throw new global::System.NullReferenceException("The feed property 'CountMismatched' is null. Public feeds fields must be initialized in the constructor.")));
		_countNeedsLink ??= new Bindable<int>(Property(nameof(CountNeedsLink), model.CountNeedsLink ?? throw new global::System.NullReferenceException("The feed property 'CountNeedsLink' is null. Public feeds fields must be initialized in the constructor.")));
		_countAmbiguous ??= new Bindable<int>(Property(nameof(CountAmbiguous), model.CountAmbiguous ?? throw new global::System.NullReferenceException("The feed property 'CountAmbiguous' is null. Public feeds fields must be initialized in the constructor.")));
		_countStaleLink ??= new Bindable<int>(Property(nameof(CountStaleLink), model.CountStaleLink ?? throw new global::System.NullReferenceException("The feed property 'CountStaleLink' is null. Public feeds fields must be initialized in the constructor.")));
		_countInactiveInQbo ??= new Bindable<int>(Property(nameof(CountInactiveInQbo), model.CountInactiveInQbo ?? throw new global::System.NullReferenceException("The feed property 'CountInactiveInQbo' is null. Public feeds fields must be initialized in the constructor.")));
		_countNotInQbo ??= new Bindable<int>(Property(nameof(CountNotInQbo), model.CountNotInQbo ?? throw new global::System.NullReferenceException("The feed property 'CountNotInQbo' is null. Public feeds fields must be initialized in the constructor.")));
		_countNotInGaltaro ??= new Bindable<int>(Property(nameof(CountNotInGaltaro), model.CountNotInGaltaro ?? throw new global::System.NullReferenceException("The feed property 'CountNotInGaltaro' is null. Public feeds fields must be initialized in the constructor.")));
		_showWarning ??= new Bindable<bool>(Property(nameof(ShowWarning), model.ShowWarning ?? throw new global::System.NullReferenceException("The feed property 'ShowWarning' is null. Public feeds fields must be initialized in the constructor.")));
		_showWorkArea ??= new Bindable<bool>(Property(nameof(ShowWorkArea), model.ShowWorkArea ?? throw new global::System.NullReferenceException("The feed property 'ShowWorkArea' is null. Public feeds fields must be initialized in the constructor.")));
		_showNoCompany ??= new Bindable<bool>(Property(nameof(ShowNoCompany), model.ShowNoCompany ?? throw new global::System.NullReferenceException("The feed property 'ShowNoCompany' is null. Public feeds fields must be initialized in the constructor.")));
		_showReport ??= new Bindable<bool>(Property(nameof(ShowReport), model.ShowReport ?? throw new global::System.NullReferenceException("The feed property 'ShowReport' is null. Public feeds fields must be initialized in the constructor.")));
		_showWaitingPlaceholder ??= new Bindable<bool>(Property(nameof(ShowWaitingPlaceholder), model.ShowWaitingPlaceholder ?? throw new global::System.NullReferenceException("The feed property 'ShowWaitingPlaceholder' is null. Public feeds fields must be initialized in the constructor.")));
		_canResolveAll ??= new Bindable<bool>(Property(nameof(CanResolveAll), model.CanResolveAll ?? throw new global::System.NullReferenceException("The feed property 'CanResolveAll' is null. Public feeds fields must be initialized in the constructor.")));
		// Commands are assigned with plain =, so unlike the Bindables they are always replaced
		// here. An exception from the model method goes to Command.DefaultErrorHandler, not to
		// whoever executed the command.
		ConfirmWarningAsync = new AsyncCommand(nameof(ConfirmWarningAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ConfirmWarningAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		ShowInstructionsAsync = new AsyncCommand(nameof(ShowInstructionsAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowInstructionsAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		ShowInvoicesAsync = new AsyncCommand(nameof(ShowInvoicesAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowInvoicesAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		// CanExecute accepts only a boxed CleanupEntityType; null or any other type disables the
		// command. That check is why the cast in Execute cannot fail.
		SetActiveEntityTypeAsync = new AsyncCommand(nameof(SetActiveEntityTypeAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is CleanupEntityType, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (CleanupEntityType)reactive_commandParameter; var ct = reactive_ct; await model.SetActiveEntityTypeAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		// These invoice feeds follow the same null rule as the feeds above. They are created after
		// the first commands, which do not read them.
		_showingInvoices ??= new Bindable<bool>(Property(nameof(ShowingInvoices), model.ShowingInvoices ?? throw new global::System.NullReferenceException("The feed property 'ShowingInvoices' is null. Public feeds fields must be initialized in the constructor.")));
		_isCheckingInvoices ??= new Bindable<bool>(Property(nameof(IsCheckingInvoices), model.IsCheckingInvoices ?? throw new global::System.NullReferenceException("The feed property 'IsCheckingInvoices' is null. Public feeds fields must be initialized in the constructor.")));
		_invoiceSummary ??= new Bindable<string>(Property(nameof(InvoiceSummary), model.InvoiceSummary ?? throw new global::System.NullReferenceException("The feed property 'InvoiceSummary' is null. Public feeds fields must be initialized in the constructor.")));
		_hasInvoiceBreak ??= new Bindable<bool>(Property(nameof(HasInvoiceBreak), model.HasInvoiceBreak ?? throw new global::System.NullReferenceException("The feed property 'HasInvoiceBreak' is null. Public feeds fields must be initialized in the constructor.")));
		_hasClearableInvoices ??= new Bindable<bool>(Property(nameof(HasClearableInvoices), model.HasClearableInvoices ?? throw new global::System.NullReferenceException("The feed property 'HasClearableInvoices' is null. Public feeds fields must be initialized in the constructor.")));
		CheckInvoiceSequenceAsync = new AsyncCommand(nameof(CheckInvoiceSequenceAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.CheckInvoiceSequenceAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		VerifyInvoiceLinksAsync = new AsyncCommand(nameof(VerifyInvoiceLinksAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.VerifyInvoiceLinksAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		ClearStaleInvoiceLinksAsync = new AsyncCommand(nameof(ClearStaleInvoiceLinksAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ClearStaleInvoiceLinksAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		_isItemsArea ??= new Bindable<bool>(Property(nameof(IsItemsArea), model.IsItemsArea ?? throw new global::System.NullReferenceException("The feed property 'IsItemsArea' is null. Public feeds fields must be initialized in the constructor.")));
		_isRepairingStartDates ??= new Bindable<bool>(Property(nameof(IsRepairingStartDates), model.IsRepairingStartDates ?? throw new global::System.NullReferenceException("The feed property 'IsRepairingStartDates' is null. Public feeds fields must be initialized in the constructor.")));
		_startDateSummary ??= new Bindable<string>(Property(nameof(StartDateSummary), model.StartDateSummary ?? throw new global::System.NullReferenceException("The feed property 'StartDateSummary' is null. Public feeds fields must be initialized in the constructor.")));
		_hasStartDateRepairs ??= new Bindable<bool>(Property(nameof(HasStartDateRepairs), model.HasStartDateRepairs ?? throw new global::System.NullReferenceException("The feed property 'HasStartDateRepairs' is null. Public feeds fields must be initialized in the constructor.")));
		// Only a bool parameter enables this command; null or anything else disables it.
		RepairItemStartDatesAsync = new AsyncCommand(nameof(RepairItemStartDatesAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (bool)reactive_commandParameter; var ct = reactive_ct; await model.RepairItemStartDatesAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		RefreshVisibleCountAsync = new AsyncCommand(nameof(RefreshVisibleCountAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.RefreshVisibleCountAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		SetAllFiltersAsync = new AsyncCommand(nameof(SetAllFiltersAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (bool)reactive_commandParameter; var ct = reactive_ct; await model.SetAllFiltersAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		SetSoleFilterAsync = new AsyncCommand(nameof(SetSoleFilterAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is MatchStatus, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (MatchStatus)reactive_commandParameter; var ct = reactive_ct; await model.SetSoleFilterAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		SetQualityFilterAsync = new AsyncCommand(nameof(SetQualityFilterAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is MatchQualityFilter, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (MatchQualityFilter)reactive_commandParameter; var ct = reactive_ct; await model.SetQualityFilterAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		// A null or non-string parameter disables the command, so SetSearchTextAsync never
		// receives null.
		SetSearchTextAsync = new AsyncCommand(nameof(SetSearchTextAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string && reactive_commandParameter is not null, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (string)reactive_commandParameter; var ct = reactive_ct; await model.SetSearchTextAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		// Only a non-null CleanupRow enables the command.
		ResolveRowAsync = new AsyncCommand(nameof(ResolveRowAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is CleanupRow && reactive_commandParameter is not null, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (CleanupRow)reactive_commandParameter; var ct = reactive_ct; await model.ResolveRowAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		// No cancellation token reaches GetCurrentBulkActionsAsync, so cancelling the command does
		// not stop the model call.
		GetCurrentBulkActionsAsync = new AsyncCommand(nameof(GetCurrentBulkActionsAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetCurrentBulkActionsAsync() } }, Command.DefaultErrorHandler, ctx);
		// Only a non-null BulkActionDef enables the command.
		ResolveBulkAsync = new AsyncCommand(nameof(ResolveBulkAsync), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is BulkActionDef && reactive_commandParameter is not null, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (BulkActionDef)reactive_commandParameter; var ct = reactive_ct; await model.ResolveBulkAsync(parameter, ct); } } }, Command.DefaultErrorHandler, ctx);
		RefreshSliceAsync = new AsyncCommand(nameof(RefreshSliceAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.RefreshSliceAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		// A null parameter fails the is int? test, so this command runs only with an int value.
		// The model method is called synchronously and its result is dropped, so the command
		// completes as soon as it returns.
		ProductStatusName = new AsyncCommand(nameof(ProductStatusName), new[] { new CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int?, Execute = async (reactive_commandParameter, reactive_ct) =>
     { var parameter = (int?)reactive_commandParameter; model.ProductStatusName(parameter); return; } } }, Command.DefaultErrorHandler, ctx);
		ResetAsync = new AsyncCommand(nameof(ResetAsync), new[] { new CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ResetAsync(reactive_ct) } }, Command.DefaultErrorHandler, ctx);
		// The subscription comes last, once every field is set. It happens only when the model
		// implements INotifyPropertyChanged; otherwise model property changes are not forwarded.
		if(model is INotifyPropertyChanged __reactive_model)
		{
			__reactive_model.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
}
