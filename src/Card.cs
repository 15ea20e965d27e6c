using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A collection card; it raises CardClicked with its item and whether it is discovered.
/// </summary>
public class Card : MonoBehaviour
{
    public bool isActive { get; private set; }

    [SerializeField]
    protected Image cardBackImage;
    [SerializeField]
    private Text elementName;
    [SerializeField]
    private Image elementImage;
    [SerializeField]
    private Sprite activeBackSprite;
    [SerializeField]
    private Sprite inactiveBackSprite;
    [SerializeField]
    private Image hintImage;
    [SerializeField]
    private GameObject newlyFoundImage;

    // The item type this card represents
    private ItemType itemType;

    public ItemType GetItemType()
    {
        return itemType;
    }

    public void SetItemType(ItemType itemType)
    {
        // Save the item type
        this.itemType = itemType;
        // Change the sprite and name to correspond for the type
        elementImage.sprite = ItemData.GetSprite(itemType);
        elementName.text = ItemData.GetName(itemType);
    }

    public delegate void CardClickEventHandler(ItemType itemType, bool isActive);
    public event CardClickEventHandler CardClicked;

    // Toggle whether this card has been discovered
    public void SetActive(bool isActive, bool isInteractable, bool isNew)
    {
        this.isActive = isActive;

        elementName.gameObject.SetActive(isActive);
        elementImage.gameObject.SetActive(isActive);
        cardBackImage.raycastTarget = isInteractable;
        cardBackImage.sprite = isActive ? activeBackSprite : inactiveBackSprite;
        newlyFoundImage.SetActive(isNew);
    }

    public void SetHintUsed(bool hintUsed)
    {
        hintImage.gameObject.SetActive(hintUsed);
    }

    // If this card is clicked we notify any subscribers
    public virtual void Select()
    {
        newlyFoundImage.SetActive(false);

        CardClicked?.Invoke(itemType, isActive);
    }
}
