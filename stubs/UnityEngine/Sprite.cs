// Stand-in for Unity's engine: a blank placeholder that has only a name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
