using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Makes sure the stored QuickBooks list snapshot describes the company file that's open
/// and is recent enough to use.
/// </summary>
public static class QbdSnapshotSync
{
    /// <summary>
    /// How old a stored snapshot may be before it is read again from QuickBooks.
    /// </summary>
    public static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(10);

    /// <summary>
    /// Throws when the company file open in QuickBooks isn't the one this company is bound to.
    /// </summary>
    public static async Task EnsureBoundFileOpenAsync(IGaltaroClient client, int companyId,
        CancellationToken ct = default)
    {
        // No bound file means nothing to enforce.
        QuickBooksDesktopSnapshotInfoDto info = await client.GaltaroTenant.Accounting
            .GetQbdListSnapshotInfoAsync(companyId);
        // Either a bound name or a bound path is enough to turn the check on.
        if (string.IsNullOrWhiteSpace(info.BoundCompanyName) &&
            string.IsNullOrWhiteSpace(info.BoundCompanyFilePath))
        {
            return;
        }

        (string name, string path) = await QbdOps.RunAsync(companyId, (qb, _) =>
            (qb.GetOpenCompanyName(), qb.GetOpenCompanyFilePath()), ct);

        if (!QbdCompanyFile.IsSame(info.BoundCompanyName, info.BoundCompanyFilePath, name, path))
        {
            throw new QbdException(
                QbdCompanyFile.WrongFileMessage(info.BoundCompanyName, info.BoundCompanyFilePath, name, path));
        }
    }

    /// <summary>
    /// Reads QBD's lists into Galtaro whenever the stored snapshot is missing or older than
    /// <see cref="MaxAge"/>, or always when <paramref name="force"/> is set.
    /// </summary>
    public static async Task<QuickBooksDesktopSnapshotInfoDto> EnsureFreshAsync(
        IGaltaroClient client,
        int companyId,
        IProgress<string>? progress = null,
        bool force = false,
        CancellationToken ct = default)
    {
        var accounting = client.GaltaroTenant.Accounting;
        QuickBooksDesktopSnapshotInfoDto info = await accounting.GetQbdListSnapshotInfoAsync(companyId);

        // Runs even when the snapshot is still current, so a stale check never hides a different
        // company file being open.
        await EnsureBoundFileOpenAsync(client, companyId, ct);

        // The snapshot counts as current only if it exists, has a read time, and that time is
        // under MaxAge, 10 minutes, before now.
        bool current = info.HasSnapshot
            && info.ReadAtUtc is { } read
            && DateTime.UtcNow - read < MaxAge;
        if (!force && current)
            return info;

        progress?.Report("Reading lists from QuickBooks…");
        QbdListRead read2 = await QbdOps.RunAsync(
            companyId,
            static (qb, _) => qb.ReadLists(),
            ct);
        // The stored read time is taken after the read finishes, so the 10-minute window starts
        // from when the data arrived.
        QuickBooksDesktopSnapshotInfoDto stored = await accounting.PostQbdListSnapshotAsync(new(
            companyId,
            read2.CompanyName,
            read2.CompanyFilePath,
            DateTime.UtcNow,
            read2.Records));
        progress?.Report($"Read {read2.Records.Count} list records from QuickBooks.");
        return stored;
    }
}
