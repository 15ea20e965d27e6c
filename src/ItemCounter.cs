/*
 * Shows the overall found/total item count and turns it blue when every item is found.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemCounter : MonoBehaviour
{
    public static ItemCounter instance { get; private set; }

    [SerializeField]
    private Text counterText;
    private int total;
    private int found;

    private void Awake()
    {
        instance = this;
    }

    public void SetTotal(int total)
    {
        this.total = total;
        // found is kept, so setting the total after some increments still shows the right ratio.
        counterText.text = found + "/" + total;
    }

    public void IncrementCount()
    {
        found++;
        counterText.text = found + "/" + total;
        if (found == total)
        {
            counterText.color = new Color(0.39f, 0.58f, 0.93f);
        }
    }
}
