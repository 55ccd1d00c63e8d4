// Stand-in for Unity's UnityEngine.Object, not Unity itself: a destroyed object compares equal
// to null and is false as a bool, as in Unity.
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.DestroyNow();
        }

        // There is one scene here, so nothing is unloaded.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xGone = (object)x == null || x.destroyed;
            bool yGone = (object)y == null || y.destroyed;
            return xGone || yGone ? xGone && yGone : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
