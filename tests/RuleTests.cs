/*
 * Checks the scene's rules by starting each test from Play.NewGame, which gives it a fresh save
 * file, then driving it with taps and asserting on the item and move managers, the current view
 * and the sounds played. Taps fails the test on any refused tap, so a tap that must return an
 * error goes through the bare Tap call instead.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules the jobs rest on: guards that leave things as they were, the code entry, the tiers,
/// the two ways back, and the overlay that holds the controls and the detail panel.
/// </summary>
public class RuleTests
{
    [Fact]
    public void AWrongSlotOrAStepNotDoneLeavesTheUseAsItWas()
    {
        // Item 3 is selected, so the key and irori2 uses are aimed at the wrong slot and must
        // change nothing, including the selection frame and No_Back.
        Scene scene = NewGame().Taps("Push_Item3Get", "PushItem3sentaku", "AKey_ari", "AIrori2_ari");
        Assert.Equal(0, scene.itemManager.key_In + scene.itemManager.irori2_In);
        Assert.Equal(3, scene.itemManager.item_Flame_Set);
        Assert.False(scene.moveManager.No_Back.activeSelf);
        scene.Taps("Push_Item1Get", "PushItem1sentaku", "ATotte_ari");
        Assert.Equal(0, scene.itemManager.totte_In);
        // Only the two pickups made sounds, so each refused use stayed silent.
        Assert.Equal(new[] { "ItemGet", "ItemGet" }, Sounds());
    }

    [Fact]
    public void GuardedViewsStayShutUntilTheirStepIsDone()
    {
        Scene scene = NewGame().Taps("Push_Item23Get", "Push_Item16Get");
        // Set directly to skip the steps that would earn them, so only the view guards decide the
        // taps below.
        scene.itemManager.panel1_In = 1;
        scene.itemManager.totte_In = 1;
        scene.Taps("APushButtonHondanaopen", "AAAPushButtonPanelopen", "AAPushButtonKaidandooropen", "AAAPushButtonNiwa", "AAAAPushButtonSora", "AAAAPushButton3x3upy", "AAAPushButtonSkakureopen");
        // Every guarded tap was accepted but none left the front wall.
        Assert.Equal("WALL_FRONT", scene.View);
        scene.Taps("AAAPushButtonMarutanaup");
        Assert.Equal("MARUTANAUP", scene.View);
    }

    [Fact]
    public void LocksWaitForTheirSteps()
    {
        // Locks 4, 7, 10 and 16 are entered before lock 2 is open, so all of them stay shut.
        Scene scene = NewGame().Taps("PushButton 4:1", "AButton_Pass_Open4", "PushButton 7:1", "AButton_Pass_Open7", "PushButton 10:1", "AButton_Pass_Open10");
        scene.Taps("PushButton 16:1", "PushButton 16:2", "PushButton 16:3", "PushButton 16:4", "PushButton 16:5", "AAAButton_Pass_Open16");
        Assert.Equal(0, scene.moveManager.t4open + scene.moveManager.t7open + scene.moveManager.t10open + scene.moveManager.t16open);
        // The same entry on lock 4 opens it once lock 2 is done.
        scene.Taps("PushButton 2:1", "AButton_Pass_Open2", "PushButton 4:1", "AButton_Pass_Open4");
        Assert.Equal(1, scene.moveManager.t4open);
    }

    [Fact]
    public void CodeEntryTakesOnlyTheRightSymbolsInOrder()
    {
        Scene scene = NewGame().Taps("PushButton 1:2", "AButton_Pass_Open1");
        Assert.Equal(0, scene.moveManager.t1open);
        // A button name without the "lock:symbol" form is refused with an error string.
        Assert.StartsWith("error: ", scene.Tap("PushButton", "1"));
        scene.Taps("PushButton 1:1", "PushButton 1:1", "AButton_Pass_Open1");
        Assert.Equal(1, scene.moveManager.t1open);
        // PushButtonBack in the middle of the code leaves lock 3 shut even though the full
        // sequence is entered.
        scene.Taps("PushButton 3:1", "PushButton 3:2", "PushButtonBack", "PushButton 3:3", "PushButton 3:4", "PushButton 3:5", "AButton_Pass_Open3");
        Assert.Equal(0, scene.moveManager.t3open);
        // A repeated 3:1, 3:2 prefix followed by the full 3:1 to 3:5 still opens the lock.
        scene.Taps("PushButton 3:1", "PushButton 3:2", "PushButton 3:1", "PushButton 3:2", "PushButton 3:3", "PushButton 3:4", "PushButton 3:5", "AButton_Pass_Open3");
        Assert.Equal(1, scene.moveManager.t3open);
        scene.Taps("PushButton 9:5", "PushButton 9:4", "PushButton 9:3", "PushButton 9:2", "PushButton 9:1", "AButton_Pass_Open9");
        Assert.Equal(1, scene.moveManager.t9open);
    }

    [Fact]
    public void TheDoorStaysLockedWithoutItem25InSlot5()
    {
        // Item 1 is selected instead of item 25, so neither door tap opens the door or starts the
        // clear fade.
        Scene scene = NewGame().Taps("Push_Item25Get", "Push_Item1Get", "PushItem1sentaku", "AApushButton_Door", "AApushButton_Door");
        Assert.Equal(0, scene.moveManager.door);
        Assert.False(scene.moveManager.Clear_fadeout.activeSelf);
    }

    [Fact]
    public void ASlotShowsTheHighestTierHeld()
    {
        // Three pickups give two sounds, and slot 2 shows tier 2 once item 12 is held.
        Scene scene = NewGame().Taps("Push_Item2Get", "Push_Item12Get", "Push_Item12Get", "PushItem2sentaku", "Push_About_Item");
        Assert.Same(scene.itemManager.item2[2], Shows(scene.itemManager.Item2_Icon));
        Assert.Same(scene.itemManager.about_Item[12], Shows(scene.itemManager.About_Item));
        Assert.Equal(2, Sounds().Count);
        // Item 22 raises slot 2 to tier 3.
        scene.Taps("Push_Item22Get");
        Assert.Same(scene.itemManager.item2[3], Shows(scene.itemManager.Item2_Icon));
    }

    [Fact]
    public void BackFromIroriTakesTheOtherWayOnlyAfterAAABack2()
    {
        Scene scene = NewGame().Taps("APushButtonIrori", "PushButtonBack");
        Assert.Equal("WALL_BACK", scene.View);
        // AAABack2 switches the next back tap to the left wall, and the switch lasts for one trip
        // only.
        scene.Taps("APushButtonIrori", "AAABack2", "PushButtonBack");
        Assert.Equal("WALL_LEFT", scene.View);
        scene.Taps("APushButtonIrori", "PushButtonBack");
        Assert.Equal("WALL_BACK", scene.View);
    }

    [Fact]
    public void WithoutBothOfferingsTheKotoOnlySoundsOncePerSpell()
    {
        Scene scene = NewGame();
        // Only one offering is set, so the spell cannot lead anywhere.
        scene.itemManager.dango_In = 1;
        scene.Taps("AAAPushButtonKotone", "AAATukimisyozi", "AAATukimisyozi");
        Assert.Single(Sounds());
        // After 3.5 seconds the spell has ended and the koto can sound again.
        scene.Wait(3.5);
        scene.Taps("AAATukimisyozi");
        Assert.Equal(2, Sounds().Count);
        Assert.Equal("KOTONE", scene.View);
        Assert.Equal(0, scene.moveManager.hare_In);
    }

    [Fact]
    public void TheDetailPanelStaysOpenWhileATimedStepRuns()
    {
        // Using the nail starts a timed step that shows No_Back over the controls.
        Scene scene = NewGame().Taps("Push_Item16Get", "PushItem6sentaku", "Push_About_Item", "AKugi_ari");
        // No_Back covers the controls, so the start refuses the tap; the close button's call itself
        // must hold the panel too.
        scene.itemManager.Push_About_Item_End();
        Assert.Equal("(0, 40, 0)", At(scene.itemManager.Item_Panel));
        // Once the timed step has run, the close tap is accepted and the panel moves off screen.
        scene.Wait(2);
        scene.Taps("Push_About_Item_End");
        Assert.Equal("(-500, 0, 0)", At(scene.itemManager.Item_Panel));
    }
}
