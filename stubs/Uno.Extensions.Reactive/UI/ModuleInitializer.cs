// Stands in for the unserved Uno.Extensions.Reactive.WinUI package: its module initializer, which the generated
// module initializers call.
namespace Uno.Extensions.Reactive.UI;

/// <summary>Sets up the UI side of the package.</summary>
public static class ModuleInitializer
{
	/// <summary>
	/// Nothing to set up in the stand-in: view models, bindable lists and commands capture the UI thread's
	/// dispatcher when they are created.
	/// </summary>
	public static void Initialize()
	{
	}
}
