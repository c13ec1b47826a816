namespace QuickBooksOnline.Presentation.StatusPanel;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record StatusPanelModel
{
    internal object? __reactiveBindableViewModel;
}
