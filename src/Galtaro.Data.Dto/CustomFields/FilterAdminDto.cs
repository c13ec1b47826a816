namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Admin list-screen filter — Name / Inactive / ExcludeCancelled / NameLike.
/// </summary>
public sealed record FilterAdminDto
{
    /// <summary>
    /// The admin's id.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Match against the admin's name.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// When true, restrict to inactive (deactivated) admins.
    /// </summary>
    public bool Inactive { get; init; }

    /// <summary>
    /// When true, exclude admins marked as cancelled.
    /// </summary>
    public bool ExcludeCancelled { get; init; }

    /// <summary>
    /// Match against the admin representative's name.
    /// </summary>
    public string? NameLike { get; init; }
}
