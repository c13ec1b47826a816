using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// One sort click on the detailed results grid: the column's sort key and the
/// requested direction.
/// </summary>
public sealed record SearchSortRequest(string SortKey, bool Descending);
