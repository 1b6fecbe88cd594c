// The host's part: builds in code what the scenes would hold, plays a short session through the
// scripts as a player would, and prints what they produced for each part of the game.
using System;
using System.Linq;
using UnityEngine;
using static Host;

// The progress that an earlier play left: levels 1 to 4 are open.
PlayerPrefs.SetInt("LevNo", 5);

// Vehicle menu: CARBLUE on top with its help text showing.
LoadingScreen46 loading = new GameObject("Loading").AddComponent<LoadingScreen46>();
GameObject helptext1 = new GameObject("HelpBlue");
GameObject helptext2 = new GameObject("HelpYellow");
helptext2.SetActive(false);
GameObject[] vehicles = Cards(("CARRED", "Button2"), ("CARYELLOW", "Button1"), ("CARBLUE", "Button"));
MenuDragSR[] vehicleMenus = vehicles.Select((card, i) =>
{
	MenuDragSR menu = card.AddComponent<MenuDragSR>();
	menu.animObj1 = vehicles[(i + 1) % 3];
	menu.animObj2 = vehicles[(i + 2) % 3];
	menu.helptext1 = helptext1;
	menu.helptext2 = helptext2;
	return menu;
}).ToArray();
Engine.Frame(1);
Engine.Frame(1);
bool helpHidden = !helptext1.activeSelf;
vehicleMenus[0].leftMove();
vehicles[0].SendMessage("onAnimComp");
string topVehicle = vehicles.First(card => card.transform.GetSiblingIndex() == 2).name;
vehicleMenus[0].leftMove();
Console.WriteLine($"Vehicle choice: help text hidden after 2 s: {helpHidden}; a tap on CARRED slid {topVehicle} to the top, a second chose bikeType {SwipeSimpleCS.bikeType}, loading screen shown: {loading.gameObject.activeSelf}, scene {Application.loadedLevel}");

// Level menu: a slide of the card carousel, then a tap on the top card.
(LoadLev levels, menuSr[] levelCards) = LevelMenu();
loading = new GameObject("Loading").AddComponent<LoadingScreen46>();
Engine.Frame();
menuSr tapped = levelCards.First(card => card.transform.GetSiblingIndex() == 0);
tapped.leftMove();
bool animating = new[] { tapped.gameObject, tapped.animObj1, tapped.animObj2 }.All(card => card.GetComponent<Animator>().enabled);
GameObject top = TopCard(levelCards);
tapped.gameObject.SendMessage("onAnimComp");
Console.WriteLine($"Card carousel: tapped {tapped.gameObject.name} got {tapped.GetComponent<Animator>().runtimeAnimatorController.name}, animators started: {animating}; the slide's end moved {top.name} to index {top.transform.GetSiblingIndex()}, {TopCard(levelCards).name} is on top");
top = TopCard(levelCards);
top.GetComponent<menuSr>().LoadScene();
Console.WriteLine($"Level cards: {top.name} on top loaded scene {Application.loadedLevel}, loading screen shown: {loading.gameObject.activeSelf}");

// Driving scene.
jCar car = new GameObject("Car").AddComponent<jCar>();
Collider body = car.gameObject.AddComponent<Collider>();
GUITexture gasPedal = Button("Gas", new Rect(1700, 50, 150, 200));
GasScript gas = gasPedal.gameObject.AddComponent<GasScript>();
gas.gasPedal = gasPedal;
gas.car = car;
GUITexture brakePedal = Button("Brake", new Rect(1500, 50, 150, 200));
BrakeScript brake = brakePedal.gameObject.AddComponent<BrakeScript>();
brake.brakePedal = brakePedal;
brake.car = car;
GUITexture gearButton = Button("Gear", new Rect(1300, 50, 100, 100));
GearScript gear = gearButton.gameObject.AddComponent<GearScript>();
gear.gear = gearButton;
gear.backGear = new Texture2D(100, 100);
gear.frontGear = new Texture2D(100, 100);
gear.car = car;
Direction wheel = new GameObject("Wheel").AddComponent<Direction>();
wheel.wheelTexture = new Texture2D(256, 256);
GameObject flame = new GameObject("Flame");
flame.SetActive(false);
TargetSr finish = new GameObject("Finish").AddComponent<TargetSr>();
finish.FlameObj = flame;
new GameObject("Swipe").AddComponent<SwipeControl>().dragDistance = 100;

