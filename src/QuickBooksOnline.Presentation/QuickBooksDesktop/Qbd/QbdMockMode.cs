namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Switch between the real QuickBooks Desktop connection and the mock one, so the QBD
/// alternatives UI can be exercised without QuickBooks Desktop installed or a company file open.
/// This is a seam for a test: reaching the QBD app needs a signed-in QuickBooks Desktop session,
/// which no test can start.
///
/// Off.
/// </summary>
public static class QbdMockMode
{
    public static bool IsEnabled => false;

    /// <summary>
    /// The mock's state, shared by the mocks so interleaved calls see one consistent company file.
    /// Lazy so an app that never uses the mock pays nothing; seeded from the file named by
    /// GALTARO_QBD_MOCK_SEED when a test sets it, which is how the file gets its initial rows.
    /// </summary>
    public static MockQbdFile File
    {
        // The first read builds the file, even though IsEnabled is false.
        get => LazyFile.Value;
    }

    /// <summary>
    /// Where the mock appends every record it writes, one JSON line each, for a test to read
    /// afterwards.
    /// </summary>
    public static string LogPath { get; } =
        Path.Combine(Path.GetTempPath(), "galtaro-qbd-mock.log");

    private static readonly Lazy<MockQbdFile> LazyFile = new(() =>
    {
        var seedPath = Environment.GetEnvironmentVariable("GALTARO_QBD_MOCK_SEED");
        // A missing or blank variable, or a path to a file that doesn't exist, gives an empty
        // file. A seed that is there but isn't valid JSON throws on the first access.
        return string.IsNullOrWhiteSpace(seedPath) || !System.IO.File.Exists(seedPath)
            ? new MockQbdFile()
            : MockQbdFile.FromSeed(System.IO.File.ReadAllText(seedPath));
    });
}
