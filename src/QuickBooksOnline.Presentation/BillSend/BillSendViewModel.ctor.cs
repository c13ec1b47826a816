using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Hub;
using Microsoft.Extensions.Logging;

namespace QuickBooksOnline.Presentation.BillSend;

// The container's constructor for the view model (the generated piece in BillSendViewModel.cs is protected and takes the
// model); same shape as InvoiceSendViewModel's and PaymentSendViewModel's.
public partial class BillSendViewModel
{
    public BillSendViewModel(IGaltaroClient client, ILogger<BillSendModel> logger, IAppInstanceContext appInstance, IQboCompanyContext companyContext)
        : this(new BillSendModel(client, logger, appInstance, companyContext))
    {
    }
}
