// Stand-in for the engine's UI package (namespace UnityEngine.UI): the widgets keep their values; nothing is drawn.

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour { public bool interactable = true; }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        public float minValue, maxValue = 1f;
        public bool wholeNumbers;
        private float _value;
        /// <summary>Kept within min and max, as the widget does.</summary>
        public float value
        {
            get { return _value; }
            set
            {
                _value = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) _value = Mathf.Round(_value);
            }
        }
    }

    public class Toggle : Selectable { public bool isOn; }

    public class InputField : Selectable
    {
        public string text = "";
    }
}
