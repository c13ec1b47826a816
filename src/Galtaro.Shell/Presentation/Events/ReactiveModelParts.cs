// The parts of the event editor model that the MVUX generator would have emitted: the back reference
// its view model sets, and the disposal of the model's source context; and the view model's helper
// that the editor's adornment button calls.
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Events
{
    partial record EventEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }

    public partial class EventEditorViewModel
    {
        /// <summary>The adornment templates the adornment editor offers.</summary>
        public Task<IReadOnlyList<AdornmentTemplateDto>> LoadAdornmentTemplates() => Model.GetAdornmentTemplatesAsync();
    }
}

namespace Galtaro.Shell.Presentation.Events
{
    // The save / reload / unlock operations the editor's action bars call (EventEditorControl.xaml.cs).
    public partial class EventEditorViewModel
    {
        /// <summary>The last save started by SaveCommand: faulted when the save failed.</summary>
        public System.Threading.Tasks.Task SaveOperation { get; private set; } = System.Threading.Tasks.Task.CompletedTask;

        public EditorOperation SaveCommand => new(async () =>
        {
            SaveOperation = SaveCheckedAsync();
            try { await SaveOperation; } catch { /* the failure stays in SaveOperation and ErrorMessage */ }
        });

        /// <summary>Drops the unsaved edits: the event as loaded.</summary>
        public EditorOperation LoadCommand => new(async () => await Model.CancelAsync());

        /// <summary>Unlocks a locked event (there is no locking from the editor).</summary>
        public async System.Threading.Tasks.Task ToggleLockAsync()
        {
            if (await Model.IsLocked) await Model.UnlockAsync();
        }

        private async System.Threading.Tasks.Task SaveCheckedAsync()
        {
            await Model.SaveAsync();
            var error = await Model.ErrorMessage;
            if (!string.IsNullOrEmpty(error)) throw new System.InvalidOperationException(error);
        }

        // Hot reload only; the stand-in never replaces a view model's model (see BindableViewModelBase).
        private void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
        {
        }
    }

    /// <summary>An operation a button runs: <see cref="ExecuteAsync"/> awaits it.</summary>
    public sealed class EditorOperation(System.Func<System.Threading.Tasks.Task> run)
    {
        public System.Threading.Tasks.Task ExecuteAsync(object? parameter) => run();
    }
}
