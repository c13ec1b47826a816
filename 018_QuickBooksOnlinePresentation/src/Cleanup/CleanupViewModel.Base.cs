using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.Cleanup;

public partial class CleanupViewModel : BindableViewModelBase
{
}
