using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Common;

namespace Galtaro.Shell.Presentation.Events
{
    public partial class EventEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Holds the model this view model wraps; the Model property casts it to EventEditorModel,
        /// so anything assigned here must be of that type or reading Model throws an
        /// InvalidCastException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected object __reactiveModel;

        /// <summary>
        /// Each Bindable field backs one public property of the same name, and the get and set
        /// accessors only read and write through it, so the property keeps no state of its own.
        /// </summary>
        Bindable<global::Galtaro.Data.Dto.Events.EventInformationDto> _event { get; set; }

        /// <summary>
        /// Kept as a second value beside Event rather than derived from it, so the two can differ
        /// while edits are pending.
        /// </summary>
        Bindable<global::Galtaro.Data.Dto.Events.EventInformationDto> _originalEvent { get; set; }

        /// <summary>
        /// A plain settable flag; nothing in this class compares Event with OriginalEvent to set
        /// it.
        /// </summary>
        Bindable<bool> _isDirty { get; set; }

        Bindable<bool> _isLocked { get; set; }

        Bindable<bool> _isSaving { get; set; }

        Bindable<bool> _isEditingName { get; set; }

        Bindable<string> _errorMessage { get; set; }

        /// <summary>
        /// EventTypeOptions, EventTypeGroups and EventTypes are three separate lists; setting one
        /// does not update the others here.
        /// </summary>
        Bindable<IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeOption>> _eventTypeOptions { get; set; }

        Bindable<IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeGroup>> _eventTypeGroups { get; set; }

        Bindable<IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto>> _eventTypes { get; set; }

        Bindable<IReadOnlyList<global::Galtaro.Data.Dto.Events.EventStatusDto>> _eventStatuses { get; set; }

        Bindable<IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto>> _eventRoles { get; set; }

        Bindable<IReadOnlyList<global::Galtaro.Data.Dto.Events.PriorityDto>> _priorities { get; set; }

        Bindable<bool> _isSendingForSignature { get; set; }

        Bindable<bool> _signatureSendMessageVisible { get; set; }

        Bindable<string> _signatureSendMessage { get; set; }

        Bindable<string> _shareLocationLink { get; set; }

        Bindable<string> _shareLocationStatus { get; set; }

