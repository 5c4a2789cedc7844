// Stand-in for the colour picker widget: a component with `enabled`; nothing is drawn.
using UnityEngine;

public class ColorPicker : MonoBehaviour { }
