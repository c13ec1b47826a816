using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Shell.Models;

/// <summary>
/// One entry of the navigation/screen map: a key, its place in the tree (ParentKey), the text and
/// icon shown in menus, and the factory that builds the screen. A definition without a factory is
/// a folder.
/// </summary>
public sealed partial record ControlDefinition(
    ControlKeyId Key,
    string Header,
    string IconType,
    string IconValue,
    string? FontFamily,
    Func<object, UserControl>? CreateContent,
    ControlKeyId? ParentKey,
    string? Description,
    bool IsOpenable)
{
    public static ControlDefinition FromSymbol(
        ControlKeyId controlId,
        string title,
        Symbol symbol,
        Func<object, UserControl>? factory = null,
        ControlKeyId? parentKey = null,
        string? description = null,
        bool isOpenable = true)
        => new(controlId, title, "symbol", symbol.ToString(), null, factory, parentKey, description, isOpenable);

    public static ControlDefinition FromPath(
        ControlKeyId controlId,
        string title,
        string path,
        bool isOpenable = true,
        Func<object, UserControl>? factory = null,
        ControlKeyId? parentKey = null,
        string? description = null)
        => new(controlId, title, "path", path, null, factory, parentKey, description, isOpenable);

    public static ControlDefinition FromFont(
        ControlKeyId controlId,
        string title,
        string glyph,
        string fontUri,
        Func<object, UserControl>? factory = null,
        ControlKeyId? parentKey = null,
        string? description = null,
        bool isOpenable = true)
        => new(controlId, title, "font", glyph, fontUri, factory, parentKey, description, isOpenable);
}

/// <summary>The registry of every ControlDefinition, by key and in registration order.</summary>
public interface IControlRegistry
{
    IImmutableDictionary<ControlKeyId, ControlDefinition> Definitions { get; }

    IReadOnlyList<ControlDefinition> All { get; }

    void Register(ControlDefinition definition);

    ControlDefinition Get(ControlKeyId key);

    bool TryGet(ControlKeyId key, [NotNullWhen(true)] out ControlDefinition? def);
}
