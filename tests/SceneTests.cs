/*
 * Drives the game through Play's text commands, each body in its own Fresh.Run load, and checks
 * the rendered screen text. Do sends a command and advances the given seconds, and Tap finds a
 * label's bracketed number on the current screen and sends that number, so every step depends on
 * what the previous screen showed. Started and WithSteam bring a game to a known point first.
 * Restarts are modelled by two Fresh.Run calls on one save folder.
 */
using System;
using System.IO;
using Xunit;

public class SceneTests
{
    [Fact]
    public void NewGameDiscoversTheCoreElements() => Fresh.Run(Fresh.Folder(), save =>
    {
        var game = new Play(save);
        string screen = game.Do("play");
        // A new game starts with 5 hints and the four core elements found.
        Assert.Contains("Hints: 5   Found: 4/262\n", screen);
        Assert.Contains("Core Elements 4/4 (blue)\n    Air (new)  Earth (new)  Fire (new)  Water (new)\n", screen);
        Assert.Contains("== Crafted ==\nCore Elements\n    Air (new)  Earth (new)  Fire (new)  Water (new)\n", screen);
        Assert.DoesNotContain("Earth Minerals", screen);
        Assert.Contains("Divider at y=-120", screen);
    });

    [Fact]
    public void CraftingDiscoversListsAndLightsTheResult() => Fresh.Run(Fresh.Folder(), save =>
    {
        Play game = Play.Started(save);
        game.Tap("Fire");
        // The first tapped card fills the left slot, which gets its own number for tapping.
        Assert.Contains("Slots:  [6] Fire  empty", game.screen);
        // Advancing only 0.5 seconds leaves the crafted overlay showing, with the slots dissolving
        // and the background dimmed.
        string screen = game.Tap("Water", 0.5f);
        Assert.Contains("== Crafted ==\nEarth Minerals\n    Steam (new)\n", screen);
        // Unknown members of a group are drawn face down around the found ones.
        Assert.Contains("Earth Minerals 1/14\n    face down  Steam (new)  face down", screen);
        Assert.Contains("Slots:  empty  empty   dissolve", screen);
        Assert.Contains("Background dimmed 0.75", screen);
        // Closing the overlay removes the dim, the dissolve and every "==" heading.
        screen = game.Tap("- TAP");
        Assert.DoesNotContain("==", screen);
        Assert.DoesNotContain("Background dimmed", screen);
        Assert.DoesNotContain("dissolve", screen);
        Assert.Contains("[8] Steam (new)", screen);
        // Tapping the card takes away its new mark.
        Assert.Contains("Slots:  [21] Steam  empty", game.Tap("Steam"));
        Assert.Contains("[8] Steam  ", game.screen);
    });

    [Fact]
    public void PairWithoutRecipeShakesAndClears() => Fresh.Run(Fresh.Folder(), save =>
    {
        Play game = Play.Started(save);
        game.Tap("Fire");
        // After 0.3 seconds both cards still shake, and 0.2 seconds more clears the slots without
        // finding anything.
        string screen = game.Tap("Air", 0.3f);
        Assert.Contains("Slots:  Fire (Shake)  Air (Shake)\n", screen);
        Assert.Contains("Slots:  empty  empty\n", game.Do("", 0.2f));
        Assert.Contains("Found: 4/262", game.screen);
    });

    [Fact]
    public void TappingAFilledSlotEmptiesIt() => Fresh.Run(Fresh.Folder(), save =>
    {
        Play game = Play.Started(save);
        Assert.Contains("Slots:  [6] Earth  empty\n", game.Tap("Earth"));
        // Number 6 is the filled slot, not a card.
        Assert.Contains("Slots:  empty  empty\n", game.Do("6"));
    });

