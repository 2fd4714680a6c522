// Stand-in for the Unity engine (UnityEngine.dll): namespaces the code imports, declared here with a marker type
// so that they exist before types of their own arrive.
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace UnityEngine.EventSystems { internal static class NamespaceMarker { } }
namespace UnityEngine.Events { internal static class NamespaceMarker { } }
