/*
 * Connects the feeds and commands of an updated model to this view model so the view can bind to
 * them. The model is read through dynamic, and each member is wired inside its own try block, so a
 * missing or mistyped member logs a warning and the remaining members are still wired. The
 * Bindable fields backed by feeds are built only on a call that finds them null and are then kept.
 * Commands are rebuilt on every successful pass, so after each call they invoke the model given in
 * that call. Each command that takes a parameter checks its type in CanExecute before Execute
 * casts it and forwards it, with the cancellation token, to the model method of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinUI.TableView;
using Galtaro.Data.Dto.PetContainment;

namespace PetContainment.Presentation.EntityBatteryPlans;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(EntityBatteryPlansModel))]
public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

	/// <summary>
	/// Takes the model as object plus a SourceContext. The context is passed unchanged into every
	/// AsyncCommand built here. A failure while wiring any one member is caught inside this method
	/// and does not reach the caller. Being protected and virtual, a derived view model can
	/// override the whole wiring.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// With dynamic, every member access below is resolved at run time. A model that lacks a
		// member, or whose member has an incompatible type, fails only when that member is
		// touched. That failure happens inside the matching try block, not here.
		var model = (dynamic)updatedModel;
		// One try/catch per member keeps failures isolated. For example, if the model has no
		// EntityId, only this block logs its warning; VisiblePlans and the commands further down
		// are still wired.
		try
		{
			// The IsEnabled check skips the Log call entirely when trace logging is off. Because
			// this method runs once per model update, that saves the work on every pass.
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
			}
			// The Bindable is created only while the field is null. On a later call with a
			// different model this block is skipped, so _entityId keeps the feed from the model
			// that first filled it. After a failed attempt the field stays null, so the next call
			// tries again.
			if (_entityId is null)
			{
				// The cast binds tighter than ??, so the dynamic value is cast to IFeed<int>
				// first, then null-checked. A null feed throws NullReferenceException, which is
				// caught just below. The name passed to Property is nameof(EntityId), tying the
				// Bindable to the EntityId property of this view model.
				_entityId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property(nameof(EntityId), (global::Uno.Extensions.Reactive.IFeed<int>)model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			// All exceptions are swallowed here and reported only as a warning, never rethrown.
			// The view model therefore keeps working with this one member left unset or stale.
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'VisiblePlans' from the updated model.");
			}
			// Same once-only rule as EntityId. If model.VisiblePlans is null on the first call and
			// set on the second, the first call logs a warning and the second creates the
			// Bindable.
			if (_visiblePlans is null)
			{
				// The Bindable carries the whole IReadOnlyList<BatteryPlanRow> as a single value,
				// not item by item.
				_visiblePlans = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<BatteryPlanRow>>(this.Property(nameof(VisiblePlans), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<BatteryPlanRow>>)model.VisiblePlans ?? throw new global::System.NullReferenceException("The feed property 'VisiblePlans' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'VisiblePlans' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EditingRow' from the updated model.");
			}
			// Holds a single BatteryPlanRow. It is built once, like the other feeds, and never
			// rebound to a newer model's EditingRow.
			if (_editingRow is null)
			{
				// A null EditingRow feed throws and leaves _editingRow null. That is distinct from
				// the feed itself producing no row.
				_editingRow = new global::Uno.Extensions.Reactive.Bindings.Bindable<BatteryPlanRow>(this.Property(nameof(EditingRow), (global::Uno.Extensions.Reactive.IFeed<BatteryPlanRow>)model.EditingRow ?? throw new global::System.NullReferenceException("The feed property 'EditingRow' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EditingRow' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsShipmentsDirty' from the updated model.");
			}
			// A bool flag wired with the same first-call-only rule. The MarkShipmentsDirtyAsync,
			// SaveShipmentsAsync and CancelShipmentsAsync commands below act on the model without
			// reading this Bindable.
			if (_isShipmentsDirty is null)
			{
				_isShipmentsDirty = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(IsShipmentsDirty), (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsShipmentsDirty ?? throw new global::System.NullReferenceException("The feed property 'IsShipmentsDirty' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsShipmentsDirty' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Filter' from the updated model.");
			}
			// Filter is wired from model.Filter here. SetFilterAsync separately reads model.Filter
			// directly for its parameter, so that command does not depend on this field having
			// been created.
			if (_filter is null)
			{
				_filter = new global::Uno.Extensions.Reactive.Bindings.Bindable<PlanFilter>(this.Property(nameof(Filter), (global::Uno.Extensions.Reactive.IFeed<PlanFilter>)model.Filter ?? throw new global::System.NullReferenceException("The feed property 'Filter' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Filter' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Sort' from the updated model.");
			}
			// Sort follows the same pattern. SetSortAsync also reads model.Sort directly rather
			// than through _sort.
			if (_sort is null)
			{
				_sort = new global::Uno.Extensions.Reactive.Bindings.Bindable<PlanSort>(this.Property(nameof(Sort), (global::Uno.Extensions.Reactive.IFeed<PlanSort>)model.Sort ?? throw new global::System.NullReferenceException("The feed property 'Sort' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Sort' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsSaving' from the updated model.");
			}
			// IsSaving is another bool feed. It is created once and kept across later model
			// updates.
			if (_isSaving is null)
			{
				_isSaving = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(IsSaving), (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsSaving ?? throw new global::System.NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsSaving' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ErrorMessage' from the updated model.");
			}
			// For string?, a null string produced by the feed is a valid value. Only a null feed
			// object takes the throw path and leaves the field unset.
			if (_errorMessage is null)
			{
				_errorMessage = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(this.Property(nameof(ErrorMessage), (global::Uno.Extensions.Reactive.IFeed<string?>)model.ErrorMessage ?? throw new global::System.NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ErrorMessage' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsNarrow' from the updated model.");
			}
			// IsNarrow is the feed-backed flag; SetIsNarrowAsync, right below, is the command that
			// forwards a bool to the model. Only the flag keeps the first model's feed.
			if (_isNarrow is null)
			{
				_isNarrow = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(IsNarrow), (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsNarrow ?? throw new global::System.NullReferenceException("The feed property 'IsNarrow' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsNarrow' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetIsNarrowAsync' from the updated model.");
			}
			// Unlike the Bindable fields, commands are assigned with no null check. Each call
			// replaces the previous AsyncCommand, so the view gets a new instance bound to the
			// current model.
			SetIsNarrowAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SetIsNarrowAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The CanExecute lambda is static and only tests the type. A boxed true or
					// false passes; null or the string "True" fails, so Execute never reaches the
					// unboxing cast with a wrong type. Execute captures this call's model and
					// awaits its SetIsNarrowAsync, passing the command's cancellation token.
					CanExecute = static reactive_commandParameter => reactive_commandParameter is bool,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SetIsNarrowAsync((bool)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetIsNarrowAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Pets' from the updated model.");
			}
			// The lookup lists from here through SendMethods all use the once-only Bindable
			// pattern. Each one fails or succeeds on its own.
			if (_pets is null)
			{
				// Pets is a list of PetListItemDto. If model.Pets is not an IFeed of exactly that
				// list type, the dynamic cast fails and only this member is skipped.
				_pets = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>>(this.Property(nameof(Pets), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>>)model.Pets ?? throw new global::System.NullReferenceException("The feed property 'Pets' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Pets' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RenewMethods' from the updated model.");
			}
			// RenewMethods holds RenewMethodDto items, wired like Pets.
			if (_renewMethods is null)
			{
				_renewMethods = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.RenewMethodDto>>(this.Property(nameof(RenewMethods), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.RenewMethodDto>>)model.RenewMethods ?? throw new global::System.NullReferenceException("The feed property 'RenewMethods' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RenewMethods' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DeliveryMethods' from the updated model.");
			}
			// DeliveryMethods holds DeliveryMethodDto items, wired like Pets.
			if (_deliveryMethods is null)
			{
				_deliveryMethods = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.DeliveryMethodDto>>(this.Property(nameof(DeliveryMethods), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.DeliveryMethodDto>>)model.DeliveryMethods ?? throw new global::System.NullReferenceException("The feed property 'DeliveryMethods' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DeliveryMethods' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ProductBatteryPlans' from the updated model.");
			}
			// ProductBatteryPlans holds ProductBatteryPlanDto items. Its Bindable is kept for the
			// view model's lifetime once created.
			if (_productBatteryPlans is null)
			{
				_productBatteryPlans = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryPlanDto>>(this.Property(nameof(ProductBatteryPlans), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryPlanDto>>)model.ProductBatteryPlans ?? throw new global::System.NullReferenceException("The feed property 'ProductBatteryPlans' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ProductBatteryPlans' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ProductBatteries' from the updated model.");
			}
			// ProductBatteries holds ProductBatteryDto items, wired the same way.
			if (_productBatteries is null)
			{
				_productBatteries = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryDto>>(this.Property(nameof(ProductBatteries), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryDto>>)model.ProductBatteries ?? throw new global::System.NullReferenceException("The feed property 'ProductBatteries' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ProductBatteries' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SendMethods' from the updated model.");
			}
			// SendMethods holds SendMethodDto items and is the last list wired here.
			if (_sendMethods is null)
			{
				_sendMethods = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.SendMethodDto>>(this.Property(nameof(SendMethods), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.SendMethodDto>>)model.SendMethods ?? throw new global::System.NullReferenceException("The feed property 'SendMethods' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SendMethods' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LoadPlansAsync' from the updated model.");
			}
			// LoadPlansAsync has two configs. The first takes its int from the EntityId feed; the
			// second takes whatever parameter the invoker passes. Both end in the same model call.
			LoadPlansAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(LoadPlansAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The parameter lambda reads model.EntityId directly and gets its source
					// within the supplied context. It does not go through _entityId, so a failure
					// to build that Bindable does not change where this value comes from.
					Parameter = reactive_ctx => ((global::Uno.Extensions.Reactive.IFeed<int>)model.EntityId).GetSource(reactive_ctx),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
					CanExecute = static reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadPlansAsync((int)reactive_commandParameter!, reactive_ct),
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The second config has no Parameter source. It works only from a parameter
					// handed to the command, checked with the same int test.
					CanExecute = static reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadPlansAsync((int)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LoadPlansAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RefreshAsync' from the updated model.");
			}
			// RefreshAsync has no CanExecute, so this config imposes no check on the parameter.
			// The parameter is ignored and only the cancellation token reaches the model.
			RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(RefreshAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The lambda captures model from this call. An instance built on an earlier
					// call keeps calling the earlier model, but that instance has already been
					// replaced in the RefreshAsync property.
					Execute = async (reactive_commandParameter, reactive_ct) => await model.RefreshAsync(reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetFilterAsync' from the updated model.");
			}
			// SetFilterAsync mirrors LoadPlansAsync. One config draws a PlanFilter from the Filter
			// feed; the other accepts one from the invoker.
			SetFilterAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SetFilterAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The filter is read from model.Filter in the given context, not through the
					// _filter Bindable.
					Parameter = reactive_ctx => ((global::Uno.Extensions.Reactive.IFeed<PlanFilter>)model.Filter).GetSource(reactive_ctx),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
					CanExecute = static reactive_commandParameter => reactive_commandParameter is PlanFilter,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SetFilterAsync((PlanFilter)reactive_commandParameter!, reactive_ct),
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// This config handles a PlanFilter passed in directly, for example from a
					// control's command parameter.
					CanExecute = static reactive_commandParameter => reactive_commandParameter is PlanFilter,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SetFilterAsync((PlanFilter)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetFilterAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetSortAsync' from the updated model.");
			}
			// SetSortAsync uses the same two-config shape, with PlanSort in place of PlanFilter.
			SetSortAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SetSortAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The PlanSort source comes from model.Sort within the supplied context.
					Parameter = reactive_ctx => ((global::Uno.Extensions.Reactive.IFeed<PlanSort>)model.Sort).GetSource(reactive_ctx),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
					CanExecute = static reactive_commandParameter => reactive_commandParameter is PlanSort,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SetSortAsync((PlanSort)reactive_commandParameter!, reactive_ct),
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The second config forwards a PlanSort given by the invoker.
					CanExecute = static reactive_commandParameter => reactive_commandParameter is PlanSort,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SetSortAsync((PlanSort)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetSortAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectAsync' from the updated model.");
			}
			// The row-based commands from here on take a single BatteryPlanRow. A null parameter
			// fails the type test, so the model methods are only called with a row.
			SelectAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SelectAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The is BatteryPlanRow test already rejects null, so the condition holds
					// exactly when the parameter is a row.
					CanExecute = static reactive_commandParameter => reactive_commandParameter is BatteryPlanRow 
		&& (BatteryPlanRow?)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SelectAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'BeginEditAsync' from the updated model.");
			}
			// BeginEditAsync requires a row in the same way. The row is passed unchanged to the
			// model's BeginEditAsync.
			BeginEditAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(BeginEditAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = static reactive_commandParameter => reactive_commandParameter is BatteryPlanRow 
		&& (BatteryPlanRow?)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.BeginEditAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'BeginEditAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CancelEditAsync' from the updated model.");
			}
			// CancelEditAsync likewise needs a BatteryPlanRow and forwards it with the token.
			CancelEditAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(CancelEditAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = static reactive_commandParameter => reactive_commandParameter is BatteryPlanRow 
		&& (BatteryPlanRow?)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.CancelEditAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CancelEditAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CreateRenewalLinkAsync' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CreateRenewalLinkAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveHeaderAsync' from the updated model.");
			}
			// SaveHeaderAsync follows the same row-parameter pattern. Any exception raised while
			// it runs goes to the DefaultErrorHandler given at construction.
			SaveHeaderAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SaveHeaderAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = static reactive_commandParameter => reactive_commandParameter is BatteryPlanRow 
		&& (BatteryPlanRow?)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveHeaderAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveHeaderAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ShiftShipmentAsync' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ShiftShipmentAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetShipmentDateAsync' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetShipmentDateAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'MarkShipmentsDirtyAsync' from the updated model.");
			}
			// MarkShipmentsDirtyAsync, SaveShipmentsAsync and CancelShipmentsAsync take no
			// parameter and have no CanExecute. Whatever the view passes is ignored.
			MarkShipmentsDirtyAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(MarkShipmentsDirtyAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// Only the cancellation token is forwarded. The await completes when the
					// model's MarkShipmentsDirtyAsync completes.
					Execute = async (reactive_commandParameter, reactive_ct) => await model.MarkShipmentsDirtyAsync(reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'MarkShipmentsDirtyAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveShipmentsAsync' from the updated model.");
			}
			// SaveShipmentsAsync is rebuilt on every call like the other commands, so it saves
			// through the current model.
			SaveShipmentsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SaveShipmentsAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The model's SaveShipmentsAsync receives just the token.
					Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveShipmentsAsync(reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveShipmentsAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CancelShipmentsAsync' from the updated model.");
			}
			// CancelShipmentsAsync is parameterless as well and forwards only the token.
			CancelShipmentsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(CancelShipmentsAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					Execute = async (reactive_commandParameter, reactive_ct) => await model.CancelShipmentsAsync(reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CancelShipmentsAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DeleteRowAsync' from the updated model.");
			}
			// DeleteRowAsync needs a BatteryPlanRow; null or any other type leaves it unable to
			// execute.
			DeleteRowAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(DeleteRowAsync),
				new[]
				{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = static reactive_commandParameter => reactive_commandParameter is BatteryPlanRow 
		&& (BatteryPlanRow?)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.DeleteRowAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
				}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception)
		{
			if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DeleteRowAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}
}
