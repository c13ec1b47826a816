using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Uno;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.UI;
using Uno.UI.Lottie;



namespace Galtaro.Shell.Presentation.Events;


#pragma warning disable 114 // The member 'XXX' hides an inherited member. Use the new keyword if hiding was intended.

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EventEditorModel))]
public partial class EventEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	private global::System.ValueTuple<global::System.Type, string, object?>[]? __reactiveModelArgs;
	public EventEditorViewModel(

		global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
		global::Galtaro.Shell.Services.Caching.ICacheService cache,
		global::Galtaro.Shell.Services.Permissions.IPermissionService permissions,
		global::Galtaro.Shell.Services.ICurrentEntityService currentEntity) : this(new global::Galtaro.Shell.Presentation.Events.EventEditorModel(
			client,
			cache,
			permissions,
			currentEntity))
	{
		if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ReloadUsingPatch))
		{
			__reactiveModelArgs = new[]
			{
				 (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object?)client),
				 (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", (object?)cache),
				 (typeof(global::Galtaro.Shell.Services.Permissions.IPermissionService), "permissions", (object?)permissions),
				 (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "currentEntity", (object?)currentEntity)
			};
		}
	}
	protected EventEditorViewModel(global::Galtaro.Shell.Presentation.Events.EventEditorModel model)
	{
		var context__reactive_sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);

		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, context__reactive_sourceContext);

		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		if (_event is null)
		{
			_event = new(this.Property<global::Galtaro.Data.Dto.Events.EventInformationDto>("Event", model.Event ?? throw new System.NullReferenceException("The feed property 'Event' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (_originalEvent is null)
		{
			_originalEvent = new(this.Property<global::Galtaro.Data.Dto.Events.EventInformationDto>("OriginalEvent", model.OriginalEvent ?? throw new System.NullReferenceException("The feed property 'OriginalEvent' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isDirty is null)
		{
			_isDirty = new(this.Property<bool>("IsDirty", model.IsDirty ?? throw new System.NullReferenceException("The feed property 'IsDirty' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isLocked is null)
		{
			_isLocked = new(this.Property<bool>("IsLocked", model.IsLocked ?? throw new System.NullReferenceException("The feed property 'IsLocked' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isSaving is null)
		{
			_isSaving = new(this.Property<bool>("IsSaving", model.IsSaving ?? throw new System.NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isEditingName is null)
		{
			_isEditingName = new(this.Property<bool>("IsEditingName", model.IsEditingName ?? throw new System.NullReferenceException("The feed property 'IsEditingName' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_errorMessage is null)
		{
			_errorMessage = new(this.Property<string>("ErrorMessage", model.ErrorMessage ?? throw new System.NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_eventTypeOptions is null)
		{
			_eventTypeOptions = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeOption>>("EventTypeOptions", model.EventTypeOptions ?? throw new System.NullReferenceException("The feed property 'EventTypeOptions' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_eventTypeGroups is null)
		{
			_eventTypeGroups = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeGroup>>("EventTypeGroups", model.EventTypeGroups ?? throw new System.NullReferenceException("The feed property 'EventTypeGroups' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_eventTypes is null)
		{
			_eventTypes = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto>>("EventTypes", model.EventTypes ?? throw new System.NullReferenceException("The feed property 'EventTypes' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_eventStatuses is null)
		{
			_eventStatuses = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventStatusDto>>("EventStatuses", model.EventStatuses ?? throw new System.NullReferenceException("The feed property 'EventStatuses' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_eventRoles is null)
		{
			_eventRoles = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto>>("EventRoles", model.EventRoles ?? throw new System.NullReferenceException("The feed property 'EventRoles' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_priorities is null)
		{
			_priorities = new(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.PriorityDto>>("Priorities", model.Priorities ?? throw new System.NullReferenceException("The feed property 'Priorities' is null. Public feeds fields must be initialized in the constructor.")));
		}
		SetEventAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetEventAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Events.EventInformationDto,
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var eventInformation = (global::Galtaro.Data.Dto.Events.EventInformationDto)reactive_commandParameter;
					var ct = reactive_ct;
					await model.SetEventAsync(eventInformation, ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		MarkDirty = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("MarkDirty", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.MarkDirty(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.SaveAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		if (_isSendingForSignature is null)
		{
			_isSendingForSignature = new(this.Property<bool>("IsSendingForSignature", model.IsSendingForSignature ?? throw new System.NullReferenceException("The feed property 'IsSendingForSignature' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_signatureSendMessageVisible is null)
		{
			_signatureSendMessageVisible = new(this.Property<bool>("SignatureSendMessageVisible", model.SignatureSendMessageVisible ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessageVisible' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_signatureSendMessage is null)
		{
			_signatureSendMessage = new(this.Property<string>("SignatureSendMessage", model.SignatureSendMessage ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		SendForSignatureAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SendForSignatureAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.SendForSignatureAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		if (_shareLocationLink is null)
		{
			_shareLocationLink = new(this.Property<string>("ShareLocationLink", model.ShareLocationLink ?? throw new System.NullReferenceException("The feed property 'ShareLocationLink' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_shareLocationStatus is null)
		{
			_shareLocationStatus = new(this.Property<string>("ShareLocationStatus", model.ShareLocationStatus ?? throw new System.NullReferenceException("The feed property 'ShareLocationStatus' is null. Public feeds fields must be initialized in the constructor.")));
		}
		ShareLocationAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ShareLocationAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.ShareLocationAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		CancelAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CancelAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.CancelAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.DeleteAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		SetAdornmentsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetAdornmentsAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto> && (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>)reactive_commandParameter is not null,
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var adornments = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>)reactive_commandParameter;
					var ct = reactive_ct;
					await model.SetAdornmentsAsync(adornments, ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		GetAdornmentTemplatesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetAdornmentTemplatesAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					await model.GetAdornmentTemplatesAsync();
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		LoadEventRolesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadEventRolesAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.LoadEventRolesAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		LoadPrioritiesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadPrioritiesAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.LoadPrioritiesAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		UpsertParticipantAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertParticipantAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Events.EventEntityDto && (global::Galtaro.Data.Dto.Events.EventEntityDto)reactive_commandParameter is not null,
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var e = (global::Galtaro.Data.Dto.Events.EventEntityDto)reactive_commandParameter;
					var ct = reactive_ct;
					await model.UpsertParticipantAsync(e, ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		RemoveParticipantAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RemoveParticipantAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Events.EventEntityDto && (global::Galtaro.Data.Dto.Events.EventEntityDto)reactive_commandParameter is not null,
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var e = (global::Galtaro.Data.Dto.Events.EventEntityDto)reactive_commandParameter;
					var ct = reactive_ct;
					await model.RemoveParticipantAsync(e, ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		UnlockAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UnlockAsync", new[]
		{
			new Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					var ct = reactive_ct;
					await model.UnlockAsync(ct);
				}
			},
		}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, context__reactive_sourceContext);

		if ((model as INotifyPropertyChanged) is { } __reactiveModelPropertyChanged)
		{
			__reactiveModelPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
	protected override global::System.ValueTuple<global::System.Type, string, object?>[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			if ((oldModel as INotifyPropertyChanged) is { } __reactiveModelPropertyChanged)
			{
				__reactiveModelPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		RegisterDisposable(updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);

		if ((updatedModel as INotifyPropertyChanged) is { } __reactiveUpdatedModelPropertyChanged)
		{
			__reactiveUpdatedModelPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		RaisePropertyChanged("");
	}
}
