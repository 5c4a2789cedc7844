// Stand-in for the engine's event system and audio mixer namespaces (UnityEngine.EventSystems, UnityEngine.Audio):
// the scripts name them in their usings only.
namespace UnityEngine.EventSystems { internal static class Placeholder { } }
namespace UnityEngine.Audio { internal static class Placeholder { } }
