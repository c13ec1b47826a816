/*
 * Holds the product tag list and tag type list for a maintenance screen as reactive states filled
 * from the tenant product API. LoadAsync fetches both lists. UpsertAsync and DeleteAsync call the
 * server first, then patch the cached tag list instead of reloading it. TagTypeNameAsync looks up
 * a type id in the loaded types, so it needs LoadAsync to have run first. ProductTagRowVm pairs a
 * tag DTO with its type name.
 */
using Galtaro.Api.Client;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;

// Row wrapper: exposes the full ProductTagDto plus the resolved type name.
// Keeps XAML bindings simple (tag.Tag.Name etc.) while retaining the raw DTO
// for the dialog to clone for edits.
public sealed class ProductTagRowVm
{
	public ProductTagRowVm(ProductTagDto tag, string tagTypeName)
	{
		this.Tag = tag;
		this.TagTypeName = tagTypeName;
	}

	public ProductTagDto Tag { get; }
	public string TagTypeName { get; }

	public int Id => this.Tag.Id;
	public string Name => this.Tag.Name;
	public int? BackgroundColor => this.Tag.BackgroundColor;
	public int? BorderColor => this.Tag.BorderColor;
	public int? TextColor => this.Tag.TextColor;
}

public partial record ProductTagsModel
{
	private readonly IGaltaroClient _client;
	private readonly IState<IReadOnlyList<ProductTagDto>> _tags;
	private readonly IState<IReadOnlyList<ProductTagTypeDto>> _tagTypes;

	public ProductTagsModel(IGaltaroClient client)
	{
		_client = client;
		// Both states start empty, so Tags and TagTypes have no value until LoadAsync runs.
		_tags = State<IReadOnlyList<ProductTagDto>>.Empty(this);
		_tagTypes = State<IReadOnlyList<ProductTagTypeDto>>.Empty(this);
	}

	public IState<bool> IsBusy => State.Value(this, () => true);

	public IFeed<IReadOnlyList<ProductTagDto>> Tags => _tags;
	public IFeed<IReadOnlyList<ProductTagTypeDto>> TagTypes => _tagTypes;

	public async ValueTask LoadAsync(CancellationToken ct = default)
	{
		await this.IsBusy.SetAsync(true, ct);
		try
		{
			// Both fetches finish before either state is updated, so a failure in either call
			// leaves the previous lists as they were.
			var tags = await _client.GaltaroTenant.Product.ListProductTagsAsync();
			var types = await _client.GaltaroTenant.Product.ListProductTagTypesAsync();
			await _tags.UpdateAsync(_ => tags, ct);
			await _tagTypes.UpdateAsync(_ => types, ct);
		}
		finally
		{
			// Passes CancellationToken.None so the busy flag is still cleared after ct is
			// cancelled.
			await this.IsBusy.SetAsync(false, CancellationToken.None);
		}
	}

	public async ValueTask<string?> TagTypeNameAsync(int? tagTypeId)
	{
		// Returns null for a null id, for unloaded types, or when no type has that id.
		if (tagTypeId is null) return null;
		var types = await _tagTypes;
		return types?.FirstOrDefault(t => t.Id == tagTypeId)?.Name;
	}

	public async ValueTask UpsertAsync(ProductTagDto tag, CancellationToken ct = default)
	{
		await this.IsBusy.SetAsync(true);
		try
		{
			// The server's returned DTO goes into the list, so values the server assigns, such as
			// a new Id, are kept.
			var updated = await _client.GaltaroTenant.Product.UpsertProductTagAsync(tag)
				?? throw new InvalidOperationException("UpsertProductTagAsync returned null — refusing to update local list with unsaved input.");

			var list = await _tags;
			var mutable = list?.ToList() ?? [];
			// Updating id 7 in [3,7,9] replaces it in place and keeps the order, while an unseen
			// id is appended.
			var idx = mutable.FindIndex(t => t.Id == updated.Id);
			if (idx >= 0)
				mutable[idx] = updated;
			else
				mutable.Add(updated);

			await _tags.UpdateAsync(_ => mutable.AsReadOnly());
		}
		finally
		{
			await this.IsBusy.SetAsync(false);
		}
	}

	public async ValueTask DeleteAsync(int id, CancellationToken ct = default)
	{
		// The local list changes only after the server call returns, and an id that is not in the
		// list leaves it unchanged.
		await _client.GaltaroTenant.Product.DeleteProductTagAsync(id);

		var list = await _tags;
		var mutable = list?.ToList() ?? [];
		var idx = mutable.FindIndex(t => t.Id == id);
		if (idx >= 0) mutable.RemoveAt(idx);

		await _tags.UpdateAsync(_ => mutable.AsReadOnly());
	}
}
