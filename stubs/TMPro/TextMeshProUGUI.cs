// Stand-in for TextMeshPro's UI text (TMPro), not the real package: it keeps the text and draws nothing.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