    [Fact]
    public void HintsAreSpentOnceThenCountedDown() => Fresh.Run(Fresh.Folder(), save =>
    {
        Play game = Play.WithSteam(save);
        // The first face-down card of Earth Minerals costs one hint and shows its hint text.
        string screen = game.Tap("face down");
        Assert.Contains("Hints: 4 ", screen);
        Assert.Contains("== Hint ==\nWhen it's underground, it's called magma\n", screen);
        Assert.Contains("[1] - TAP TO CONTINUE -", screen);
        game.Tap("- TAP");
        // A card already hinted shows its text again at no cost.
        Assert.Contains("Hints: 4 ", game.Tap("face down (hinted)"));
        Assert.Contains("When it's underground", game.screen);
        game.Tap("- TAP");
        for (int hints = 3; hints >= 0; hints--)
        {
            // The two trailing spaces skip cards marked "(hinted)", so each pass spends a hint on
            // a new card, counting from 3 down to 0.
            Assert.Contains("Hints: " + hints + " ", game.Tap("face down  "));
            game.Tap("- TAP");
        }
        screen = game.Tap("face down  ");
        Assert.Contains("Hints: 0 ", screen);
        // With none left, the wait shown is just under 30 minutes from the last spend, the same
        // rate HintsRegenerateWhileAway implies.
        Assert.Matches(@"== No hints left ==\n29:5\d until next hint\.\n\[1\] - TAP TO CONTINUE -", screen);
        Assert.DoesNotContain("==", game.Tap("- TAP"));
    });

    [Fact]
    public void HintsRegenerateWhileAway() => Fresh.Run(Fresh.Folder(), save =>
    {
        var game = new Play(save);
        game.Do("play");
        long now = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        HintCounter.instance.SetHintCount(0);
        // Worked case: 75 minutes at 30 minutes a hint gives 2 hints, with 15 minutes left over.
        GameController.instance.SetLastHintUse(now - 75 * 60000);
        Assert.Contains("Hints: 2 ", game.Do(""));
        // The 15 minutes left over count toward the next hint.
        Assert.Equal(now - 15 * 60000, GameController.instance.lastHintUse, 1000d);
        GameController.instance.SetLastHintUse(now - 10 * 60 * 60000);
        // Ten hours would give 20 more hints, but the count stops at 5.
        Assert.Contains("Hints: 5 ", game.Do(""));
    });

    [Fact]
    public void GroupHeaderFoldsAndUnfolds() => Fresh.Run(Fresh.Folder(), save =>
    {
        Play game = Play.Started(save);
        // Folding hides the group's cards, so the slots come straight after its header.
        string screen = game.Tap("Core Elements");
        Assert.Contains("[1] Core Elements 4/4 (blue)\nSlots:", screen);
        Assert.Contains("[2] Air (new)", game.Tap("Core Elements"));
    });

    [Fact]
    public void PauseAndQuitSaveWhatTheNextStartLoads()
    {
        string folder = Fresh.Folder();
        Fresh.Run(folder, save =>
        {
            Play game = Play.WithSteam(save);
            game.Do("pause");
            // Pausing writes the save.
            Assert.True(File.Exists(save + "/progress.dat"));
            game.Tap("face down");
            game.Tap("- TAP");
            game.Do("quit");
        });
        Fresh.Run(folder, save =>
        {
            var game = new Play(save);
            string screen = game.Do("play");
            // The hint spent after pausing is still spent on the next start, so quitting saves
            // too.
            Assert.Contains("Hints: 4   Found: 5/262\n", screen);
            Assert.Contains("[6] Earth Minerals 1/14\n    [7] face down (hinted)  [8] Steam  [9] face down", screen);
            Assert.DoesNotContain("==", screen);
            // The wait for the next hint goes on from the hint spent before quitting.
            Assert.InRange(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond - GameController.instance.lastHintUse, 0, 60000);
        });
    }

    [Fact]
    public void DeletingSaveDataStartsANewGame()
    {
        string folder = Fresh.Folder();
        Fresh.Run(folder, save =>
        {
            Play.WithSteam(save).Do("quit");
        });
        Fresh.Run(folder, save =>
        {
            var game = new Play(save);
            // Deleting removes the save file before play, so play starts a new game.
            game.Do("delete");
            Assert.False(File.Exists(save + "/progress.dat"));
            string screen = game.Do("play");
            Assert.Contains("Hints: 5   Found: 4/262\n", screen);
            Assert.Contains("== Crafted ==\nCore Elements\n", screen);
        });
    }
}
