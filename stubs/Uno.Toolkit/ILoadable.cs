// Stands in for the unserved Uno.Toolkit package: the one contract that the served Uno.Toolkit.WinUI uses
// (LoadingView watches its sources through it).
namespace Uno.Toolkit;

/// <summary>Something that can be busy; a loading view shows while any of its sources is executing.</summary>
public interface ILoadable
{
    bool IsExecuting { get; }

    event EventHandler? IsExecutingChanged;
}
