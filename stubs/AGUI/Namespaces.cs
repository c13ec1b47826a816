// Stands in for the unserved AG-UI package: namespaces that project files import (Galtaro.Api.Client Serialization) without
// using anything from them. Each holds one empty marker so the namespace exists.
namespace AGUI.Abstractions.Events { internal static class NamespaceMarker { } }
namespace AGUI.Abstractions.Types.Events { internal static class NamespaceMarker { } }
namespace AGUI.Abstractions.AGUI { internal static class NamespaceMarker { } }
