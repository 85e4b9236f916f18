// Namespaces that stack and tool files import but take no type from. A namespace exists in an
// assembly only through a type declared in it, so each one holds an internal marker class.

namespace Intel.Manageability.Cim.Core
{
    internal static class NamespaceMarker { }
}

namespace Intel.Manageability.Events.Typed
{
    internal static class NamespaceMarker { }
}

namespace AMTManaged
{
    internal static class NamespaceMarker { }
}
