using UnityEngine;

public class BonusManager : MonoBehaviour
{
    public static BonusManager Instance;

    /// <summary>
    /// CreditManager multiplies the wins of hands 21, 41, ... by this; matching the x3 chips sets it.
    /// </summary>
    public int mul = 1;
    public GameObject FireWorks;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void ShowFireWorks()
    {
        // Hidden first, so that they play again when already shown.
        FireWorks.SetActive(false);
        FireWorks.SetActive(true);
    }
}
