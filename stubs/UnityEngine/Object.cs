// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine
{
    public class Object
    {
        private bool Destroyed;

        public string name { get; set; }

        /// <summary>
        /// Destroys at once, not at the end of the frame as Unity does.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.Destroyed = true;
            obj.OnDestroyed();
        }

        protected virtual void OnDestroyed()
        {
        }

        /// <summary>
        /// False for null and for a destroyed object, as Unity has it.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.Destroyed;
        }
    }
}
