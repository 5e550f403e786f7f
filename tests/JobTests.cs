/*
 * Plays each job of MoveManager, ItemManager and ButtonPassManager through Scene, one test a job,
 * starting each from NewGame. A test chains taps on the scripts' public methods, sometimes sets a
 * script field by hand to skip the steps that earn it, then checks View, positions, shown flags,
 * images, sounds or PlayerPrefs. Game time moves only through Scene frames of 0.02 s, so steps
 * that a script delays with Invoke are reached by Wait, which runs seconds / 0.02 frames, rounded.
 * The expected sound names are the names Scene gives blank clips, after their fields.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test for each job of the scene's scripts, played through the example's scene.
/// </summary>
public class JobTests
{
    [Fact]
    public void TurnAround()
    {
        // View reads MoveManager's private wallNo by reflection, so these asserts see the script's
        // own view name.
        Scene scene = NewGame().Taps("PushButtonRight");
        Assert.Equal("WALL_RIGHT", scene.View);
        Assert.Equal("(0, 716, 0)", At(scene.moveManager.move));
        // From WALL_RIGHT two more right turns reach WALL_LEFT; a right then a left comes back to
        // it.
        scene.Taps("PushButtonRight", "PushButtonRight");
        Assert.Equal("WALL_LEFT", scene.View);
        scene.Taps("PushButtonRight", "PushButtonLeft");
        Assert.Equal("WALL_LEFT", scene.View);
        Assert.Equal("(0, -170, 0)", At(scene.moveManager.LeftRightBack));
        // Only LeftRightBack's position is checked here, moving from x 0 to x -500.
        scene.Taps("AAAPushButtonRouka");
        Assert.Equal("(-500, -170, 0)", At(scene.moveManager.LeftRightBack));
    }

    [Fact]
    public void LookCloserAndGoBack()
    {
        Scene scene = NewGame().Taps("PushButtonRight", "APushButtonGenkan", "APushButtonGeta");
        Assert.Equal("GETA", scene.View);
        Assert.Equal("(-1400, 0, 0)", At(scene.moveManager.move));
        // Each Back steps out one level: GETA, then the entrance, then WALL_RIGHT.
        scene.Taps("PushButtonBack", "PushButtonBack");
        Assert.Equal("WALL_RIGHT", scene.View);
        // Setting key_In to 1 skips the steps that earn the key, so only the bookcase opening is
        // tested.
        scene.itemManager.key_In = 1;
        scene.Taps("APushButtonHondanaopen");
        Assert.Equal("(-9800, 716, 0)", At(scene.moveManager.move));
    }

    [Fact]
    public void PickUp()
    {
        Scene scene = NewGame().Taps("Push_Item2Get");
        Assert.Equal(1, scene.itemManager.haveItem2);
        // GetInt reads PlayerPrefs' in-memory values, so the pick-up is stored at once, before any
        // Save writes the file.
        Assert.Equal(1, PlayerPrefs.GetInt("KEY_HAVEITEM2", 0));
        Assert.Equal(new[] { "ItemGet" }, Sounds());
        Assert.False(scene.itemManager.Item2_Ari.activeSelf);
        Assert.Same(scene.itemManager.item2[1], Shows(scene.itemManager.Item2_Icon));
        // Item 21 is refused until item 20 is taken and slot 10 selected; then the same tap gives
        // it, and slot 1's icon changes.
        scene.Taps("Push_Item21Get");
        Assert.Equal(0, scene.itemManager.haveItem21);
        scene.Taps("Push_Item20Get", "PushItem10sentaku", "Push_Item21Get");
        Assert.Equal(1, scene.itemManager.haveItem21);
        Assert.Same(scene.itemManager.item1[3], Shows(scene.itemManager.Item1_Icon));
    }

    [Fact]
    public void SelectASlot()
    {
        // Selecting slot 2 with nothing taken leaves item_Flame_Set at 0, though the frame still
        // moves to the slot.
        Scene scene = NewGame().Taps("PushItem2sentaku");
        Assert.Equal(0, scene.itemManager.item_Flame_Set);
        Assert.Equal("(300, -252, 0)", At(scene.itemManager.Item_Flame));
        scene.Taps("Push_Item7Get", "PushItem7sentaku");
        Assert.Equal(7, scene.itemManager.item_Flame_Set);
        Assert.Equal("(-77, -341, 0)", At(scene.itemManager.Item_Flame));
    }

    [Fact]
    public void Examine()
    {
        // Examining shows the item's picture in Item_Panel at (0, 40); Push_About_Item_End puts
        // the panel back at x -500.
        Scene scene = NewGame().Taps("Push_Item3Get", "PushItem3sentaku", "Push_About_Item");
        Assert.Equal("(0, 40, 0)", At(scene.itemManager.Item_Panel));
        Assert.True(scene.itemManager.About_Item_Modori.activeSelf);
        Assert.Same(scene.itemManager.about_Item[3], Shows(scene.itemManager.About_Item));
        scene.Taps("Push_About_Item_End");
        Assert.Equal("(-500, 0, 0)", At(scene.itemManager.Item_Panel));
        Assert.False(scene.itemManager.About_Item_Modori.activeSelf);
        // With irori2_In set, examining shows picture 38 in place of the selected item's own.
        scene.itemManager.irori2_In = 1;
        scene.Taps("Push_About_Item");
        Assert.Same(scene.itemManager.about_Item[38], Shows(scene.itemManager.About_Item));
    }

    [Fact]
    public void ExamineAndCombine()
    {
        // Each combination examines one item, selects another and taps Push_About_Item_Change,
        // setting a progress flag and a new picture.
        Scene scene = NewGame().Taps("Push_Item15Get", "Push_Item17Get", "PushItem5sentaku", "Push_About_Item", "PushItem7sentaku", "Push_About_Item_Change");
        ItemManager items = scene.itemManager;
        Assert.Equal(1, items.hanma_In);
        Assert.Same(items.about_Item[39], Shows(items.About_Item));
        scene.Taps("Push_Item10Get", "PushItem10sentaku", "Push_About_Item", "Push_About_Item_Change");
        Assert.Equal(1, items.kami_In);
        Assert.Same(items.about_Item[33], Shows(items.About_Item));
        scene.Taps("Push_Item20Get", "PushItem10sentaku", "Push_Item21Get", "Push_Item19Get", "PushItem1sentaku", "Push_About_Item", "PushItem9sentaku", "Push_About_Item_Change");
        Assert.Equal(1, items.tama3_In);
        Assert.Same(items.about_Item[37], Shows(items.About_Item));
        // A second change shows picture 36, then a delayed step swaps it to 35 within Wait(0.2),
        // ten frames.
        scene.Taps("Push_About_Item_Change");
        Assert.Same(items.about_Item[36], Shows(items.About_Item));
        scene.Wait(0.2);
        Assert.Same(items.about_Item[35], Shows(items.About_Item));
        // A third change gives item 24 and picture 34.
        scene.Taps("Push_About_Item_Change");
        Assert.Equal(1, items.haveItem24);
        Assert.Same(items.about_Item[34], Shows(items.About_Item));
        scene.Taps("PushItem4sentaku", "Push_About_Item", "Push_About_Item_Change");
        Assert.Equal(1, items.kami2_In);
        Assert.Same(items.about_Item[32], Shows(items.About_Item));
    }

    [Fact]
    public void UseAnItem()
    {
        // Using item 1 on the fire clears the selection back to 0, shows Fire_Go and the first
        // Item_Kesi object, and saves KEY_FIRE.
        Scene scene = NewGame().Taps("Push_Item1Get", "PushItem1sentaku", "AFire_ari");
        Assert.Equal(1, scene.itemManager.fire_In);
        Assert.Equal(1, PlayerPrefs.GetInt("KEY_FIRE", 0));
        Assert.Equal("fire_Oto", Sounds().Last());
        Assert.Equal(0, scene.itemManager.item_Flame_Set);
        Assert.True(scene.itemManager.Fire_Go.activeSelf);
        Assert.True(scene.itemManager.Item_Kesi[0].activeSelf);
    }

    [Fact]
    public void TimedItemSteps()
    {
        Scene scene = NewGame();
        ItemManager items = scene.itemManager;
        // The hearth and fire flags are set by hand so that only the timed step after AIrori2_ari
        // is tested.
        items.irori1_In = 1;
        items.fire_In = 1;
        scene.Taps("Push_Item3Get", "PushItem3sentaku", "AIrori2_ari");
        Assert.True(items.Irori2_Go.activeSelf);
        // While No_Back is shown, Scene.Tap refuses every tap and runs no frame, so the test waits
        // instead of tapping.
        Assert.True(scene.moveManager.No_Back.activeSelf);
        // Wait(2) runs 100 frames, enough for the delayed steps to show the item picture and hide
        // No_Back.
        scene.Wait(2);
        Assert.Equal(1, items.irori2_In);
        Assert.Equal("(0, 40, 0)", At(items.Item_Panel));
        Assert.Same(items.about_Item[38], Shows(items.About_Item));
        Assert.False(scene.moveManager.No_Back.activeSelf);

        // After sisi_In is set, No_Back stays up for another second before both Sisi objects and
        // No_Back are hidden.
        scene.Taps("Push_Item9Get", "PushItem9sentaku", "ASisi_ari");
        Assert.True(items.Sisi1_Go.activeSelf);
        scene.Wait(2);
        Assert.Equal(1, items.sisi_In);
        Assert.True(scene.moveManager.No_Back.activeSelf);
        scene.Wait(1);
        Assert.False(items.Sisi1_Go.activeSelf || items.Sisi2_Go.activeSelf || scene.moveManager.No_Back.activeSelf);

        scene.Taps("Push_Item16Get", "PushItem6sentaku", "AKugi_ari");
        // haveItem22 stays 0 on the tap itself and turns 1 only after the delay.
        Assert.Equal(0, items.haveItem22);
        scene.Wait(2);
        Assert.Equal(1, items.haveItem22);
        Assert.Same(items.about_Item[22], Shows(items.About_Item));
    }

    [Fact]
    public void CodeLocks()
    {
        // Lock 3's code is "12345": symbols 1 and 2 count 2, the 9 matches neither code[2] nor
        // code[0] and resets to 0, and 3, 4, 5 then also miss code[0], leaving buttonNo at 0, so
        // the lock stays shut.
        Scene scene = NewGame().Taps("APushButtonKakezikupass", "PushButton 3:1", "PushButton 3:2", "PushButton 3:9", "PushButton 3:3", "PushButton 3:4", "PushButton 3:5", "AButton_Pass_Open3");
        Assert.Equal(0, scene.moveManager.t3open);
        // Entered in order the count reaches 5, the code's length; lock 3 has no pass2 entry, so
        // buttonNo2 stays 0.
        scene.Taps("PushButton 3:1", "PushButton 3:2", "PushButton 3:3", "PushButton 3:4", "PushButton 3:5", "AButton_Pass_Open3");
        Assert.Equal(1, scene.moveManager.t3open);
        Assert.Equal("unlock", Sounds().Last());
        Assert.Equal("(-8400, 0, 0)", At(scene.moveManager.move));
        // The tap's own frame plus nine from Wait(0.18), 0.18 / 0.02 rounded, lets the delayed
        // move to the opened view run.
        scene.Wait(0.18);
        Assert.Equal("KAKEZIKUPASSOPEN", scene.View);
        Assert.Equal("(-9800, 0, 0)", At(scene.moveManager.move));
        // Once opened, entering the lock again goes straight to the opened view.
        scene.Taps("PushButtonBack", "APushButtonKakezikupass");
        Assert.Equal("KAKEZIKUPASSOPEN", scene.View);
    }

    [Fact]
    public void Door()
    {
        Scene scene = NewGame().Taps("AButton_Move");
        Assert.Equal(new[] { "open" }, Sounds());
        // The door's sprite steps through DoorMove_Sp over time: frame 1 after 0.18 s, frame 5
        // after 40 more frames.
        scene.Wait(0.18);
        Assert.Same(scene.moveManager.DoorMove_Sp[1], Shows(scene.moveManager.DoorMove_Go));
        scene.Wait(0.8);
        Assert.Same(scene.moveManager.DoorMove_Sp[5], Shows(scene.moveManager.DoorMove_Go));
    }

    [Fact]
    public void StairsAndLadder()
    {
        Scene scene = NewGame();
        // key2_In set by hand lets the stair door open without the key.
        scene.itemManager.key2_In = 1;
        scene.Taps("AAPushButtonKaidandooropen", "AAPushButtonWall_front");
        // Tap is called directly to read the refusal text, since Taps would not return it.
        Assert.Equal("refused: No_Back covers the controls", scene.Tap("PushButtonBack"));
        // Wait(0.26) is 13 frames; the climb reaches the upper floor's front wall.
        scene.Wait(0.26);
        Assert.Equal("NWALL_FRONT", scene.View);
        Assert.Equal("(0, 2516, 0)", At(scene.moveManager.move));
        scene.Wait(0.26);
        scene.Taps("PushButtonLeft", "AAPushButtonKaidan_Modori");
        scene.Wait(0.52);
        Assert.Equal("KAIDANDOOROPEN", scene.View);
        scene.itemManager.hasigo2_In = 1;
        // hasigo2_In set by hand lets the ladder steps run; No_Back is hidden again once TURUPASS
        // is reached.
        scene.Taps("AAAAPushButtonHokorahiki", "AAAPushButtonHasigo");
        scene.Wait(0.52);
        Assert.Equal("TURUPASS", scene.View);
        Assert.False(scene.moveManager.No_Back.activeSelf);
    }

    [Fact]
    public void MoonViewing()
    {
        Scene scene = NewGame();
        scene.itemManager.dango_In = 1;
        scene.itemManager.susuki_In = 1;
        scene.Taps("AAAPushButtonKotone", "AAATukimisyozi");
        Assert.Equal("koto_Oto", Sounds().Last());
        // Wait(3.76), 188 frames, covers the koto music before the view turns to MARU.
        scene.Wait(3.76);
        Assert.Equal("MARU", scene.View);
        scene.Wait(2.4);
        Assert.Equal(1, scene.moveManager.hare_In);
        // Clear weather switches the music from BGM to BGM3 and shows the moon, with the screen at
        // its last sprite, 7.
        Assert.True(scene.moveManager.BGM3.activeSelf && scene.moveManager.Tuki1_Go.activeSelf);
        Assert.False(scene.moveManager.BGM.activeSelf);
        Assert.Same(scene.moveManager.TukimiSyozi_Sp[7], Shows(scene.moveManager.TukimiSyozi_Go));
        scene.Wait(2.4);
        scene.Taps("AAAPushButtonNiwa");
        Assert.Equal("NIWA", scene.View);
    }

    [Fact]
    public void Dig()
    {
        Scene scene = NewGame();
        scene.itemManager.water_In = 1;
        // With water_In set, digging shows Horu1_Go at once and Horu2_Go only after 40 frames,
        // with its sound.
        scene.Taps("AAAAButton_Tuti");
        Assert.True(scene.moveManager.Horu1_Go.activeSelf);
        Assert.False(scene.moveManager.Horu2_Go.activeSelf);
        scene.Wait(0.8);
        Assert.True(scene.moveManager.Horu2_Go.activeSelf);
        Assert.Equal("tuti_Oto", Sounds().Last());
    }

    [Fact]
    public void ReadTheBook()
    {
        // Scene's setup shows Book1_Sp[0] first, so one forward tap shows page 1.
        Scene scene = NewGame().Taps("AAPush_Book1_1");
        Assert.Same(scene.moveManager.Book1_Sp[1], Shows(scene.moveManager.Book1_Go));
        // Ten forward taps in all wrap the book back to page 0; a backward tap from page 0 shows
        // page 9.
        scene.Taps(Enumerable.Repeat("AAPush_Book1_1", 9).ToArray());
        Assert.Same(scene.moveManager.Book1_Sp[0], Shows(scene.moveManager.Book1_Go));
        scene.Taps("AAPush_Book1_2");
        Assert.Same(scene.moveManager.Book1_Sp[9], Shows(scene.moveManager.Book1_Go));
        scene.Taps("AAPush_Book1_2");
        Assert.Same(scene.moveManager.Book1_Sp[8], Shows(scene.moveManager.Book1_Go));
    }

    [Fact]
    public void Escape()
    {
        // Item 25 used on the door sets door to 1; a second tap starts the clear sequence with
        // Clear_fadeout.
        Scene scene = NewGame().Taps("Push_Item25Get", "PushItem5sentaku", "AApushButton_Door");
        Assert.Equal(1, scene.moveManager.door);
        Assert.Equal("lastunlock", Sounds().Last());
        scene.Taps("AApushButton_Door");
        Assert.True(scene.moveManager.Clear_fadeout.activeSelf);
        scene.Wait(4.5);
        // Scene's setup places Title_Clear at x -500; after 225 frames it is at the origin.
        Assert.Equal("(0, 0, 0)", At(scene.moveManager.Title_Clear));
        Assert.True(scene.moveManager.Clear_fadein.activeSelf);
        scene.Wait(4);
        Assert.True(scene.moveManager.Congratulation.activeSelf);
        // OPENURL_Gamen appears only after a further 200 frames.
        Assert.False(scene.moveManager.OPENURL_Gamen.activeSelf);
        scene.Wait(4);
        Assert.True(scene.moveManager.OPENURL_Gamen.activeSelf);
    }

    [Fact]
    public void ReviewAndAnotherGame()
    {
        // OpenURL and LoadScene only record their argument in Engine; no address opens and no
        // scene loads.
        NewGame().Taps("AAPush_Review", "AAPush_Another");
        Assert.StartsWith("https://", Engine.openedURL);
        Assert.Equal("TitleScene", Engine.loadedScene);
    }

    [Fact]
    public void Music()
    {
        // BgmOnOff swaps BGM for BGM2, and once hare_In is 1 it plays BGM3 alone.
        Scene scene = NewGame().Taps("AABgmOnOff");
        Assert.False(scene.moveManager.BGM.activeSelf);
        Assert.True(scene.moveManager.BGM2.activeSelf);
        scene.moveManager.hare_In = 1;
        scene.Taps("AABgmOnOff");
        Assert.True(scene.moveManager.BGM3.activeSelf);
        Assert.False(scene.moveManager.BGM2.activeSelf || scene.moveManager.BGM.activeSelf);
    }

    [Fact]
    public void SavedProgress()
    {
        Scene scene = NewGame().Taps("Push_Item16Get", "PushItem6sentaku", "AKey2_ari", "PushItem6sentaku", "AAAPushButtonSkakureopen", "PushButton 1:1", "AButton_Pass_Open1", "PushButtonRight");
        scene.moveManager.hare_In = 1;
        scene.moveManager.tuti_In = 1;
        // One frame runs Update on each script after the flags are set by hand, before Save writes
        // the file.
        scene.Frame();
        PlayerPrefs.Save();
        // A new Scene calls Engine.NewScene, which reloads PlayerPrefs from the file, so every
        // value asserted below must have come through the file.
        Scene next = new Scene();
        Assert.Equal(1, next.itemManager.haveItem16);
        Assert.Equal(1, next.itemManager.key2_In);
        Assert.Equal(1, next.moveManager.t1open);
        Assert.Equal(1, next.moveManager.kakure_In);
        Assert.Equal(1, next.moveManager.hare_In);
        Assert.Equal(1, next.moveManager.tuti_In);
        Assert.Equal("WALL_FRONT", next.View);
        Assert.Same(next.itemManager.item6[2], Shows(next.itemManager.Item6_Icon));
    }

    [Fact]
    public void StartANewGame()
    {
        // All runs on every script that declares it, here both managers, clearing items, keys and
        // opened locks.
        Scene scene = NewGame().Taps("Push_Item2Get", "PushItem2sentaku", "AKey_ari", "PushButton 1:1", "AButton_Pass_Open1", "All");
        Assert.Equal(0, scene.itemManager.haveItem2 + scene.itemManager.key_In + scene.moveManager.t1open);
        PlayerPrefs.Save();
        Scene next = new Scene();
        // The reset also reached the file, so the next launch starts clear and shows item 2 to
        // pick up again.
        Assert.Equal(0, next.itemManager.haveItem2 + next.itemManager.key_In + next.moveManager.t1open);
        Assert.True(next.itemManager.Item2_Ari.activeSelf);
    }
}
