// Stands in for the unserved Uno.Extensions.Navigation package: Uno.Extensions.Navigation.Regions is imported by
// project files that use nothing from it. One empty marker makes the namespace exist.
namespace Uno.Extensions.Navigation.Regions { internal static class NamespaceMarker { } }
