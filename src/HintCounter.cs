/*
 * Holds and displays the number of available hints. It starts at five in Awake; Progress and
 * GameController then set, spend and regenerate it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintCounter : MonoBehaviour
{
    public int hintCount { get; private set; }

    public static HintCounter instance { get; private set; }

    [SerializeField]
    private Text counterText;

    private void Awake()
    {
        SetHintCount(5);
        instance = this;
    }

    public void SetHintCount(int hintCount)
    {
        this.hintCount = hintCount;
        counterText.text = hintCount.ToString();
    }

    public bool UseHint()
    {
        // At zero nothing changes and false is returned.
        if (hintCount > 0)
        {
            hintCount--;
            counterText.text = hintCount.ToString();
            return true;
        }
        return false;
    }

    public void GainHint()
    {
        // No upper limit here; GameController stops regenerating at five.
        hintCount += 1;
        counterText.text = hintCount.ToString();
    }
}