Frame(TouchAt(1750, 100, TouchPhase.Began, 0), TouchAt(1350, 100, TouchPhase.Began, 1));
Frame(TouchAt(1750, 100, TouchPhase.Stationary, 0), TouchAt(1350, 100, TouchPhase.Stationary, 1));
float held = car.speed;
int gearHeld = car.currentGear;
bool front = gearButton.texture == gear.frontGear;
Frame(TouchAt(1750, 100, TouchPhase.Ended, 0), TouchAt(1350, 100, TouchPhase.Ended, 1));
Console.WriteLine($"Gas pedal: speed {held} while held, {car.speed} when lifted");
Frame(TouchAt(1350, 100, TouchPhase.Began, 1), TouchAt(1550, 100, TouchPhase.Began, 2));
bool braking = car.brakeButton;
Frame(TouchAt(1550, 100, TouchPhase.Ended, 2));
Console.WriteLine($"Brake pedal: brakeButton {braking} while held, {car.brakeButton} when lifted");
Console.WriteLine($"Gear button: a tap held two frames gave gear {gearHeld} (frontGear shown: {front}); a second tap gave gear {car.currentGear} (backGear shown: {gearButton.texture == gear.backGear})");

// A quarter turn counter-clockwise from the top of the wheel, whose centre is at (153, 153).
Frame(TouchAt(153, 253, TouchPhase.Began, 3));
Frame(TouchAt(53, 153, TouchPhase.Moved, 3));
float turned = wheel.GetAngle();
Frame(TouchAt(53, 153, TouchPhase.Ended, 3));
Engine.Frame(0.25f);
float released = wheel.GetAngle();
Engine.Frame(0.25f);
Console.WriteLine($"Steering wheel: a quarter turn counter-clockwise gave GetAngle() {turned:0.###}, 0.25 s after release {released:0.###}, 0.5 s after {wheel.GetAngle()}");

finish.gameObject.SendMessage("OnTriggerEnter", body);
Console.WriteLine($"Finish line: isLevelComplete {Destination.isLevelComplete}, istragetreached {TargetSr.istragetreached}, flame shown: {flame.activeSelf}");

// Back in the level menu, the player taps the card of level 4, unlocked slot 3.
(levels, levelCards) = LevelMenu();
Engine.Frame();
string open = string.Join(", ", Enumerable.Range(1, 9).Where(i => levels.unlocked[i].activeSelf && !levels.locked[i].activeSelf));
levels.LoadLevMenu(6);
Console.WriteLine($"Level select: LevNo {PlayerPrefs.GetInt("LevNo")} unlocked cards {open}; LoadLevMenu(6) loaded scene {Application.loadedLevel}");

// LoadLev with ten locked and unlocked card pairs, the first open, and cards CAR1 to CAR30 with
// CAR1 on top, each wired to the cards beside it.
static (LoadLev, menuSr[]) LevelMenu()
{
	LoadLev levels = new GameObject("Levels").AddComponent<LoadLev>();
	levels.locked = Enumerable.Range(0, 10).Select(i => new GameObject("Locked" + i)).ToArray();
	levels.unlocked = Enumerable.Range(0, 10).Select(i => new GameObject("Unlocked" + i)).ToArray();
	levels.locked[0].SetActive(false);
	foreach (GameObject card in levels.unlocked.Skip(1))
	{
		card.SetActive(false);
	}
	GameObject[] cards = Cards(Enumerable.Range(1, 30).Reverse().Select(n => ("CAR" + n, "Button")).ToArray());
	menuSr[] menus = cards.Select(card => card.AddComponent<menuSr>()).ToArray();
	for (int i = 0; i < 30; i++)
	{
		menus[i].animObj1 = cards[(i + 1) % 30];
		menus[i].animObj2 = cards[(i + 29) % 30];
	}
	return (levels, menus);
}

static GameObject TopCard(menuSr[] cards)
{
	return cards.First(card => card.transform.GetSiblingIndex() == 29).gameObject;
}
