/*
 * Wraps the consumer-action routes through the shared client: payments and card-fee quotes,
 * battery plan renewal with shipping, SMS and AI credit purchases, contact opt-in, cards on file,
 * and location tracking. Several actions pair a GET, which loads a page model from a small query
 * object, with a POST to the same route name that submits the filled request.
 */
#nullable enable
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ConsumerAction.Models;
using Galtaro.Data.Dto.ConsumerActions;
using Galtaro.Data.Dto.ConsumerActions.Actions;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Location;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Areas.ConsumerAction
{
    public class ConsumerActionArea : GaltaroTenantAreaBase
    {
        public ConsumerActionArea(IAuthenticatedWebClient client)
            : base(client, "consumeraction")
        {
        }

        /// <summary>
        /// Submits a payment to "pay". The GET on that route, in GetPaymentConsumerActionDataAsync,
        /// loads the page model instead.
        /// </summary>
        public async Task<PaymentProcessResultDto> PostPaymentAsync(PaymentProcessRequestDto request)
            => await PostAsync<PaymentProcessResultDto>("pay", request);

        /// <summary>
        /// Uses POST with the request DTO as the body, although the call only returns a quote.
        /// </summary>
        public async Task<CreditCardFeeQuoteDto> GetCardFeeAsync(CreditCardFeeQuoteRequestDto request)
            => await PostAsync<CreditCardFeeQuoteDto>("cardfee", request);

        public async Task<PayModelDto> GetPaymentConsumerActionDataAsync(int companyId, int entityId, int? orderId)
        {
            // OrderId is copied as given, so it stays null when the caller has no order.
            var actionSource = new PayActionDto()
            {
                CompanyId = companyId,
                EntityId = entityId,
                OrderId = orderId,
            };

            // The action DTO fills GetAsync's second argument, the same slot that other methods
            // fill with anonymous objects.
            return await GetAsync<PayModelDto>("pay", actionSource);
        }

        public async Task<RenewBatteryPlanModelDto> GetRenewBatteryPlanConsumerActionDataAsync(int entityId)
        {
            var actionSource = new RenewBatteryPlanActionDto()
            {
                EntityId = entityId,
            };

            return await GetAsync<RenewBatteryPlanModelDto>("renewbatteryplan", actionSource);
        }

        /// <summary>
        /// Posts every plan in one call and gets back a single decimal, one amount for the whole
        /// list and not one per plan.
        /// </summary>
        public async Task<decimal> GetCalculatedShippingAsync(IReadOnlyList<ShippingCalculationRequest> plans)
            => await PostAsync<decimal>("renewbatteryplan/shipping", plans);

        /// <summary>
        /// Posts the client request, calculates payment and renews the battery plan. This method should be called after filling out the entire RenewBatteryPlanPostRequestDto.
        /// </summary>
        public async Task<RenewBatteryPlanPostResultDto> PostRenewBatteryPlan(RenewBatteryPlanPostRequestDto request)
            => await PostAsync<RenewBatteryPlanPostResultDto>("renewbatteryplan", request);

        /// <summary>
        /// Both ids are nullable and are copied into the action DTO unchanged, nulls included.
        /// </summary>
        public async Task<OptInModelDto> GetOptInConsumerActionDataAsync(int? entityId, int? entityContactId)
        {
            var actionSource = new OptInActionDto()
            {
                EntityId = entityId,
                EntityContactId = entityContactId,
            };

            return await GetAsync<OptInModelDto>("optin", actionSource);
        }

        public async Task<int> UpdateOptInConsumerActionAsync(OptInUpdateRequestDto request)
            => await PostAsync<int>("optin", request);

        /// <summary>
        /// The anonymous object has the properties tenantId and entityId, named after the
        /// parameters.
        /// </summary>
        public Task<BuySmsCreditsModelDto> GetBuySmsCreditsConsumerActionDataAsync(int tenantId, int entityId)
            => GetAsync<BuySmsCreditsModelDto>(
                "smscredits",
                new { tenantId, entityId });

        public Task<BuySmsCreditsPostResultDto> PostBuySmsCreditsAsync(
            BuySmsCreditsPostRequestDto request)
            => PostAsync<BuySmsCreditsPostResultDto>("smscredits", request);

        public Task<BuyAiCreditsModelDto> GetBuyAiCreditsConsumerActionDataAsync(int tenantId, int entityId)
            => GetAsync<BuyAiCreditsModelDto>(
                "aicredits",
                new { tenantId, entityId });

        public Task<BuyAiCreditsPostResultDto> PostBuyAiCreditsAsync(
            BuyAiCreditsPostRequestDto request)
            => PostAsync<BuyAiCreditsPostResultDto>("aicredits", request);

        public Task<ManageAccountsOnFileModelDto> GetManageAccountsAsync(int entityId)
            => GetAsync<ManageAccountsOnFileModelDto>(
                "manageaccounts",
                new { entityId });

        /// <summary>
        /// Each card-on-file change posts to its own subroute under "manageaccounts". Each returns
        /// the same model type as GetManageAccountsAsync.
        /// </summary>
        public Task<ManageAccountsOnFileModelDto> AddCardOnFileAsync(
            ManageAccountsAddCardRequestDto request)
            => PostAsync<ManageAccountsOnFileModelDto>("manageaccounts/add", request);

        public Task<ManageAccountsOnFileModelDto> UpdateCardOnFileAsync(
            ManageAccountsUpdateCardRequestDto request)
            => PostAsync<ManageAccountsOnFileModelDto>("manageaccounts/update", request);

        /// <summary>
        /// Setting the default and removing an account share one request type, so only the route
        /// separates the two actions.
        /// </summary>
        public Task<ManageAccountsOnFileModelDto> SetDefaultAccountOnFileAsync(
            ManageAccountsAccountRequestDto request)
            => PostAsync<ManageAccountsOnFileModelDto>("manageaccounts/setdefault", request);

        public Task<ManageAccountsOnFileModelDto> RemoveAccountOnFileAsync(
            ManageAccountsAccountRequestDto request)
            => PostAsync<ManageAccountsOnFileModelDto>("manageaccounts/remove", request);

        /// <summary>
        /// Gets data needed to render the track location page. Pass the tokenized code; the
        /// signature is sent only when one is given.
        /// </summary>
        public Task<UserLocationDto> GetTrackLocationDataAsync(string token, string? signature = null)
        {
            // IsNullOrEmpty treats "" like null, so an empty signature is dropped and not sent as
            // an empty value.
            if (!string.IsNullOrEmpty(signature))
            {
                return GetAsync<UserLocationDto>(
                    "tracklocation",
                    new { token, signature });
            }

            // Without a signature the object has no signature property at all, not one that is set
            // to null.
            return GetAsync<UserLocationDto>(
                "tracklocation",
                new { token });
        }
    }
}
