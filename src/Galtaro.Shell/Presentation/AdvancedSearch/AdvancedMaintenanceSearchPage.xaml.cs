/*
 * Code-behind for the advanced search page: the constructor receives an
 * AdvancedMaintenanceSearchViewModel and builds the controls declared in the page's XAML.
 */
using Galtaro.Data.Dto.Common;
using Galtaro.Data.Dto.Companies;
using Galtaro.Shell.Presentation.Maintenance;
using Galtaro.Shell.Services.Api.DataService;
using Galtaro.Shell.Services.Logging;
using Galtaro.Shell.Services.Storage.LocalStorages.LocalMaster;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// 어드밴스 검색 페이지 (발주/입고 상세 테이블)
/// </summary>
public sealed partial class AdvancedMaintenanceSearchPage : Page
{
    public AdvancedMaintenanceSearchPage(AdvancedMaintenanceSearchViewModel model)
    {
        this.InitializeComponent();
    }
}
