// Stands in for the unserved Uno.Extensions.Storage.WinUI package (assembly Uno.Extensions.Storage.UI):
// the resource entry points that the served Uno.Extensions.Hosting.WinUI calls. This library has no XAML
// resources, so there is nothing to register.
namespace Uno.Extensions.Storage.WinUI;

public sealed partial class GlobalStaticResources
{
    public static void Initialize() { }

    public static void RegisterDefaultStyles() { }

    public static void RegisterResourceDictionariesBySource() { }
}
