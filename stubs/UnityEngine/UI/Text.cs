// Stand-in for Unity's UI text label, which cannot be had here.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
