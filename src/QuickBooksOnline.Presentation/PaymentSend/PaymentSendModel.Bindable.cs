namespace QuickBooksOnline.Presentation.PaymentSend;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record PaymentSendModel
{
    internal object? __reactiveBindableViewModel;
}
