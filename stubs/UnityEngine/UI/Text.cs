// Stand-in for Unity UI's Text, not Unity itself: it holds the label's text, nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
