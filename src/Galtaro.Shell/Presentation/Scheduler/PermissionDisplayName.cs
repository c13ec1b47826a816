using System.Reflection;
using Galtaro.Data.Dto.Extensions;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// The display text of a permission, read from its <see cref="PermissionNameAttributeDto"/>.
/// </summary>
public static class PermissionDisplayName
{
    /// <summary>The permission's label; its enum name when it carries no label.</summary>
    public static string GetDisplayName(this PermissionEnum permission)
        => typeof(PermissionEnum).GetField(permission.ToString())?.GetCustomAttribute<PermissionNameAttributeDto>()?.Name
           ?? permission.ToString();
}
