/*
 * Shows an item type's hint and pulses the continue prompt; Close notifies GameController, then
 * hides the message.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintMessage : MonoBehaviour
{
    [SerializeField] private Text hintText = null;
    [SerializeField] private Text continueText = null;

    void Start()
    {
        continueText.text = "- TAP TO CONTINUE -";
    }

    public void SetMessage(ItemType itemType)
    {
        gameObject.SetActive(true);
        hintText.text = ItemData.GetHint(itemType);
    }

    void Update()
    {
        Color c = continueText.color;
        // Alpha swings between 0 and 2, repeating about every 2.5 seconds (2π / 2.5).
        c.a = Mathf.Sin(Time.time * 2.5f) + 1f;
        continueText.color = c;
    }

    public void Close()
    {
        GameController.instance.CloseMessage();
        gameObject.SetActive(false);
    }
}
