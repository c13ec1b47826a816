namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record InvoiceSendModel
{
    internal object? __reactiveBindableViewModel;
}
