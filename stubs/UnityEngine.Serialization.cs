// Stand-in for the engine's serialization namespace (UnityEngine.Serialization): the scripts name it in their usings
// only.
namespace UnityEngine.Serialization { internal static class Placeholder { } }
