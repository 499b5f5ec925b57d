// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }
}
