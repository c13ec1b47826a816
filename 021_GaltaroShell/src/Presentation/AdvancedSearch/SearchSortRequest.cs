using Galtaro.Shell.Models.Orders;
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Services;
using Galtaro.Data.Dto.Account;
using Galtaro.Data.Dto.Finance.Enums;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.SalesTerritories;
using Galtaro.Data.Shared.Abstractions;
using Galtaro.Shell.Common.FileIO.Documents;
using Galtaro.Shell.DataModels;
using Galtaro.Shell.Data.Contexts;
using Galtaro.Shell.Data.Entities.Enums.Events;
using Galtaro.Shell.Models;
using Galtaro.Shell.Windows;
using Galtaro.Shell.Services.Localization;
using Galtaro.Shell.Models.SearchResults;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// One sort click on the detailed results grid: the column's sort key and the
/// requested direction.
/// </summary>
public sealed record SearchSortRequest(string SortKey, bool Descending);
