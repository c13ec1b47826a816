using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Services.Search;

/// <summary>
/// One area offered by the Search window. The <see cref="Factory"/>
/// builds the area's <see cref="UserControl"/>; <see cref="RequiredCapability"/>,
/// when set, names the capability needed to use the area.
/// </summary>
public sealed record SearchAreaRegistration(
    string               AreaKey,
    string               DisplayName,
    int                  Order,
    CapabilityEnum?      RequiredCapability,
    Func<UserControl>    Factory);
