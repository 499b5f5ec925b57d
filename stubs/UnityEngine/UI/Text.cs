// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
    }
}
