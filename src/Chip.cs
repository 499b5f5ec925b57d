/*
 * Represents one chip of a given rank and drives its prefab. SetImage colours the circle and picks
 * the value sprite. Initialize binds the GameObject, caches its Animator, Button and AudioSource,
 * and wires the click to FaceUp. A click plays the sound, turns on the Animator, reports the chip
 * to DeckManager.ChipFlip and disables the button, so the chip takes one click until Initialize
 * runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chip
{
    public enums.Chip Rank;
    private Animator Animator;
    private GameObject ChipObject;
    private Button button;
    private AudioSource Audio;
    public Image Circle;

    public Chip(enums.Chip Rank)
    {
        this.Rank = Rank;
    }

    public void SetImage(Image ChipValue, Image Circle)
    {
        this.Circle = Circle;
        // Ranks without a case leave the circle colour and the value sprite unchanged.
        switch (Rank)
        {
            case enums.Chip.TenM:
                Circle.color = Constants.BLACK;
                ChipValue.sprite = SharedReferences.Instance.Sprite10M;
                break;
            case enums.Chip.EightyK:
                Circle.color = Constants.GREEN;
                ChipValue.sprite = SharedReferences.Instance.Sprite80K;
                break;
            case enums.Chip.FourtyK:
                Circle.color = Constants.BLUE;
                ChipValue.sprite = SharedReferences.Instance.Sprite40K;
                break;
            case enums.Chip.x3:
                Circle.color = Constants.BLACK;
                ChipValue.sprite = SharedReferences.Instance.Spritex3;
                break;
            case enums.Chip.Twenty5k:
                Circle.color = Constants.CHIP_RED;
                ChipValue.sprite = SharedReferences.Instance.Sprite25K;
                break;
        }
    }

    public void Initialize(GameObject ChipObject)
    {
        this.ChipObject = ChipObject;
        Animator = ChipObject.GetComponent<Animator>();
        // The Animator stays off until FaceUp turns it on.
        Animator.enabled = false;
        button = ChipObject.GetComponent<Button>();
        button.enabled = true;
        // Clears earlier runtime listeners, so calling Initialize again leaves a single FaceUp
        // handler.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(FaceUp);
        SetImage(ChipObject.transform.GetChild(2).GetComponent<Image>(), ChipObject.transform.GetChild(0).GetComponent<Image>());
        Audio = ChipObject.GetComponent<AudioSource>();
    }

    public void DisableButton(){
        button.enabled = false;
    }
    public void FaceDown()
    {
        ChipObject.transform.GetChild(0).gameObject.SetActive(false);
        ChipObject.transform.GetChild(1).gameObject.SetActive(true);
        ChipObject.transform.GetChild(2).gameObject.SetActive(false);
        // Child 1 goes back to identity rotation and to POKERLOCK_DEFAULT_POSITION, whose z is 0.
        ChipObject.transform.GetChild(1).localRotation = Quaternion.identity;
        ChipObject.transform.GetChild(1).localPosition = Constants.POKERLOCK_DEFAULT_POSITION;
    }
    public void FaceUp()
    {
        SoundManager.PlayAudio(Audio);
        Animator.enabled = true;
        DeckManager.Instance.ChipFlip(this);
        DisableButton();
    }
    public void Flash()
    {
        Animator.SetTrigger("flash");
    }
}
