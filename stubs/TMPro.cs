// Stand-in for the TextMesh Pro add-on (namespace TMPro): text components that keep their text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";
    }
    public class TextMeshPro : TMP_Text { }
}
