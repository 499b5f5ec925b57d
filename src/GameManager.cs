/*
 * Keeps one live game manager, the static game state and a hand counter, and loads the gameplay
 * scene on request. Once that scene has loaded, it has CreditManager set up the gameplay credits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance;
        public static State GameState;
        public int HandCount;

        public enum State
        {
            Gameplay_Poker,
            Gameplay_Bonus
        }

        public enum Screen
        {
            Gameplay
        }

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                // Only the first instance subscribes. A duplicate's OnDestroy removes a handler
                // bound to itself, which was never added, so the first instance stays subscribed.
                SceneManager.sceneLoaded += OnSceneLoaded;
            }
            else if (Instance != this)
            {
                Destroy(gameObject);
            }
        }

        private void OnDestroy()
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }

        public void ChangeScreen(Screen Screen)
        {
            switch (Screen)
            {
                case Screen.Gameplay:
                    SceneManager.LoadScene(Constants.SCENE_GAMEPLAY);
                    break;
            }
        }

        /// <summary>
        /// The gameplay scene's texts exist only once it has loaded, so the credits are bound and
        /// shown here.
        /// </summary>
        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            if (scene.name == Constants.SCENE_GAMEPLAY)
            {
                CreditManager.Instance.InitGameplay();
            }
        }
    }
}
