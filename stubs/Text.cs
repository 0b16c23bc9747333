// A plain stand-in for Unity's UI text and TextMeshPro: they keep their text and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
        public void SetText(string s, bool sync) => text = s;
    }

    public class TextMeshPro : TMP_Text { }
}
