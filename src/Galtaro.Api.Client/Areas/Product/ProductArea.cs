/*
 * Wraps the product endpoints as typed calls on top of the tenant area base, which is constructed
 * with the "product" prefix and whose GET, POST and DELETE helpers each method calls with a
 * relative path such as "types" or "merge/preview". Most methods are one-line pass-throughs that
 * put ids into the path and send DTOs as bodies. SearchProductsAsync is the one method that shapes
 * its input, building a query dictionary from only the filters that are set. The only shared state
 * is the static merge timeout, which the merge and undo calls pass.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Api.Client.Areas.Product
{
    /// <summary>
    /// The class holds no instance state of its own, so each call depends only on its arguments and
    /// the client handed to the base.
    /// </summary>
    public class ProductArea : GaltaroTenantAreaBase
    {
        /// <summary>Raised timeout for the merge and undo calls.</summary>
        private static readonly TimeSpan MergeTimeout = TimeSpan.FromMinutes(15);

        public ProductArea(IAuthenticatedWebClient client)
            : base(client, "product")
        {
        }

        /// <summary>
        /// Each filter is sent only when it carries a value. For example, query "pump", categoryId
        /// 0 and useCost true produce the parameters maxResults=50, q=pump and useCost=true.
        /// </summary>
        public async Task<List<ProductSearchResultDto>> SearchProductsAsync(
            string? query,
            int? categoryId = null,
            int? statusId = null,
            int? typeId = null,
            int? tagId = null,
            int? companyId = null,
            int? vendorId = null,
            int maxResults = 50,
            bool useCost = false,
            bool browseAll = false)
        {
            // maxResults is always sent and is not range-checked here, so 0 or a negative value
            // goes to the server unchanged.
            var queryParams = new Dictionary<string, object?>
            {
                ["maxResults"] = maxResults
            };
            // A null, empty or whitespace-only query is left out entirely rather than sent as an
            // empty q.
            if (!string.IsNullOrWhiteSpace(query))
                queryParams["q"] = query;
            // The `is > 0` pattern is false for null, 0 and negative ids, so any of these means
            // "no filter" for that field.
            if (categoryId is > 0)
                queryParams["categoryId"] = categoryId.Value;
            if (statusId is > 0)
                queryParams["statusId"] = statusId.Value;
            if (typeId is > 0)
                queryParams["typeId"] = typeId.Value;
            if (tagId is > 0)
                queryParams["tagId"] = tagId.Value;
            if (companyId is > 0)
                queryParams["companyId"] = companyId.Value;
            if (vendorId is > 0)
                queryParams["vendorId"] = vendorId.Value;
            // The flags are added only when true. A false flag is left out rather than sent as
            // false.
            if (useCost)
                queryParams["useCost"] = true;
            if (browseAll)
                queryParams["browseAll"] = true;

            // Hands the dictionary to the base GET helper together with the "search" path.
            return await GetAsync<List<ProductSearchResultDto>>("search", queryParams);
        }

        public async Task<List<ProductTypeDto>> ListProductTypesAsync()
        {
            return await GetAsync<List<ProductTypeDto>>("types");
        }

        /// <summary>
        /// Create and update post the same DTO to the same path. The caller should use the returned
        /// DTO, because it is the server's copy.
        /// </summary>
        public async Task<ProductTypeDto> UpsertProductTypeAsync(ProductTypeDto dto)
        {
            return await PostAsync<ProductTypeDto>("types", dto);
        }

        /// <summary>
        /// The id is written straight into the path, and nothing is returned to tell whether a row
        /// was actually removed.
        /// </summary>
        public async Task DeleteProductTypeAsync(int id)
        {
            await DeleteAsync($"types/{id}");
        }

        public async Task<List<ProductCategoryDto>> ListProductCategoriesAsync()
        {
            return await GetAsync<List<ProductCategoryDto>>("categories");
        }

        public async Task<ProductCategoryDto> UpsertProductCategoryAsync(ProductCategoryDto dto)
        {
            return await PostAsync<ProductCategoryDto>("categories", dto);
        }

        public async Task DeleteProductCategoryAsync(int id)
        {
            await DeleteAsync($"categories/{id}");
        }

        public async Task<List<ProductStatusDto>> ListProductStatusesAsync()
        {
            return await GetAsync<List<ProductStatusDto>>("statuses");
        }

        public async Task<ProductStatusDto> UpsertProductStatusAsync(ProductStatusDto dto)
        {
            return await PostAsync<ProductStatusDto>("statuses", dto);
        }

        public async Task DeleteProductStatusAsync(int id)
        {
            await DeleteAsync($"statuses/{id}");
        }

        public async Task<List<ProductTagDto>> ListProductTagsAsync()
        {
            return await GetAsync<List<ProductTagDto>>("tags");
        }

        public async Task<List<ProductTagTypeDto>> ListProductTagTypesAsync()
        {
            return await GetAsync<List<ProductTagTypeDto>>("tag-types");
        }

        public async Task<List<VendorDto>> ListVendorsAsync()
        {
            return await GetAsync<List<VendorDto>>("vendors");
        }

        public async Task<ProductTagDto> UpsertProductTagAsync(ProductTagDto dto)
        {
            return await PostAsync<ProductTagDto>("tags", dto);
        }

        public async Task DeleteProductTagAsync(int id)
        {
            await DeleteAsync($"tags/{id}");
        }

        // Maintenance view / editor data

        public Task<ProductMaintenanceDto> GetProductForMaintenanceAsync(int id)
            => this.GetAsync<ProductMaintenanceDto>($"maintenance/{id}");

        /// <summary>
        /// This follows the same upsert pattern as the lookup lists, but for the full maintenance
        /// DTO at the "maintenance" path.
        /// </summary>
        public Task<ProductMaintenanceDto> UpsertProductForMaintenanceAsync(ProductMaintenanceDto dto)
            => this.PostAsync<ProductMaintenanceDto>("maintenance", dto);

        /// <summary>Deletes a product from maintenance (Products screen's Delete).</summary>
        public Task DeleteProductForMaintenanceAsync(int id)
            => DeleteAsync($"maintenance/{id}");

        // Per-user "recently viewed products", server-side

        public Task<List<ProductViewHistoryDto>> GetViewHistoryAsync(int? take = null)
            => this.GetAsync<List<ProductViewHistoryDto>>(
                "view-history", take.HasValue ? new { take } : null);

        /// <summary>
        /// The product id goes only in the path, and no request body is sent. The returned entry is
        /// the server's record of the view.
        /// </summary>
        public Task<ProductViewHistoryDto> RecordViewHistoryAsync(int productId)
            => this.PostAsync<ProductViewHistoryDto>($"view-history/{productId}");

        /// <summary>
        /// No id is given, so the DELETE goes to the whole view-history path rather than to a
        /// single entry.
        /// </summary>
        public Task ClearViewHistoryAsync()
            => this.DeleteAsync("view-history");

        // Price-plan list

        public Task<List<NamedLookupDto>> ListPricePlansAsync()
            => this.GetAsync<List<NamedLookupDto>>("price-plans");

        // Battery products list

        public Task<List<NamedLookupDto>> ListBatteryProductsAsync()
            => this.GetAsync<List<NamedLookupDto>>("battery-products");

        // Battery plan products list

        public Task<List<NamedLookupDto>> ListBatteryPlanProductsAsync()
            => this.GetAsync<List<NamedLookupDto>>("battery-plan-products");

        // Master commission list

        public Task<List<CommissionDto>> ListCommissionsAsync()
            => this.GetAsync<List<CommissionDto>>("commissions");

        // Commission calculation types

        public Task<List<NamedLookupDto>> ListCommissionCalculationTypesAsync()
            => this.GetAsync<List<NamedLookupDto>>("commission-calculation-types");

        // Product Merge. The merge and undo calls use the raised timeout.

        /// <summary>Preview of what a merge would do.</summary>
        public Task<ProductMergePreviewDto> PreviewMergeAsync(ProductMergeRequest request)
            => this.PostAsync<ProductMergePreviewDto>("merge/preview", request);

        /// <summary>Runs the merge; returns the saved merge record.</summary>
        public Task<ProductMergeHistoryDto> MergeAsync(ProductMergeRequest request)
            => this.PostAsync<ProductMergeHistoryDto>("merge", request,
                MergeTimeout);

        /// <summary>All merge records the caller may see.</summary>
        public Task<List<ProductMergeHistoryDto>> ListMergesAsync()
            => this.GetAsync<List<ProductMergeHistoryDto>>("merge");

        /// <summary>Undoes a merge.</summary>
        public Task<ProductMergeUndoResultDto> UndoMergeAsync(int mergeId)
            => this.PostAsync<ProductMergeUndoResultDto>($"merge/{mergeId}/undo", null,
                MergeTimeout);
    }
}
