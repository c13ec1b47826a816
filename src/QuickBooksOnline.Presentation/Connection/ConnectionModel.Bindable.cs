namespace QuickBooksOnline.Presentation.Connection;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record ConnectionModel
{
    internal object? __reactiveBindableViewModel;
}
