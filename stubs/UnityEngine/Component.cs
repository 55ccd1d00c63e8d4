// Stand-in for Unity's Component and MonoBehaviour, not Unity itself.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag
        {
            get { return gameObject.tag; }
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
