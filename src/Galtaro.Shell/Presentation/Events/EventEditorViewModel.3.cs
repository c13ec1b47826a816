using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Presentation.Events;

#pragma warning disable 1591 // we don't want to get warnings about missing xml doc each time we create a bindable viewmodel
[GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Events.EventEditorModel))]
public partial class EventEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private static async ValueTask RemoveParticipant(dynamic model, object reactive_commandParameter, CancellationToken reactive_ct)
    {
        await model.RemoveParticipantAsync((global::Galtaro.Data.Dto.Events.EventEntityDto)reactive_commandParameter, reactive_ct);
    }

    private static async ValueTask Unlock(dynamic model, CancellationToken reactive_ct)
    {
        await model.UnlockAsync(reactive_ct);
    }

    private static async ValueTask SetEvent(dynamic model, object reactive_commandParameter, CancellationToken reactive_ct)
    {
        await model.SetEventAsync((global::Galtaro.Data.Dto.Events.EventInformationDto)reactive_commandParameter, reactive_ct);
    }
}
#pragma warning restore 1591
