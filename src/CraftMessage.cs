/*
 * Shows the result of a successful combination as a scrolling panel of cards sorted under category
 * headers. GameController passes in the split lists from Progress.CheckCards, and SetMessage adds
 * the newly discovered items first, marked as new, then the already known ones. Each group gets
 * one header and one layout, created the first time one of its items appears and remembered in the
 * two collections below. Close destroys all of them, scrolls back to the top and hands control
 * back to GameController, so every message starts from an empty panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CraftMessage : MonoBehaviour
{
    [SerializeField]
    private Transform messageRoot;
    [SerializeField]
    private Card cardPrefab;
    [SerializeField]
    private CraftingCategory groupNamePrefab;
    [SerializeField]
    private Transform groupLayoutPrefab;
    [SerializeField]
    private Text continueText;
    [SerializeField]
    private ScrollRect scrollRect;

    // Store a list of layout groups
    private Dictionary<GroupType, Transform> layoutGroups = new Dictionary<GroupType, Transform>();
    // List of group name displays so they can be removed on close
    private List<CraftingCategory> groupNames = new List<CraftingCategory>();

    private void Start()
    {
        continueText.text = "- TAP TO CONTINUE -";
    }

    /// <summary>
    /// Both keys must be present, true for items found by this craft and false for items known
    /// before; a missing key throws.
    /// </summary>
    public void SetMessage(Dictionary<bool, List<ItemType>> resultLists)
    {
        gameObject.SetActive(true);
        foreach (ItemType itemType in resultLists[true])
        {
            AddCardToMessage(itemType, true);
        }
        foreach (ItemType itemType in resultLists[false])
        {
            AddCardToMessage(itemType, false);
        }
    }

    private void AddCardToMessage(ItemType itemType, bool isNew)
    {
        GroupType groupType = ItemData.GetGroup(itemType);
        Transform layout;
        // A group's header and layout are created only once per message; later items of the same
        // group reuse the stored layout.
        if (!layoutGroups.ContainsKey(groupType))
        {
            CraftingCategory groupName = Instantiate(groupNamePrefab, messageRoot);
            groupNames.Add(groupName);
            groupName.SetText(GroupData.GetName(groupType));
            layout = Instantiate(groupLayoutPrefab, messageRoot);
            layoutGroups.Add(groupType, layout);
        } else
        {
            layout = layoutGroups[groupType];
        }
        Card card = Instantiate(cardPrefab, layout);
        card.SetItemType(itemType);
        // Cards here are shown as found but with raycasts off, so clicking them in the message
        // does nothing.
        card.SetActive(true, false, isNew);
        card.SetHintUsed(false);
    }

    private void Update()
    {
        Color color = continueText.color;
        // Alpha is sin(2.5 × time) + 1, so it swings between 0 and 2 with a period of about 2.5
        // seconds.
        color.a = Mathf.Sin(Time.time * 2.5f) + 1f;
        continueText.color = color;
    }

    public void Close()
    {
        scrollRect.verticalNormalizedPosition = 1f;
        foreach (Transform t in layoutGroups.Values)
        {
            // The message cards are children of these layouts, so they are destroyed along with
            // them.
            Destroy(t.gameObject);
        }
        foreach (CraftingCategory c in groupNames)
        {
            Destroy(c.gameObject);
        }
        // Fresh collections make the next SetMessage create new headers instead of looking up
        // destroyed ones.
        groupNames = new List<CraftingCategory>();
        layoutGroups = new Dictionary<GroupType, Transform>();
        GameController.instance.CloseMessage();
        gameObject.SetActive(false);
    }
}
