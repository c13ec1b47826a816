using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galtaro.Shell.Presentation.Products;

/// <summary>One choice of a product picker filter list: a lookup id ("(Any)" is -1) and its name.</summary>
public sealed partial record FilterOption(int Id, string Name)
{
    public override string ToString() => Name;
}

/// <summary>
/// A category group header in the product picker results; clicking it folds or unfolds the
/// products under it.
/// </summary>
public sealed class ProductCategoryHeader : INotifyPropertyChanged
{
    private bool _isExpanded;

    public ProductCategoryHeader(string name, bool isExpanded)
    {
        Name = name;
        _isExpanded = isExpanded;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Name { get; }

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            if (_isExpanded == value)
            {
                return;
            }
            _isExpanded = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(ChevronGlyph));
        }
    }

    /// <summary>Chevron down while expanded, right while folded.</summary>
    public string ChevronGlyph => _isExpanded ? "\uE70D" : "\uE76C";

    private void OnPropertyChanged([CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

/// <summary>
/// The product status a picker searches by default; the value is the product status id sent to
/// the server (All sends none).
/// </summary>
public enum ProductStatusEnum
{
    All = 0,
    Active = 1,
    Discontinued = 2,
    Deleted = 3,
}

/// <summary>
/// The kind of product tag a picker preselects (the tag whose ProductTagTypeId has this value);
/// None preselects no tag.
/// </summary>
public enum ProductTagTypeEnum
{
    None = 0,
    Category = 1,
    Equipment = 2,
    Maintenance = 3,
}
