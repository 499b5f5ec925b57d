// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f);

        /// <summary>
        /// Sets the alpha at once: no time passes here.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            color.a = alpha;
        }
    }
}
