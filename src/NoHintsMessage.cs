/*
 * Panel shown when a hint is asked for with none left; each frame it shows GameController's
 * countdown to the next hint and pulses its prompt. Closing lets GameController clear the dark
 * background.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoHintsMessage : MonoBehaviour
{
    [SerializeField]
    private Text timeText;
    [SerializeField]
    private Text continueText;
    
    // Start is called before the first frame update
    void Start()
    {
        continueText.text = "- TAP TO CONTINUE -";
    }

    // Update is called once per frame
    void Update()
    {
        string timeString = GameController.instance.GetRemainingHintTime();
        timeText.text = timeString + " until next hint.";
        Color color = continueText.color;
        color.a = Mathf.Sin(Time.time * 2.5f) + 1f;
        continueText.color = color;
    }

    public void Close()
    {
        GameController.instance.CloseMessage();
        gameObject.SetActive(false);
    }
}
