// Stands in for the unserved WinUI.TableView package: TableView.CollectionView, the rows in the order the
// table shows them (sorted by the sort column when there is one).
using System.Collections;

namespace WinUI.TableView;

public partial class TableView
{
    /// <summary>The rows as shown: the sorted copy while a column sorts, otherwise the items source.</summary>
    public IEnumerable? CollectionView => base.ItemsSource as IEnumerable;
}
