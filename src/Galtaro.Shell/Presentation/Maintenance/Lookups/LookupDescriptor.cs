// The descriptor types the lookup editor renders, with the members the
// descriptor factories (MaintenanceLookupDescriptors, ProductLookupDescriptors, LookupListDescriptors,
// PaymentMethodsControl, ProductsControl) set and LookupEditorControl / LookupEditorDialog read.
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// One lookup list: its title and item noun, the grid columns, the editor fields, and the calls that
/// load, save (insert or update) and delete its items. Items are handled untyped; every delegate casts
/// back to the list's DTO.
/// </summary>
public sealed class LookupDescriptor
{
    public string Title { get; init; } = string.Empty;

    /// <summary>The singular name used in "Add …" / "Edit …" titles and the delete prompt.</summary>
    public string ItemNoun { get; init; } = string.Empty;

    public IReadOnlyList<LookupColumn> Columns { get; init; } = [];

    public IReadOnlyList<LookupField> Fields { get; init; } = [];

    public Func<Task<List<object>>> LoadAsync { get; init; } = null!;

    /// <summary>Inserts an item with Id 0, updates any other; returns what the server stored.</summary>
    public Func<object, Task<object?>> UpsertAsync { get; init; } = null!;

    public Func<int, Task> DeleteAsync { get; init; } = null!;

    public Func<object> CreateNew { get; init; } = null!;

    /// <summary>The copy the editor works on, so a cancelled edit leaves the listed item as it was.</summary>
    public Func<object, object> Clone { get; init; } = null!;

    public Func<object, int> GetId { get; init; } = null!;
}

public enum LookupColumnKind
{
    Text,
    /// <summary>Shown as a check glyph.</summary>
    Bool,
}

/// <summary>One grid column: header, the item property it binds, and its minimum width.</summary>
public sealed class LookupColumn
{
    public string Header { get; init; } = string.Empty;

    public string BindingPath { get; init; } = string.Empty;

    public double MinWidth { get; init; } = 100;

    public LookupColumnKind Kind { get; init; }

    /// <summary>The label of the editor field behind this column, when the column shows another property.</summary>
    public string? EditField { get; init; }
}

public enum LookupFieldKind
{
    Text,
    MultilineText,
    /// <summary>The same editor as <see cref="MultilineText"/>.</summary>
    Multiline = MultilineText,
    Number,
    Decimal,
    Toggle,
    Color,
    Picker,
    /// <summary>A picker over a fixed list (<see cref="LookupField.EnumItems"/>): the same editor as <see cref="Picker"/>.</summary>
    Enum = Picker,
    Date,
}

/// <summary>
/// One editor field: its label and kind, how it reads and writes the item, and what it requires. A
/// Required text field refuses an empty value and a Required picker refuses no selection
/// (LookupEditorDialog keeps Save disabled).
/// </summary>
public sealed class LookupField
{
    private readonly Func<Task<List<LookupPickerItem>>>? _pickerItemsAsync;

    public string Label { get; init; } = string.Empty;

    public LookupFieldKind Kind { get; init; } = LookupFieldKind.Text;

    public bool Required { get; init; }

    /// <summary>0 means no limit.</summary>
    public int MaxLength { get; init; }

    public string? Placeholder { get; init; }

    /// <summary>A note about the field for the given item; null when there is none.</summary>
    public Func<object, string?>? HelpText { get; init; }

    public Func<object, object?> GetValue { get; init; } = null!;

    public Action<object, object?> SetValue { get; init; } = null!;

    /// <summary>A picker may be left on "(none)", which writes null.</summary>
    public bool AllowEmptyPick { get; init; }

    /// <summary>The fixed choices of an <see cref="LookupFieldKind.Enum"/> field.</summary>
    public IReadOnlyList<NamedLookupDto>? EnumItems { get; init; }

    /// <summary>The picker's choices; for a field given <see cref="EnumItems"/>, those items.</summary>
    public Func<Task<List<LookupPickerItem>>>? PickerItemsAsync
    {
        get => _pickerItemsAsync ?? (EnumItems is { } items
            ? () => Task.FromResult(items.Select(i => new LookupPickerItem(i.Id, i.Name)).ToList())
            : null);
        init => _pickerItemsAsync = value;
    }
}

/// <summary>One picker choice; a null Id is the "(none)" entry.</summary>
public sealed partial record LookupPickerItem(int? Id, string Name);
