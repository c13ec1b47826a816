namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record CleanupModel
{
    internal object? __reactiveBindableViewModel;
}
