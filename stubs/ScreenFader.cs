// Stand-in for the screen fade effects (ScreenFader, ScreenFader2): components with `enabled`; nothing is drawn.
using UnityEngine;

public class ScreenFader : MonoBehaviour { }
public class ScreenFader2 : MonoBehaviour { }
