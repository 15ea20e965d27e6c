/*
 * Sets the header text that CraftMessage shows above each group.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraftingCategory : MonoBehaviour
{
    [SerializeField]
    private Text categoryText;

    public void SetText(string text)
    {
        categoryText.text = text;
    }
}
