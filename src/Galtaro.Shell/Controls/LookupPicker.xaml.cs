using System.Collections.Specialized;
using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Controls;

/// <summary>
/// A settable picker: type to find a match, pick one, bind <see cref="SelectedId"/>.
/// Built on <see cref="LookupSuggestBox"/>, turned inside-out so the caller owns the
/// data and the querying.
///
/// It fetches nothing. Bind a collection and the control keeps it as its options:
/// <code>&lt;controls:LookupPicker ItemsSource="{Binding Users}" SelectedId="{Binding OwnerId, Mode=TwoWay}" /&gt;</code>
/// Any collection works — items are read for an Id and a display Name, structurally
/// when they aren't a <see cref="LookupOption"/>.
/// </summary>
public sealed class LookupPicker : UserControl
{
    private readonly LookupSuggestBox _box = new();
    private bool _committing;
    private INotifyCollectionChanged? _observed;

    public LookupPicker()
    {
        Content = _box;
        // A commit from the box writes SelectedId, which would otherwise call back into
        // SetSelection on the box that just chose it. _committing suppresses that echo, and
        // finally ensures the flag is cleared even if the write throws.
        _box.SelectionCommitted += (_, option) =>
        {
            _committing = true;
            try
            {
                SelectedId = option.Id;
            }
            finally
            {
                _committing = false;
            }
            // Raised after SelectedId is updated, so handlers already see the new id.
            SelectionCommitted?.Invoke(this, option);
        };
    }

    /// <summary>
    /// The collection offered as suggestions.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(LookupPicker),
            new PropertyMetadata(null, (d, e) => ((LookupPicker)d).OnItemsSourceChanged(e.NewValue)));

    public static readonly DependencyProperty SelectedIdProperty =
        DependencyProperty.Register(nameof(SelectedId), typeof(int), typeof(LookupPicker),
            new PropertyMetadata(0, (d, e) => ((LookupPicker)d).OnSelectedIdChanged((int)e.NewValue)));

    /// <summary>Raised when the user commits a suggestion.</summary>
    public event EventHandler<LookupOption>? SelectionCommitted;

    public object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    /// <summary>Last committed selection. TwoWay on purpose — bind it to the caller's property.</summary>
    public int SelectedId { get => (int)GetValue(SelectedIdProperty); set => SetValue(SelectedIdProperty, value); }

    public string? Header { get => _box.Header; set => _box.Header = value; }

    public string? PlaceholderText { get => _box.PlaceholderText; set => _box.PlaceholderText = value; }

    /// <summary>
    /// Clears the selection shown in the box.
    /// </summary>
    public void ClearSelection() => _box.SetSelection(null);

    private void OnItemsSourceChanged(object? source)
    {
        if (_observed is not null)
        {
            _observed.CollectionChanged -= OnSourceCollectionChanged;
        }

        _observed = source as INotifyCollectionChanged;
        if (_observed is not null)
        {
            _observed.CollectionChanged += OnSourceCollectionChanged;
        }
        // A null or non-enumerable source is ignored, and the previous options stay in the box.
        if (source is not System.Collections.IEnumerable enumerable)
        {
            return;
        }

        // Items that yield no option, such as those missing an int Id or having an Id of 0 or
        // below, are dropped rather than shown.
        var options = enumerable.Cast<object>().Select(ToOption).Where(o => o is not null)
            .Cast<LookupOption>().ToList();
        if (options.Count == 0)
        {
            // A collection that has not arrived yet (e.g. still loading) must not wipe
            // a selection the caller already knows about — leave it to the empty text.
            return;
        }

        _box.SetOptions(options);
        // Reapplies the current id against the new options so a selection bound before the items
        // arrived gets displayed.
        _box.SetSelection(SelectedId);
    }

    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) =>
        OnItemsSourceChanged(ItemsSource);

    private void OnSelectedIdChanged(int id)
    {
        if (_committing)
        {
            return;
        }

        _box.SetSelection(id);
    }

    /// <summary>
    /// Accepts <see cref="LookupOption"/> directly, or anything with an <c>int</c> Id
    /// and string Name (EF models, entities, DTOs). The property pair is fixed per
    /// type, so it is resolved once and cached.
    /// </summary>
    private static LookupOption? ToOption(object item)
    {
        if (item is LookupOption direct)
        {
            return direct;
        }

        var type = item.GetType();
        // A type that lacks Id or Name is cached with null entries too, so reflection runs only
        // once per type either way.
        if (!Accessors.TryGetValue(type, out var pair))
        {
            pair = (type.GetProperty("Id"), type.GetProperty("Name"));
            Accessors[type] = pair;
        }

        var id = pair.Id?.GetValue(item);
        // Only a boxed int counts. An Id of type long or string yields no option.
        if (id is not int key || key <= 0)
        {
            return null;
        }

        // A missing or non-string Name falls back to "#" followed by the id, e.g. "#42".
        var name = pair.Name?.GetValue(item) as string ?? $"#{key}";
        return new LookupOption(key, name);
    }

    /// <summary>
    /// A static dictionary without locking, shared by all pickers, so it is only touched from the
    /// UI thread that raises these callbacks.
    /// </summary>
    private static readonly Dictionary<Type, (PropertyInfo? Id, PropertyInfo? Name)> Accessors = new();
}
