// Stand-in for the engine's events (namespace UnityEngine.Events): the callback type the scripts hand on.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
