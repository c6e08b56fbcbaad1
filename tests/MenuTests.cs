/*
 * Tests that drive the menu scene through Play, setting prefs or the store's paid flag, typing
 * clicks, keys and waits, and then checking named controls, saved prefs, the loaded scene name and
 * the printed log. Restart followed by Run starts the game again on the same prefs file, so those
 * tests check what a later launch reads back from what an earlier run saved.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuStartRestoresSavedPositionsAndUnlocksTheirButtons()
	{
		// The saved stage count is 1, with position 2 saved for stage 1 and position 1 for stage
		// 2. The checks expect stage buttons up to index 0 and position buttons up to the saved
		// index to be enabled, and none beyond them.
		PlayerPrefs.SetInt("stageIs", 1);
		PlayerPrefs.SetInt("Level_Position_1", 2);
		PlayerPrefs.SetInt("Level_Position_2", 1);
		Run();
		Assert.Equal(2, Get<stages>("menu").stage1Pos);
		Assert.True(Control("scene1_PosButtons2").IsEnabled);
		Assert.True(Control("spriteButtons0").IsEnabled);
		Assert.True(Control("scene2_PosButtons1").IsEnabled);
		Assert.False(Control("scene2_PosButtons2").IsEnabled);
		Assert.False(Control("spriteButtons1").IsEnabled);
		Assert.False(Control("scene3_PosButtons0").IsEnabled);
		// Restart keeps the prefs file, so the second start reads stageIs 8, which enables
		// spriteButtons7.
		PlayerPrefs.SetInt("stageIs", 8);
		Restart();
		Run();
		Assert.True(Control("spriteButtons7").IsEnabled);
		Assert.True(Control("scene9_PosButtons0").IsEnabled);
	}

	[Theory]
	[InlineData("click MainMenu", true)]
	[InlineData("key Escape", false)]
	public void MenuSwitcherShowsTheLevelsOnlyWhenAStageAskedAndClearsTheFlag(string back, bool levels)
	{
		// Only the MainMenu click shows the levels panel on return. Escape shows the title panel
		// instead, and the static flag is false afterwards in both cases.
		Run("click stage_1x1", "wait 0.1", back, "wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(levels, Control("levelsPanel").IsVisible);
		Assert.Equal(!levels, Control("titlePanel").IsVisible);
		Assert.False(MenuSwitcher.fadeLevels);
	}

	[Fact]
	public void BuyingStaysLockedWhileUnpaidAndUnlocksTheScenesOncePaid()
	{
		// Run returns what the commands printed, so the purchase outcome is checked in the log.
		Assert.Contains("purchase unlocklevels: not paid", Run("click buyLevels", "wait 0.1"));
		Assert.True(Control("unlocks_Park_Scene0").IsVisible);
		Assert.False(Control("MainAbstractoButton0").IsEnabled);
		Assert.Equal(0, PlayerPrefs.GetInt("hasBoughtStages"));

		// Play's constructor resets every static, so paid starts false in each test and must be
		// set here.
		InAppStore.paid = true;
		Assert.Contains("purchase unlocklevels: paid", Run("click buyLevels", "wait 0.1"));
		foreach (string scene in new[] { "Park", "Abstracto", "TopsyTerby" })
		{
			Assert.False(Control("unlocks_" + scene + "_Scene0").IsVisible);
			Assert.True(Control("unlocks_" + scene + "_Scene2").IsVisible);
			Assert.True(Control("Main" + scene + "Button0").IsEnabled);
			Assert.True(Control("activateSceneSprite_" + scene).IsInteractive);
		}
	}

	[Fact]
	public void RestoringStaysLockedWhileUnpaidAndOncePaidUnlocksTheScenesNowAndAtTheNextStart()
	{
		// A Park position saved before the restore shows up in the Park position buttons after the
		// next start.
		PlayerPrefs.SetInt("Park_Level_Position", 2);
		Assert.Contains("restore purchases: nothing to restore", Run("click RestorePurchases", "wait 0.1"));
		Assert.False(Control("MainParkButton0").IsEnabled);

		InAppStore.paid = true;
		Run("click RestorePurchases", "wait 0.1");
		Assert.True(Control("MainParkButton0").IsEnabled);
		// Paid is cleared before the restart, so the unlocked buttons after it come from what the
		// restore saved and not from the store.
		InAppStore.paid = false;
		Restart();
		Run();
		Assert.True(Control("MainTopsyTerbyButton0").IsEnabled);
		Assert.True(Control("park_Scene_PosButtons1").IsEnabled);
		Assert.False(Control("park_Scene_PosButtons2").IsEnabled);
	}

	[Theory]
	[InlineData("google", "market://search")]
	[InlineData("amazon", "amzn://apps")]
	[InlineData("ios", "itms://itunes.com")]
	public void StoreLinksOpenForTheStoreTheStartSceneWrote(string store, string moreGames)
	{
		// Set before the first Run because Game.Begin runs there, and the start scene then writes
		// this value to the "appstore" pref.
		Game.store = store;
		string shown = Run("click popTheFruit", "click galaxyClash", "click pocketPocker", "click MoreGames");
		Assert.Equal(store, PlayerPrefs.GetString("appstore"));
		// Splitting on the marker gives one more piece than there are matches; four clicks give
		// five pieces, so 4.
		Assert.Equal(4, shown.Split("open URL: ").Length - 1);
		Assert.Contains("open URL: " + moreGames, shown);
	}

	[Theory]
	[InlineData("stage_1x20", "stage20")]
	[InlineData("mainGame", "stage1")]
	[InlineData("quickStart", "stage1")]
	[InlineData("park_Stage", "Volcano")]
	[InlineData("abstracto2_Stage", "MotherBoard")]
	[InlineData("topsyterby_Stage", "Aztec")]
	public void MenuButtonsLoadTheirScene(string button, string scene)
	{
		Assert.Contains("scene loaded: ", Run("click " + button, "wait 0.1"));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("click restart", "stage3")]
	[InlineData("click next", "stage4")]
	[InlineData("click mainMenu", "menu")]
	[InlineData("click mainMenu_WIN", "menu")]
	[InlineData("key N", "stage4")]
	public void StageButtonsAndKeysNavigate(string command, string scene)
	{
		// stage_1x3 loads stage3, so restart reloads it, while next and the N key move to stage4.
		Run("click stage_1x3", "wait 0.1", command, "wait 0.1");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void QuitClosesTheGame()
	{
		Assert.Contains("quit", Run("click quit"));
	}

	[Fact]
	public void PrefSetWipesThePrefs()
	{
		// A saved value is set first so that the empty prefs afterwards show the wipe.
		PlayerPrefs.SetInt("stageIs", 3);
		Run("click prefSet", "wait 0.1");
		Assert.Empty(PlayerPrefs.All);
		Assert.False(Get<stages>("menu").prefSet);
	}
}
