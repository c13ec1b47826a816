namespace QuickBooksOnline.Presentation.BillSend;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record BillSendModel
{
    internal object? __reactiveBindableViewModel;
}
