/*
 * Builds two lookup-maintenance descriptors, one for product types and one for product categories.
 * Each descriptor pairs grid columns and edit fields with delegates that call the tenant product
 * API. Each factory resolves the API client once and closes over it, so every load, upsert and
 * delete made through one descriptor uses that same instance. The field accessors, Clone, GetId
 * and UpsertAsync all cast the untyped item to the matching DTO. Handing a descriptor an object of
 * any other type therefore throws InvalidCastException.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

public static class ProductLookupDescriptors
{
    /// <summary>
    /// Queries the service locator again on every read, so each factory copies the result into a
    /// local once rather than reading this property inside its lambdas.
    /// </summary>
    private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

    public static LookupDescriptor ProductTypes()
    {
        // The lambdas below capture this local, which pins the client resolved when the descriptor
        // was built.
        var client = Client;
        return new LookupDescriptor
        {
            Title = "Product Types",
            ItemNoun = "Product Type",
            Columns = new AreaOf<LookupColumn>(
                new LookupColumn { Header = "Name", BindingPath = "Name", MinWidth = 180 },
                new LookupColumn { Header = "Description", BindingPath = "Description", MinWidth = 280 }),
            Fields = new AreaOf<LookupField>(
                new LookupField
                {
                    Label = "Name",
                    Required = true,
                    MaxLength = 100,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductTypeDto)o).Name,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductTypeDto)o).Name = v as string ?? string.Empty,
                },
                new LookupField
                {
                    Label = "Description",
                    Kind = LookupFieldKind.MultilineText,
                    MaxLength = 500,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductTypeDto)o).Description,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductTypeDto)o).Description = v as string,
                }),
            LoadAsync = async () =>
            {
                // Awaits the typed list from the API before converting it.
                var items = await client.GaltaroTenant.Product.ListProductTypesAsync();
                // Casting to object and materialising a List gives the descriptor an untyped list
                // it can handle the same way for every DTO type.
                return items.Cast<object>().ToList();
            },
            UpsertAsync = async o =>
                await client.GaltaroTenant.Product.UpsertProductTypeAsync((Galtaro.Data.Dto.Products.ProductTypeDto)o),
            DeleteAsync = id => client.GaltaroTenant.Product.DeleteProductTypeAsync(id),
            CreateNew = () => new Galtaro.Data.Dto.Products.ProductTypeDto(),
            Clone = o =>
            {
                // The copy is a new DTO, so edits made to it leave the loaded item unchanged until
                // it is saved. Id is carried over so an upsert of the copy targets the same
                // record.
                var src = (Galtaro.Data.Dto.Products.ProductTypeDto)o;
                return new Galtaro.Data.Dto.Products.ProductTypeDto
                {
                    Id = src.Id,
                    Name = src.Name,
                    Description = src.Description,
                };
            },
            GetId = o => ((Galtaro.Data.Dto.Products.ProductTypeDto)o).Id,
        };
    }

    public static LookupDescriptor ProductCategories()
    {
        // Captured for the same reason as in ProductTypes.
        var client = Client;
        return new LookupDescriptor
        {
            Title = "Product Categories",
            ItemNoun = "Product Category",
            Columns = new AreaOf<LookupColumn>(
                new LookupColumn { Header = "Name", BindingPath = "Name", MinWidth = 180 },
                new LookupColumn { Header = "Description", BindingPath = "Description", MinWidth = 240 },
                new LookupColumn { Header = "Sort", BindingPath = "SortOrder", MinWidth = 70 },
                new LookupColumn { Header = "Inactive", BindingPath = "IsInactive", MinWidth = 90, Kind = LookupColumnKind.Bool },
                new LookupColumn { Header = "Distributor", BindingPath = "IsDistributorControlled", MinWidth = 100, Kind = LookupColumnKind.Bool }),
            Fields = new AreaOf<LookupField>(
                new LookupField
                {
                    Label = "Name",
                    Required = true,
                    MaxLength = 100,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).Name,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).Name = v as string,
                },
                new LookupField
                {
                    Label = "Description",
                    Kind = LookupFieldKind.MultilineText,
                    MaxLength = 500,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).Description,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).Description = v as string,
                },
                new LookupField
                {
                    Label = "Sort Order",
                    Kind = LookupFieldKind.Number,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).SortOrder,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).SortOrder = v is int i ? i : 0,
                },
                new LookupField
                {
                    Label = "Inactive",
                    Kind = LookupFieldKind.Toggle,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).IsInactive,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).IsInactive = v is bool b && b,
                },
                new LookupField
                {
                    Label = "Distributor Controlled",
                    Kind = LookupFieldKind.Toggle,
                    GetValue = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).IsDistributorControlled,
                    SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).IsDistributorControlled = v is bool b && b,
                }),
            LoadAsync = async () =>
            {
                var items = await client.GaltaroTenant.Product.ListProductCategoriesAsync();
                // Uses the same boxing into a List of object as the product type loader.
                return items.Cast<object>().ToList();
            },
            UpsertAsync = async o =>
                await client.GaltaroTenant.Product.UpsertProductCategoryAsync((Galtaro.Data.Dto.Products.ProductCategoryDto)o),
            DeleteAsync = id => client.GaltaroTenant.Product.DeleteProductCategoryAsync(id),
            CreateNew = () => new Galtaro.Data.Dto.Products.ProductCategoryDto(),
            Clone = o =>
            {
                // Copies all five editable properties plus Id, so cancelling an edit can discard
                // the copy without touching the listed item.
                var src = (Galtaro.Data.Dto.Products.ProductCategoryDto)o;
                return new Galtaro.Data.Dto.Products.ProductCategoryDto
                {
                    Id = src.Id,
                    Name = src.Name,
                    Description = src.Description,
                    SortOrder = src.SortOrder,
                    IsInactive = src.IsInactive,
                    IsDistributorControlled = src.IsDistributorControlled,
                };
            },
            GetId = o => ((Galtaro.Data.Dto.Products.ProductCategoryDto)o).Id,
        };
    }
}
