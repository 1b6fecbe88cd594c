/*
 * Unit tests for the level-select, level-card and vehicle menus. Each test builds slots or cards
 * with the Host helpers, and most run a frame so the scripts start. Taps are made by calling
 * leftMove, LoadScene or LoadLevMenu directly, and onAnimComp is sent by hand because no animation
 * plays. Results are read from Application.loadedLevel, the loading screen's activeSelf, the
 * sibling order and the animator controller names. PlayerPrefs persists between tests, so each
 * test that depends on LevNo sets it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	readonly GameObject loading;

	public MenuTests()
	{
		Scene.Clear();
		loading = new GameObject("Loading");
		loading.AddComponent<LoadingScreen46>();
	}

	/// <summary>
	/// Every slot starts locked and shown, with its unlocked card hidden. One frame then runs so
	/// that LoadLev can apply the saved LevNo before the caller checks.
	/// </summary>
	static LoadLev LevelSelect()
	{
		LoadLev levels = new GameObject("Levels").AddComponent<LoadLev>();
		levels.locked = new GameObject[10];
		levels.unlocked = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			levels.locked[i] = new GameObject("Locked" + i);
			levels.unlocked[i] = new GameObject("Unlocked" + i);
			levels.unlocked[i].SetActive(false);
		}
		Engine.Frame();
		return levels;
	}

	[Fact]
	public void SavedProgressUnlocksLevelCards()
	{
		// With LevNo 5, slots 1 to 3 must open and slot 4 must stay locked, so here slot i opens
		// when i is below LevNo - 1.
		PlayerPrefs.SetInt("LevNo", 5);
		LoadLev levels = LevelSelect();
		for (int i = 1; i <= 3; i++)
		{
			Assert.False(levels.locked[i].activeSelf);
			Assert.True(levels.unlocked[i].activeSelf);
		}
		Assert.True(levels.locked[4].activeSelf);
		Assert.False(levels.unlocked[4].activeSelf);

		levels.LoadLevMenu(7);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void NoProgressUnlocksNothing()
	{
		// An unset key also reads as 0. It must leave every slot locked, slot 0 included.
		PlayerPrefs.SetInt("LevNo", 0);
		LoadLev levels = LevelSelect();
		Assert.All(levels.locked, card => Assert.True(card.activeSelf));
		Assert.All(levels.unlocked, card => Assert.False(card.activeSelf));
	}

	static menuSr[] LevelCards()
	{
		// The cards sit in sibling order from CAR1 at index 0 to CAR30 at index 29, and the last
		// is drawn on top.
		GameObject[] cards = Host.Cards(Enumerable.Range(1, 30).Select(n => ("CAR" + n, "Button")).ToArray());
		return cards.Select(card => card.AddComponent<menuSr>()).ToArray();
	}

	[Fact]
	public void TopLevelCardLoadsItsLevelOnceReached()
	{
		PlayerPrefs.SetInt("LevNo", 4);
		menuSr[] cards = LevelCards();
		// Index 29 puts CAR3 on top. With LevNo 4, the test expects it to load scene 5.
		cards[2].transform.SetSiblingIndex(29);

		cards[2].LoadScene();
		Assert.Equal(5, Application.loadedLevel);
		Assert.True(loading.activeSelf);
	}

	[Fact]
	public void LevelCardLoadsNothingUntilReachedOrOnTopButTheFirstAlwaysLoads()
	{
		PlayerPrefs.SetInt("LevNo", 3);
		menuSr[] cards = LevelCards();
		cards[2].transform.SetSiblingIndex(29);
		// With LevNo 3, CAR3 on top and CAR1 off the top must load nothing and leave the loading
		// screen hidden.
		cards[2].LoadScene();
		cards[0].LoadScene();
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(loading.activeSelf);

		cards[0].transform.SetSiblingIndex(29);
		cards[0].LoadScene();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void CardCarouselSlidesATappedCardToTheTopAndLoadsTheTopCar()
	{
		// Each card's animObj1 is the next card and its animObj2 the one after that, wrapping
		// around.
		GameObject[] cards = Host.Cards(("CARRED", "Button2"), ("CARBLUE", "Button1"), ("CARYELLOW", "Button"));
		menuSr[] menus = cards.Select((card, i) =>
		{
			menuSr menu = card.AddComponent<menuSr>();
			menu.animObj1 = cards[(i + 1) % 3];
			menu.animObj2 = cards[(i + 2) % 3];
			return menu;
		}).ToArray();
		Engine.Frame();

		// A tap on CARRED, the bottom card, must move each controller one card along and start all
		// three animators without loading anything.
		menus[0].leftMove();
		Assert.Equal(new[] { "Button1", "Button2", "Button" }, cards.Select(Scene.Controller));
		Assert.All(cards, card => Assert.True(card.GetComponent<Animator>().enabled));
		Assert.Equal(0, Application.loadedLevel);

		// After onAnimComp the sibling order must be reversed, with CARRED on top at index 2.
		cards[0].SendMessage("onAnimComp");
		Assert.Equal(new[] { 2, 1, 0 }, cards.Select(card => card.transform.GetSiblingIndex()));

		menus[0].leftMove();
		Assert.True(loading.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
	}

	static MenuDragSR[] VehicleCards(GameObject[] cards, GameObject helptext)
	{
		return cards.Select((card, i) =>
		{
			MenuDragSR menu = card.AddComponent<MenuDragSR>();
			menu.animObj1 = cards[(i + 1) % 3];
			menu.animObj2 = cards[(i + 2) % 3];
			menu.helptext1 = helptext;
			return menu;
		}).ToArray();
	}

	[Fact]
	public void VehicleMenuStoresTheChosenVehicle()
	{
		GameObject[] cards = Host.Cards(("CARRED", "Button2"), ("CARBLUE", "Button1"), ("CARYELLOW", "Button"));
		MenuDragSR[] menus = VehicleCards(cards, null);
		Engine.Frame();

		// Tapping CARBLUE sets the vehicle controllers Button5 to Button3, and onAnimComp then
		// puts CARBLUE on top.
		menus[1].leftMove();
		Assert.Equal(new[] { "Button5", "Button4", "Button3" }, cards.Select(Scene.Controller));
		cards[1].SendMessage("onAnimComp");
		Assert.Equal(2, cards[1].transform.GetSiblingIndex());

		// A tap on the top card must store bikeType 2 for CARBLUE, then show the loading screen
		// and load scene 2.
		menus[1].leftMove();
		Assert.Equal(2, SwipeSimpleCS.bikeType);
		Assert.True(loading.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HelpTextHidesAfterTwoSecondsOrWhenItsCardLeavesTheTop()
	{
		GameObject helptext = new GameObject("Help");
		GameObject[] cards = Host.Cards(("CARRED", "Button2"), ("CARYELLOW", "Button1"), ("CARBLUE", "Button"));
		VehicleCards(cards, helptext);

		// The help text stays shown at 1.5 s and must be hidden once the frame times add up to 2
		// s.
		Engine.Frame(1.5f);
		Assert.True(helptext.activeSelf);
		Engine.Frame(0.5f);
		Assert.False(helptext.activeSelf);

		// Shown again, the help text must hide once onAnimComp reaches CARBLUE, the top card, and
		// one frame runs.
		helptext.SetActive(true);
		cards[2].SendMessage("onAnimComp");
		Engine.Frame();
		Assert.False(helptext.activeSelf);
	}
}