        /// <summary>
        /// Forwards every property change raised by the model under the same name, so a binding on
        /// this view model refreshes when the model changes a value directly; renaming a model
        /// property without renaming the matching property here would leave that binding stale.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Passes the name through unchanged; a null or empty name is handed on as it is.
            base.RaisePropertyChanged(args.PropertyName);
        }

        /// <summary>
        /// Gets the underlying EventEditorModel instance that provides the data for this viewmodel
        /// </summary>
        public global::Galtaro.Shell.Presentation.Events.EventEditorModel Model => (global::Galtaro.Shell.Presentation.Events.EventEditorModel)__reactiveModel;

        /// <summary>
        /// Gets or sets the value for Event
        /// </summary>
        public global::Galtaro.Data.Dto.Events.EventInformationDto Event
        {
            // Reads the current value from the bindable rather than from a field, so a value
            // pushed from the model is what the view sees.
            get => _event.GetValue();
            // Writes go to the bindable, which passes them on, so a value set from the view is not
            // held only in this class.
            set => _event.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for OriginalEvent
        /// </summary>
        public global::Galtaro.Data.Dto.Events.EventInformationDto OriginalEvent
        {
            get => _originalEvent.GetValue();
            set => _originalEvent.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for IsDirty
        /// </summary>
        public bool IsDirty
        {
            get => _isDirty.GetValue();
            set => _isDirty.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for IsLocked
        /// </summary>
        public bool IsLocked
        {
            get => _isLocked.GetValue();
            set => _isLocked.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for IsSaving
        /// </summary>
        public bool IsSaving
        {
            get => _isSaving.GetValue();
            set => _isSaving.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for IsEditingName
        /// </summary>
        public bool IsEditingName
        {
            get => _isEditingName.GetValue();
            set => _isEditingName.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage.GetValue();
            set => _errorMessage.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for EventTypeOptions
        /// </summary>
        public IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeOption> EventTypeOptions
        {
            get => _eventTypeOptions.GetValue();
            set => _eventTypeOptions.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for EventTypeGroups
        /// </summary>
        public IReadOnlyList<global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventTypeGroup> EventTypeGroups
        {
            get => _eventTypeGroups.GetValue();
            set => _eventTypeGroups.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for EventTypes
        /// </summary>
        public IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto> EventTypes
        {
            get => _eventTypes.GetValue();
            set => _eventTypes.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for EventStatuses
        /// </summary>
        public IReadOnlyList<global::Galtaro.Data.Dto.Events.EventStatusDto> EventStatuses
        {
            get => _eventStatuses.GetValue();
            set => _eventStatuses.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for EventRoles
        /// </summary>
        public IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto> EventRoles
        {
            get => _eventRoles.GetValue();
            set => _eventRoles.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for Priorities
        /// </summary>
        public IReadOnlyList<global::Galtaro.Data.Dto.Events.PriorityDto> Priorities
        {
            get => _priorities.GetValue();
            set => _priorities.SetValue(value);
        }

        /// <summary>
        /// The commands are declared with private setters and no initializer; until they are
        /// assigned they are null, so a binding that reads one early gets null.
        /// </summary>
        public IAsyncCommand SetEventAsync { get; private set; }

        /// <summary>
        /// Not exposed as a command: it forwards straight to the model, and the token defaults to
        /// none, so a caller that omits it cannot cancel the call.
        /// </summary>
        public ValueTask SetNewEventForEntityAsync(int entityId, string entityFileAs, CancellationToken ct = default(CancellationToken)) => Model.SetNewEventForEntityAsync(entityId, entityFileAs, ct);

        public IAsyncCommand MarkDirty { get; private set; }

        public IAsyncCommand SaveAsync { get; private set; }

        /// <summary>
        /// Gets or sets the value for IsSendingForSignature
        /// </summary>
        public bool IsSendingForSignature
        {
            get => _isSendingForSignature.GetValue();
            set => _isSendingForSignature.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for SignatureSendMessageVisible
        /// </summary>
        public bool SignatureSendMessageVisible
        {
            get => _signatureSendMessageVisible.GetValue();
            set => _signatureSendMessageVisible.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for SignatureSendMessage
        /// </summary>
        public string SignatureSendMessage
        {
            get => _signatureSendMessage.GetValue();
            set => _signatureSendMessage.SetValue(value);
        }

        /// <summary>
        /// Goes with IsSendingForSignature, SignatureSendMessageVisible and SignatureSendMessage
        /// above, which are separate settable values; this class does not tie them to the command.
        /// </summary>
        public IAsyncCommand SendForSignatureAsync { get; private set; }

        /// <summary>
        /// Gets or sets the value for ShareLocationLink
        /// </summary>
        public string ShareLocationLink
        {
            get => _shareLocationLink.GetValue();
            set => _shareLocationLink.SetValue(value);
        }

        /// <summary>
        /// Gets or sets the value for ShareLocationStatus
        /// </summary>
        public string ShareLocationStatus
        {
            get => _shareLocationStatus.GetValue();
            set => _shareLocationStatus.SetValue(value);
        }

        /// <summary>
        /// Goes with ShareLocationLink and ShareLocationStatus, both plain strings that stay null
        /// until something sets them.
        /// </summary>
        public IAsyncCommand ShareLocationAsync { get; private set; }

        public IAsyncCommand CancelAsync { get; private set; }

        public IAsyncCommand DeleteAsync { get; private set; }

        public IAsyncCommand SetAdornmentsAsync { get; private set; }

        public IAsyncCommand GetAdornmentTemplatesAsync { get; private set; }

        public IAsyncCommand LoadEventRolesAsync { get; private set; }

        public IAsyncCommand LoadPrioritiesAsync { get; private set; }

        public IAsyncCommand UpsertParticipantAsync { get; private set; }

        public IAsyncCommand RemoveParticipantAsync { get; private set; }

        public IAsyncCommand UnlockAsync { get; private set; }
    }
}
