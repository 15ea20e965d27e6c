/*
 * Checks recipe lookup, discovery bookkeeping, the save file and achievement reporting by calling
 * the game's statics directly. Each test except the first runs its body through Fresh.Run, so that
 * body sees Progress and the instances as on a new start. Most bodies first send "play" through
 * Play so that the game has loaded before its statics are called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void RecipesMatchEitherOrderInTableOrder()
    {
        // CheckInputs returns every result of a recipe in table order, whichever order the two
        // inputs are given in.
        var seaLife = new List<ItemType> { ItemType.Bacteria, ItemType.Fish, ItemType.Coral, ItemType.Squid };
        Assert.Equal(seaLife, RecipeData.CheckInputs(ItemType.Sea, ItemType.Life));
        Assert.Equal(seaLife, RecipeData.CheckInputs(ItemType.Life, ItemType.Sea));
        Assert.Equal(new List<ItemType> { ItemType.River }, RecipeData.CheckInputs(ItemType.Water, ItemType.Water));
        // An unknown pair gives an empty list here, while Progress.CheckCards gives null for the
        // same pair.
        Assert.Empty(RecipeData.CheckInputs(ItemType.Fire, ItemType.Air));
    }

    [Fact]
    public void CheckCardsSplitsNewAndKnownResults() => Fresh.Run(Fresh.Folder(), save =>
    {
        new Play(save).Do("play");
        Assert.Null(Progress.CheckCards(ItemType.Fire, ItemType.Air));
        // The result is keyed by newness: true holds results found for the first time, which are
        // also marked found, and false holds results already known.
        Dictionary<bool, List<ItemType>> first = Progress.CheckCards(ItemType.Lava, ItemType.Water);
        Assert.Equal(new[] { ItemType.Rock, ItemType.Ore }, first[true]);
        Assert.Empty(first[false]);
        Assert.True(Progress.CheckItemFound(ItemType.Rock));
        Dictionary<bool, List<ItemType>> again = Progress.CheckCards(ItemType.Water, ItemType.Lava);
        Assert.Empty(again[true]);
        Assert.Equal(new[] { ItemType.Rock, ItemType.Ore }, again[false]);
    });

    [Fact]
    public void SaveIsReadBackAndForeignFilesAreDeleted() => Fresh.Run(Fresh.Folder(), save =>
    {
        new Play(save).Do("play");
        // Crafting Steam appends it after the four core elements, so the saved item order is the
        // order of discovery.
        Progress.CheckCards(ItemType.Fire, ItemType.Water);
        Progress.UseHint(ItemType.Mud);
        GameController.instance.SetLastHintUse(1234);
        Progress.SaveData();
        SaveData data = Progress.LoadData();
        Assert.Equal(new[] { "Air", "Earth", "Fire", "Water", "Steam" }, data.items);
        Assert.Equal(new[] { "Mud" }, data.hintsUsed);
        // Spending one hint leaves 4 of the starting 5.
        Assert.Equal(4, data.hints);
        Assert.Equal(1234, data.lastHintUse);

        string path = save + "/progress.dat";
        // A file that cannot be deserialized makes LoadData return null and delete it.
        File.WriteAllText(path, "not a save");
        Assert.Null(Progress.LoadData());
        Assert.False(File.Exists(path));

        using (FileStream file = File.Create(path))
        {
            // A readable stream of the wrong type is also rejected and deleted.
            new BinaryFormatter().Serialize(file, new List<int> { 1, 2 });
        }
        Assert.Null(Progress.LoadData());
        Assert.False(File.Exists(path));
    });

    [Fact]
    public void ItemAchievementsWaitForSignInGroupOnesDoNot() => Fresh.Run(Fresh.Folder(), save =>
    {
        // No game is started here, so there is no sign-in: item progress is held back, while group
        // progress is reported at once.
        new GameObject("AndroidSignIn").AddComponent<AndroidSignIn>();
        AchievementHandler.ItemFound(40, 200);
        AchievementHandler.GroupFound(3, 10);
        Assert.False(Social.reportedProgress.ContainsKey("ACHIEVEMENT_ID_ITEMS_25"));
        // Worked case: 3 of 10 groups is 30 percent, which is 60 percent of the way to a 50
        // percent goal.
        Assert.Equal(60, Social.reportedProgress["ACHIEVEMENT_ID_GROUPS_50"], 3);
        Assert.Equal(30, Social.reportedProgress["ACHIEVEMENT_ID_GROUPS_100"], 3);
    });

    [Fact]
    public void SignedInGameReportsItemAndGroupProgress() => Fresh.Run(Fresh.Folder(), save =>
    {
        new Play(save).Do("play");
        Assert.True(AndroidSignIn.instance.hasSignedIn);
        Assert.True(PlayGamesPlatform.Instance.localUser.authenticated);
        // A new game finds 4 of 262 items and fills its first group.
        Assert.Equal(4 * 100 / (262 * 0.25), Social.reportedProgress["ACHIEVEMENT_ID_ITEMS_25"], 3);
        // Worked case: 400 / 262 ≈ 1.527 percent for the full goal, while the 25 percent goal
        // above gets 400 / 65.5 ≈ 6.107.
        Assert.Equal(4 * 100 / 262.0, Social.reportedProgress["ACHIEVEMENT_ID_ITEMS_100"], 3);
        Assert.Equal(100, Social.reportedProgress["ACHIEVEMENT_ID_GROUP_FILLED_FIRST"]);
        Assert.Equal(10, Social.reportedProgress["ACHIEVEMENT_ID_GROUP_FILLED_TEN"]);

        AndroidSignIn first = AndroidSignIn.instance;
        // A second AndroidSignIn leaves the instance on the first one and deactivates its own
        // object.
        AndroidSignIn second = new GameObject("AndroidSignIn").AddComponent<AndroidSignIn>();
        Assert.Same(first, AndroidSignIn.instance);
        Assert.False(second.gameObject.activeInHierarchy);
    });
}
