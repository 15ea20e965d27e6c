/*
 * Keeps game progress in static dictionaries and loads and saves it. The static constructor, run
 * on first use of Progress, gives every enum value a false entry, then replays the save file
 * through DiscoverItem and UseHint and restores the hint count and timer. During play CheckCards
 * splits craft results into new and known items and marks the new ones found; DiscoverItem,
 * DiscoverGroup and FillGroup set flags and send running totals to AchievementHandler through the
 * three events. SaveData writes found items and used hints by name, with the hint state, to
 * progress.dat, and LoadData reads it back through a type binder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public static class Progress
{
    // Events for notifying the achievement system
    public delegate void ItemFoundEventHandler(int foundCount, int totalCount);
    public static event ItemFoundEventHandler ItemFound;
    public delegate void GroupFoundEventHandler(int foundCount, int totalCount);
    public static event GroupFoundEventHandler GroupFound;
    public delegate void GroupFilledEventHandler(int completeCount);
    public static event GroupFilledEventHandler GroupFilled;

    public static bool isNewGame;
    public static long loadedLastHintUse;

    private static Dictionary<ItemType, bool> foundItems;
    private static Dictionary<GroupType, bool> foundGroups;
    private static Dictionary<ItemType, bool> hintsUsed;
    private static Dictionary<GroupType, bool> completeGroups;

    /// <summary>
    /// Uses HintCounter.instance, so HintCounter must have run Awake before anything first touches
    /// Progress.
    /// </summary>
    static Progress()
    {
        // Subscribing before the load means items replayed from the save also raise events.
        ItemFound += AchievementHandler.ItemFound;
        GroupFound += AchievementHandler.GroupFound;
        GroupFilled += AchievementHandler.GroupFilled;

        foundItems = new Dictionary<ItemType, bool>();
        foundGroups = new Dictionary<GroupType, bool>();
        hintsUsed = new Dictionary<ItemType, bool>();
        completeGroups = new Dictionary<GroupType, bool>();
        // Populate dictionaries with all enums
        Array itemValues = Enum.GetValues(typeof(ItemType));
        // Every value including NONE gets a key, so lookups never miss; the totals below subtract
        // one to leave NONE out.
        foreach (ItemType itemType in itemValues)
        {
            foundItems.Add(itemType, false);
            hintsUsed.Add(itemType, false);
        }
        Array groupValues = Enum.GetValues(typeof(GroupType));
        foreach (GroupType groupType in groupValues)
        {
            foundGroups.Add(groupType, false);
            completeGroups.Add(groupType, false);
        }

        // Load progress data if it exists
        SaveData data = LoadData();
        if (data != null)
        {
            List<ItemType> items = new List<ItemType>();
            List<ItemType> hintsUsed = new List<ItemType>();
            // Saved names that no longer parse to an enum value are skipped.
            foreach (string str in data.items)
            {
                ItemType itemType;
                if (Enum.TryParse(str, out itemType))
                {
                    items.Add(itemType);
                }
            }
            foreach (string str in data.hintsUsed)
            {
                ItemType itemType;
                if (Enum.TryParse(str, out itemType))
                {
                    hintsUsed.Add(itemType);
                }
            }
            if (items != null)
            {
                foreach (ItemType itemType in items)
                {
                    DiscoverItem(itemType, false);
                }
            }
            if (hintsUsed != null)
            {
                foreach (ItemType itemType in hintsUsed)
                {
                    // Replaying UseHint lowers the counter for each entry; the stored count set
                    // just below overwrites that, so this order matters.
                    UseHint(itemType);
                }
            }
            HintCounter.instance.SetHintCount(data.hints);
            loadedLastHintUse = data.lastHintUse;
        }

        // Without a readable save the game starts new with five hints and lastHintUse left at
        // zero.
        isNewGame = data == null;
        if (isNewGame)
        {
            HintCounter.instance.SetHintCount(5);
        }
    }

    public static bool CheckItemFound(ItemType itemType)
    {
        return foundItems[itemType];
    }

    public static bool CheckGroupFound(GroupType groupType)
    {
        return foundGroups[groupType];
    }

    public static bool CheckHintUsed(ItemType itemType)
    {
        return hintsUsed[itemType];
    }

    /// <summary>
    /// Returns null when the pair yields nothing. Otherwise key true holds items found by this
    /// call, already marked found, and key false holds items known before. Example: a pair yielding
    /// A (known) and B (new) gives false: [A], true: [B], and B is now found.
    /// </summary>
    public static Dictionary<bool, List<ItemType>> CheckCards(ItemType firstType, ItemType secondType)
    {
        // First we generate a list of possible crafted items from the input
        List<ItemType> craftedItems = RecipeData.CheckInputs(firstType, secondType);
        // If the list is empty then the recipe is invalid, so we return null
        if (craftedItems.Count == 0)
        {
            return null;
        }

        // If there are any valid crafted items we separate them into two lists,
        // depending on whether those items are already discovered or not
        Dictionary<bool, List<ItemType>> resultLists = new Dictionary<bool, List<ItemType>>();
        resultLists.Add(false, new List<ItemType>());
        resultLists.Add(true, new List<ItemType>());
        foreach (ItemType itemType in craftedItems)
        {
            if (CheckItemFound(itemType))
            {
                resultLists[false].Add(itemType);
            }
            else
            {
                resultLists[true].Add(itemType);
                DiscoverItem(itemType, true);
            }
        }
        // Returns a dictionary with the results
        return resultLists;
    }

    public static void UseHint(ItemType itemType)
    {
        // Skip this if we already used a hint for this item before
        if (!hintsUsed[itemType])
        {
            // The hint is spent only the first time for each item, so showing it again later costs
            // nothing.
            HintCounter.instance.UseHint();
            hintsUsed[itemType] = true;
        }
    }

    /// <summary>
    /// Does nothing if the item is already found, so events fire once per item.
    /// </summary>
    public static void DiscoverItem(ItemType itemType, bool crafted)
    {
        if (!foundItems[itemType])
        {
            GroupType groupType = ItemData.GetGroup(itemType);
            // Mark the collection entry as found
            foundItems[itemType] = true;
            // Update item counter
            int foundCount = 0;
            // Example: NONE plus 40 items gives a Count of 41 and a total of 40.
            int totalCount = foundItems.Count - 1;
            foreach (ItemType keyType in foundItems.Keys)
            {
                if (keyType == ItemType.NONE)
                {
                    continue;
                }
                if (foundItems[keyType])
                {
                    foundCount++;
                }
            }
            // No subscribers yet, meaning achievment system isn't initialized
            ItemFound?.Invoke(foundCount, totalCount);
            DiscoverGroup(ItemData.GetGroup(itemType));
        }
    }

    /// <summary>
    /// Same pattern as DiscoverItem for groups: sets the flag once and reports found groups out of
    /// all groups except NONE.
    /// </summary>
    public static void DiscoverGroup(GroupType groupType)
    {
        if (!foundGroups[groupType])
        {
            foundGroups[groupType] = true;
            // Update group counter
            int foundCount = 0;
            int totalCount = foundGroups.Count - 1;
            foreach (GroupType keyType in foundGroups.Keys)
            {
                if (keyType == GroupType.NONE)
                {
                    continue;
                }
                if (foundGroups[keyType])
                {
                    foundCount++;
                }
            }
            GroupFound?.Invoke(foundCount, totalCount);
        }
    }

    /// <summary>
    /// Called by GroupName when all items of a group are found; counts complete groups except NONE,
    /// logging each key with the running count, and raises GroupFilled once per group.
    /// </summary>
    public static void FillGroup(GroupType groupType)
    {
        if (!completeGroups[groupType])
        {
            completeGroups[groupType] = true;
            int completeCount = 0;
            foreach (GroupType keyType in completeGroups.Keys)
            {
                if (keyType != GroupType.NONE && completeGroups[keyType])
                {
                    completeCount++;
                }
                Debug.Log(keyType + " " + completeCount);
            }
            GroupFilled?.Invoke(completeCount);
        }
    }

    /// <summary>
    /// Items and hints are stored by name and parsed by name on load, so the numeric values of the
    /// enums do not affect the file.
    /// </summary>
    public static void SaveData()
    {
        BinaryFormatter bin = new BinaryFormatter();

        List<string> foundItemsToWrite = new List<string>();
        foreach (ItemType itemType in foundItems.Keys)
        {
            if (foundItems[itemType])
            {
                foundItemsToWrite.Add(itemType.ToString());
            }
        }

        List<string> hintsUsedToWrite = new List<string>();
        foreach (ItemType itemType in hintsUsed.Keys)
        {
            if (hintsUsed[itemType])
            {
                hintsUsedToWrite.Add(itemType.ToString());
            }
        }

        int hintsToWrite = HintCounter.instance.hintCount;
        // Reads GameController.instance and HintCounter.instance, so both must exist when saving.
        long lastHintUseToWrite = GameController.instance.lastHintUse;

        SaveData data = new SaveData(foundItemsToWrite, hintsUsedToWrite, hintsToWrite, lastHintUseToWrite);
        // File.Create replaces any earlier save.
        FileStream file = File.Create(Application.persistentDataPath + "/progress.dat");
        bin.Serialize(file, data);
        file.Close();

        // After the first save the session no longer counts as new.
        isNewGame = false;
    }

    public static SaveData LoadData()
    {
        BinaryFormatter bin = new BinaryFormatter();
        // Only the save data types may be read back from the file
        bin.Binder = new SaveDataBinder();
        string path = Application.persistentDataPath + "/progress.dat";

        // No file means no data, so the static constructor starts a new game.
        if (File.Exists(path))
        {
            FileStream file = File.Open(path, FileMode.Open);
            object obj;
            try
            {
                // A corrupt file and a type the binder rejects both end in this catch.
                obj = bin.Deserialize(file);
            }
            catch (Exception)
            {
                obj = null;
            }
            file.Close();

            // Anything that is not SaveData, including a failed read, deletes the file and returns
            // null, so the next launch starts fresh instead of failing again.
            if (!(obj is SaveData))
            {
                File.Delete(path);
                return null;
            }
            return (SaveData)obj;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves only SaveData and List&lt;string&gt;, the latter matched by the prefix of its
    /// generic type name; any other type name throws SerializationException, which stops the read.
    /// </summary>
    private sealed class SaveDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(SaveData).FullName)
            {
                return typeof(SaveData);
            }
            if (typeName != null && typeName.StartsWith("System.Collections.Generic.List`1[[System.String,", StringComparison.Ordinal))
            {
                return typeof(List<string>);
            }
            throw new SerializationException("Unexpected type in save data: " + typeName);
        }
    }
}

/// <summary>
/// Written by BinaryFormatter, which stores and restores fields directly, so the readonly fields
/// round-trip.
/// </summary>
[Serializable]
public class SaveData
{
    // List of item types we discovered
    public readonly List<string> items;
    // List of item types we used hints for
    public readonly List<string> hintsUsed;
    // Amount of hints currently available
    public readonly int hints;
    // Last time the player used a hint
    public readonly long lastHintUse;

    public SaveData(List<string> items, List<string> hintsUsed, int hints, long lastHintUse)
    {
        this.items = items;
        this.hintsUsed = hintsUsed;
        this.hints = hints;
        this.lastHintUse = lastHintUse;
    }
}
