/*
 * Switches GameManager to the gameplay screen when StartGame is called.
 */
using UnityEngine;
using Game;

public class Splash : MonoBehaviour {

    public void StartGame()
    {
        GameManager.Instance.ChangeScreen(GameManager.Screen.Gameplay);
    }
}
