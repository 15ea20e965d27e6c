using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the collection grouped by category, with one header and one layout per group.
/// </summary>
public class CardList : MonoBehaviour
{
    [SerializeField]
    private Transform cardParent;
    [SerializeField]
    private GroupName groupNamePrefab;
    [SerializeField]
    private GameObject groupLayoutPrefab;
    [SerializeField]
    private Card cardPrefab;

    // Storing all cards for current instance
    private Dictionary<ItemType, Card> cards;
    // Storing group names for current instance
    private Dictionary<GroupType, GroupName> groupNames;
    // Store a list of layout groups
    private Dictionary<GroupType, GameObject> groupLayouts;
    // Store the amount of items per group
    private Dictionary<GroupType, int> groupCounts;

    public static CardList instance;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        ConstructList();
    }

    // Generates a list of all possible ItemTypes as cards to the collection
    private void ConstructList()
    {
        // Gets all ItemTypes
        Array values = Enum.GetValues(typeof(ItemType));

        // Generates list of all items
        Transform currentGroup = null;
        GroupType currentGroupType = GroupType.NONE;

        cards = new Dictionary<ItemType, Card>();
        groupNames = new Dictionary<GroupType, GroupName>();
        groupLayouts = new Dictionary<GroupType, GameObject>();
        groupCounts = new Dictionary<GroupType, int>();

        for (int i = 0; i < values.Length; i++)
        {
            ItemType val = (ItemType)values.GetValue(i);
            if (val == ItemType.NONE)
            {
                continue;
            }
            // Instantiate a new group header at the proper group
            if (ItemData.GetGroup(val) != currentGroupType)
            {
                currentGroupType = ItemData.GetGroup(val);
                GroupName newGroupName = Instantiate(groupNamePrefab, cardParent);
                GameObject newGroupLayout = Instantiate(groupLayoutPrefab, cardParent);
                groupNames.Add(currentGroupType, newGroupName);
                groupLayouts.Add(currentGroupType, newGroupLayout);
                newGroupName.gameObject.SetActive(false);
                newGroupLayout.SetActive(false);

                currentGroup = newGroupLayout.transform;
                newGroupName.SetName(GroupData.GetName(currentGroupType), currentGroupType);
                newGroupName.SetLayout(currentGroup);
                groupCounts.Add(currentGroupType, 0);
            }
            groupCounts[currentGroupType]++;

            // Instantiates a new card with the ItemType
            Card newCard = Instantiate(cardPrefab, currentGroup);
            newCard.SetItemType(val);
            cards.Add(val, newCard);
            // Subscribes GameController to notifications from the card
            newCard.CardClicked += GameController.instance.CardClicked;
            // Calls SetActive for the card depending on if the card has been discovered
            SetActive(val, Progress.CheckItemFound(val), false);
            if (Progress.CheckItemFound(val))
            {
                SetHintUsed(val, false);
            } else
            {
                SetHintUsed(val, Progress.CheckHintUsed(val));
            }
        }
        foreach (GroupType groupType in groupCounts.Keys)
        {
            groupNames[groupType].SetTotal(groupCounts[groupType]);
        }
        // Minus one to exclude NONE
        ItemCounter.instance.SetTotal(values.Length - 1);
    }

    // Changes the active state and is new which affects appearance of the card with the given ItemType.
    // When the card is changed to active we also activate the group header.
    public void SetActive(ItemType itemType, bool isActive, bool isNew)
    {
        bool wasActive = cards[itemType].isActive;
        cards[itemType].SetActive(isActive, true, isNew);
        cards[itemType].SetHintUsed(false);
        if (isActive)
        {
            GroupType groupType = ItemData.GetGroup(itemType);
            groupNames[groupType].gameObject.SetActive(true);
            groupLayouts[groupType].SetActive(true);
            // Counts only the change from undiscovered to discovered, so repeat calls do not count
            // twice.
            if (!wasActive)
            {
                groupNames[groupType].IncrementCount();
                ItemCounter.instance.IncrementCount();
            }
        }
    }

    public void SetHintUsed(ItemType itemType, bool hintUsed)
    {
        cards[itemType].SetHintUsed(hintUsed);
    }
}
