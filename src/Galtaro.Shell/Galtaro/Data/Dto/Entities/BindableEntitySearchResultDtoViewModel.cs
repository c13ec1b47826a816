/*
 * Wraps an EntitySearchResultDto record as an observable view model and exposes each of its four
 * members as its own bindable property. The constructor builds one child Bindable per member. Each
 * child gets a reader that pulls that member from the current record and a writer that returns a
 * new record through a `with` copy, so an edit to one member replaces the whole value. When the
 * record is null, reads fall back to 0 or null and writes start from an all-default record.
 */
#nullable enable

using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Partial model of <see cref="EntitySearchResultDto"/> as an observable view model
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto))]
public sealed class BindableEntitySearchResultDtoViewModel : global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>
{
	#region Id
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _id;
	#endregion

	#region FileAs
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fileAs;
	#endregion

	#region Name
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;
	#endregion

	#region Matches
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string[]> _matches;
	#endregion

	public BindableEntitySearchResultDtoViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto> property) : base(property, true)
	{
		#region Id
		// Example: with no record yet, setting Id to 5 produces CreateDefault() with Id = 5, and
		// the other members stay at their defaults.
		_id = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(Id), entitySearchResultDto => entitySearchResultDto?.Id ?? 0, (entitySearchResultDto, id) => (entitySearchResultDto ?? CreateDefault()) with { Id = id }));
		#endregion

		#region FileAs
		_fileAs = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(FileAs), entitySearchResultDto => entitySearchResultDto?.FileAs ?? null, (entitySearchResultDto, fileAs) => (entitySearchResultDto ?? CreateDefault()) with { FileAs = fileAs }));
		#endregion

		#region Name
		_name = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Name), entitySearchResultDto => entitySearchResultDto?.Name ?? null, (entitySearchResultDto, name) => (entitySearchResultDto ?? CreateDefault()) with { Name = name }));
		#endregion

		#region Matches
		_matches = new global::Uno.Extensions.Reactive.Bindings.Bindable<string[]>(Property<string[]>(nameof(Matches), entitySearchResultDto => entitySearchResultDto?.Matches ?? null, (entitySearchResultDto, matches) => (entitySearchResultDto ?? CreateDefault()) with { Matches = matches }));
		#endregion
	}

	/// <summary>
	/// Passes default for all four positional members, so Id is 0 and FileAs, Name and Matches are
	/// null.
	/// </summary>
	static global::Galtaro.Data.Dto.Entities.EntitySearchResultDto CreateDefault()
	{
		return new global::Galtaro.Data.Dto.Entities.EntitySearchResultDto(default, default, default, default);
	}

/// <summary>
/// Reads and replaces the whole record through the base class, unlike the member properties below,
/// which go through their child bindables.
/// </summary>
public global::Galtaro.Data.Dto.Entities.EntitySearchResultDto Value
{
	get => GetValue();
	set => SetValue(value);
}

/// <summary>
/// Each member property delegates to the child bindable built for it in the constructor.
/// </summary>
public int Id
{
	get => _id.GetValue();
	set => _id.SetValue(value);
}

public string FileAs
{
	get => _fileAs.GetValue();
	set => _fileAs.SetValue(value);
}

public string Name
{
	get => _name.GetValue();
	set => _name.SetValue(value);
}

public string[] Matches
{
	get => _matches.GetValue();
	set => _matches.SetValue(value);
}
}
