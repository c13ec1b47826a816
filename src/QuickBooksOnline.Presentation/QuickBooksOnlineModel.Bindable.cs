namespace QuickBooksOnline.Presentation;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record QuickBooksOnlineModel
{
    internal object? __reactiveBindableViewModel;
}
