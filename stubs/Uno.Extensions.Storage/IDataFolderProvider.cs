// Stands in for the unserved Uno.Extensions.Storage package: the interface that the served
// Uno.Extensions.Hosting.WinUI's AppHostingEnvironment implements.
namespace Uno.Extensions.Storage;

/// <summary>Gives the folder where the app keeps its data.</summary>
public interface IDataFolderProvider
{
    string? AppDataPath { get; }
}
