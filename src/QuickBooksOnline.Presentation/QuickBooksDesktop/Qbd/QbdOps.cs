namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>Thrown for recoverable QuickBooks Desktop SDK problems (SDK absent, QBWC down, company file not open).</summary>
public sealed class QbdException : Exception
{
    public QbdException(string message) : base(message) { }

    public QbdException(string message, Exception inner) : base(message, inner) { }
}

/// <summary>
/// Reusable operations against a <see cref="QbdClient"/> connection. The COM object is STA, so
/// <see cref="RunAsync{T}"/> marshals each call onto a fresh thread and disposes the client on that thread.
/// </summary>
public static class QbdOps
{
    /// <summary>One name lookup: does an item/customer/vendor with this exact full name exist?</summary>
    public sealed record QbdNameStatus(string Name, bool Exists);

    /// <summary>
    /// The whole-file readiness snapshot: every distinct item/customer/vendor name, classified exists-or-missing.
    /// </summary>
    public sealed record QbdReadinessReport(
        IReadOnlyList<QbdNameStatus> Items,
        IReadOnlyList<QbdNameStatus> Customers,
        IReadOnlyList<QbdNameStatus> Vendors);

    public static bool IsSupported => QbdClient.IsSupported;

    /// <summary>
    /// Creates a <see cref="QbdClient"/> on a fresh STA thread, runs <paramref name="work"/> on it,
    /// and disposes the client on that same thread.
    /// </summary>
    public static Task<T> RunAsync<T>(Func<QbdClient, CancellationToken, T> work, CancellationToken ct = default)
    {
        return RunOnStaThreadAsync(() =>
        {
            using var client = new QbdClient(null);
            return work(client, ct);
        }, ct);
    }

    /// <summary>
    /// Opens the session of <paramref name="companyId"/>'s sync on a fresh STA thread (the mock company file
    /// while <see cref="QbdMockMode.IsEnabled"/>, else QuickBooks through QBFC, whichever company file it has
    /// open: <see cref="QbdSnapshotSync.EnsureBoundFileOpenAsync"/> checks that it is the company's), runs
    /// <paramref name="work"/> on it, and disposes the session on that same thread.
    /// </summary>
    public static Task<T> RunAsync<T>(int companyId, Func<IQbdSession, CancellationToken, T> work, CancellationToken ct = default)
    {
        return RunOnStaThreadAsync(() =>
        {
            using IQbdSession session = QbdMockMode.IsEnabled ? new MockQbdSession(QbdMockMode.File) : new QbdClient(null);
            return work(session, ct);
        }, ct);
    }

    public static Task<string?> GetOpenCompanyNameAsync(CancellationToken ct = default)
        => RunAsync((qb, _) => qb.GetOpenCompanyName(), ct);

    /// <summary>
    /// Of the distinct non-null/empty names, returns those not present in QuickBooks Desktop (one ItemQuery each).
    /// Existence match is by exact full name.
    /// </summary>
    public static Task<IReadOnlyList<string>> GetMissingItemsAsync(IReadOnlyList<string> itemNames, CancellationToken ct = default)
    {
        return RunAsync<IReadOnlyList<string>>((qb, _) =>
            itemNames.Where(n => !string.IsNullOrEmpty(n)).Distinct().Where(n => !qb.ItemExists(n!)).ToList(), ct);
    }

    /// <summary>
    /// Full readiness snapshot over one STA connection: every distinct item/customer/vendor name classified
    /// exists-or-missing.
    /// </summary>
    public static Task<QbdReadinessReport> GetReadinessAsync(IReadOnlyList<string> itemNames, IReadOnlyList<string> customerNames, IReadOnlyList<string> vendorNames, CancellationToken ct = default)
    {
        // All three lists share one connection. Each entry costs one query, and names keep their
        // first-seen order.
        return RunAsync((qb, _) => new QbdReadinessReport(
            Distinct(itemNames).Select(n => new QbdNameStatus(n, qb.ItemExists(n))).ToList(),
            Distinct(customerNames).Select(n => new QbdNameStatus(n, qb.CustomerExists(n))).ToList(),
            Distinct(vendorNames).Select(n => new QbdNameStatus(n, qb.VendorExists(n))).ToList()), ct);
    }

    /// <summary>
    /// Null and empty names are dropped. The default comparer is case-sensitive, so "A" and "a" are
    /// checked separately.
    /// </summary>
    private static IEnumerable<string> Distinct(IReadOnlyList<string> names) => names.Where(n => !string.IsNullOrEmpty(n)).Distinct()!;

    /// <summary>
    /// Runs <paramref name="work"/> on a fresh background thread, set to the STA apartment on Windows,
    /// and completes the returned task with its result or exception.
    /// </summary>
    internal static Task<T> RunOnStaThreadAsync<T>(Func<T> work, CancellationToken ct)
    {
        // Continuations must not run inline on the Qbd-STA thread inside SetResult, or caller code
        // would run on this thread.
        TaskCompletionSource<T> tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);
        Thread t = new(() =>
        {
            try
            {
                // Any exception, including a failure to construct the client, faults the task
                // instead of killing the thread.
                tcs.SetResult(work());
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
        })
        {
            // A background thread cannot keep the process alive if an SDK call hangs at shutdown.
            IsBackground = true,
            Name = "Qbd-STA",
        };
        if (OperatingSystem.IsWindows())
        {
            // The apartment state can only be set on Windows.
            t.SetApartmentState(ApartmentState.STA);
        }
        t.Start();
        // Cancellation only ends the wait on the returned task. The thread and any SDK call in
        // progress keep running, and the client is still disposed when the work returns.
        return tcs.Task.WaitAsync(ct);
    }
}
