// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public virtual bool enabled { get; set; } = true;
    }
}
