using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Presentation.Events;

[GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(EventEditorModel))]
public partial class EventEditorViewModel
    : BindableViewModelBase
{
    internal EventEditorModel model { get; private set; }

    private async ValueTask LoadEventRoles(CancellationToken reactive_ct)
    {
        await model.LoadEventRolesAsync(reactive_ct);
    }

    private async ValueTask LoadPriorities(CancellationToken reactive_ct)
    {
        await model.LoadPrioritiesAsync(reactive_ct);
    }

    private async ValueTask UpsertParticipant(object reactive_commandParameter, CancellationToken reactive_ct)
    {
        await model.UpsertParticipantAsync((EventEntityDto)reactive_commandParameter, reactive_ct);
    }
}
