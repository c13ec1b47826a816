#pragma warning disable CS0427
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Uno;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Operators;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsModel))]
	public class ContactTagsViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		private (System.Type type, string name, object value)[] __reactiveModelArgs;

		public ContactTagsViewModel(IGaltaroClient client)
			: this(new global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsModel(client))
		{
			if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.CanRecreateModels))
			{
				__reactiveModelArgs = new (Type type, string name, object value)[]
				{
					(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), @"client", client),
				};
			}
		}

		protected ContactTagsViewModel(global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsModel model)
		{
			var ctx = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, ctx);
			RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			_isBusy ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Boolean>(Property<global::System.Boolean>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			_tags ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>>("Tags", model.Tags ?? throw new NullReferenceException("The feed property 'Tags' is null. Public feeds fields must be initialized in the constructor.")));
			global::Uno.Extensions.Reactive.Commands.CommandConfig[] __reactive_configs;
			LoadAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"LoadAsync", __reactive_configs = new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.LoadAsync(reactive_ct);
					},
				}
			}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			UpsertAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"UpsertAsync", __reactive_configs = new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					CanExecute = reactive_commandParameter =>
					{
						if (reactive_commandParameter is not global::Galtaro.Data.Dto.Entities.ContactTagDto || reactive_commandParameter is null)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var tag = (global::Galtaro.Data.Dto.Entities.ContactTagDto)reactive_commandParameter;
						var ct = reactive_ct;
						await model.UpsertAsync(tag, ct);
					},
				}
			}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			DeleteAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"DeleteAsync", __reactive_configs = new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					CanExecute = reactive_commandParameter =>
					{
						if (reactive_commandParameter is not global::System.Int32)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var tagId = (global::System.Int32)reactive_commandParameter;
						var ct = reactive_ct;
						await model.DeleteAsync(tagId, ct);
					},
				}
			}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			if (model is global::System.ComponentModel.INotifyPropertyChanged __reactive_twowaypropertymodel)
			{
				__reactive_twowaypropertymodel.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		protected override (Type type, string name, object value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			global::System.Object oldModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if (oldModel is { })
			{
				((dynamic)(oldModel)).__reactiveBindableViewModel = null;
				if (oldModel is global::System.ComponentModel.INotifyPropertyChanged __reactive_oldmodel_twowaypropertymodel)
				{
					__reactive_oldmodel_twowaypropertymodel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)(updatedModel)).__reactiveBindableViewModel = this;
			RegisterDisposable((IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
			if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged __reactive_newmodel_twowaypropertymodel)
			{
				__reactive_newmodel_twowaypropertymodel.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			this.RaisePropertyChanged("");
		}

		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
		{
			dynamic model = updatedModel;
			try
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'IsBusy' from the updated model.");
				}
				_isBusy ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Boolean>(Property<global::System.Boolean>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<System.Boolean>)model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception)
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning("Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'Tags' from the updated model.");
				}
				_tags ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>>("Tags", (global::Uno.Extensions.Reactive.IFeed<IReadOnlyList<ContactTagDto>>)model.Tags ?? throw new NullReferenceException("The feed property 'Tags' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception)
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning("Failed to initialize 'Tags' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'LoadAsync' from the updated model.");
				}
				LoadAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"LoadAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						Execute = async (reactive_commandParameter, reactive_ct) =>
						{
							await model.LoadAsync(reactive_ct);
						},
					}
				}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (Exception)
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning("Failed to initialize 'LoadAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'UpsertAsync' from the updated model.");
				}
				UpsertAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"UpsertAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter =>
						{
							if (reactive_commandParameter is not global::Galtaro.Data.Dto.Entities.ContactTagDto || reactive_commandParameter is null)
							{
								return false;
							}
							return true;
						},
						Execute = async (reactive_commandParameter, reactive_ct) =>
						{
							var tag = (global::Galtaro.Data.Dto.Entities.ContactTagDto)reactive_commandParameter;
							var ct = reactive_ct;
							await model.UpsertAsync(tag, ct);
						},
					}
				}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (Exception)
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning("Failed to initialize 'UpsertAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'DeleteAsync' from the updated model.");
				}
				DeleteAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand(@"DeleteAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter =>
						{
							if (reactive_commandParameter is not global::System.Int32)
							{
								return false;
							}
							return true;
						},
						Execute = async (reactive_commandParameter, reactive_ct) =>
						{
							var tagId = (global::System.Int32)reactive_commandParameter;
							var ct = reactive_ct;
							await model.DeleteAsync(tagId, ct);
						},
					}
				}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (Exception)
			{
				if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning("Failed to initialize 'DeleteAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
		}

		void __Reactive_OnModelPropertyChanged(object sender, PropertyChangedEventArgs args)
			=> this.RaisePropertyChanged(args.PropertyName);


		/// <summary>
		/// Gets the model.
		/// </summary>
		public new global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsModel)__reactiveModel;


		private global::Uno.Extensions.Reactive.Bindings.Bindable<System.Boolean> _isBusy { get; set; }
		/// <summary>
		/// Gets the IsBusy bindable property.
		/// </summary>
		public global::System.Boolean IsBusy
		{
			get => this._isBusy.GetValue();
			set => this._isBusy.SetValue(value);
		}

		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>> _tags { get; set; }
		/// <summary>
		/// Gets the Tags bindable property.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto> Tags
		{
			get => this._tags.GetValue();
			set => this._tags.SetValue(value);
		}

		/// <summary>
		/// Gets the LoadAsync command.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand LoadAsync { get; private set; }

		/// <summary>
		/// Gets the UpsertAsync command.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand UpsertAsync { get; private set; }

		/// <summary>
		/// Gets the DeleteAsync command.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand DeleteAsync { get; private set; }
	}
}
