// Plays Unity's part for one scene and one race: builds the objects, fills their serialized
// fields, sends Start and the trigger events, and prints what the views show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

// Builds one scene by hand and runs one race through it in a fixed order. Every object goes
// through Make and every field through Set. Start then goes to each object in creation order,
// followed by Begin, the wheels through the trace zone, three rounds of bots and player, the ads
// and the prefs reset. Each step prints what it changed, so the console shows the race step by
// step.
List<GameObject> scene = new List<GameObject>();
GameObject Make(string name, string tag = "Untagged")
{
	GameObject gameObject = new GameObject(name) { tag = tag };
	scene.Add(gameObject);
	return gameObject;
}
void Set(object component, string field, object value)
{
	// The field may be private, but its name must match an instance field of the component's type,
	// or GetField gives null and SetValue throws.
	component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
}

GameObject ui = Make("UI");
Text roundsView = ui.AddComponent<Text>();
Text resultView = ui.AddComponent<Text>();
Set(ui.AddComponent<CheckpointManager>(), "_roundsView", roundsView);
Set(ui.AddComponent<LevelCompliter>(), "_resultView", resultView);

ChekPoint[] chekPoints = new ChekPoint[3];
for (int i = 0; i < 3; i++)
	chekPoints[i] = Make("ChekPoint" + i).AddComponent<ChekPoint>();
// Links the checkpoints in a ring: (i + 1) % 3 sends 0 to 1, 1 to 2 and 2 back to 0.
for (int i = 0; i < 3; i++)
	Set(chekPoints[i], "_nextChekPoint", chekPoints[(i + 1) % 3]);
Set(chekPoints[0], "_active", true);
Set(chekPoints[2], "_lastInRound", true);

GameObject zone = Make("TraceZone");
TracePhisics trace = zone.AddComponent<TracePhisics>();
trace.WStifnesForward = trace.WStifnesFriction = 0.5f;
Collider player = Make("Player", "Player").AddComponent<Collider>();
string Grip(WheelCollider wheel)
{
	return "forward " + wheel.forwardFriction.stiffness + ", sideways " + wheel.sidewaysFriction.stiffness;
}
WheelCollider[] wheels = { Make("FrontWheel", "WheelF").AddComponent<WheelCollider>(), Make("RearWheel", "WheelR").AddComponent<WheelCollider>() };

Collider Bot(string name)
{
	GameObject bot = Make(name, "Bot");
	bot.AddComponent<CarController>();
	bot.AddComponent<BotChecker>();
	Set(bot.AddComponent<BotControlle>(), "_name", name);
	return bot.AddComponent<Collider>();
}
Collider[] bots = { Bot("Red"), Bot("Blue") };
void PrintRiding()
{
	foreach (Collider bot in bots)
		Console.WriteLine(bot.gameObject.name + " may ride: " + bot.GetComponent<CarController>().canRide);
}
GameObject finishLine = Make("FinishLine");
finishLine.AddComponent<BotCheckpoint>();

// SendMessage calls Start only on components that declare it and skips the rest, so Text and
// Collider need none.
foreach (GameObject gameObject in scene)
	gameObject.SendMessage("Start");
Console.WriteLine("Rounds view: " + roundsView.text);
PrintRiding();
// Printing canRide before and after Begin shows what Begin changed for the bots that already got
// Start.
BotChecker.Begin();
PrintRiding();

foreach (WheelCollider wheel in wheels)
{
	zone.SendMessage("OnTriggerEnter", wheel);
	Console.WriteLine(wheel.tag + " in the zone: " + Grip(wheel));
	zone.SendMessage("OnTriggerExit", wheel);
	Console.WriteLine(wheel.tag + " after it: " + Grip(wheel));
}

// Red crosses the line ahead of the player each round, Blue behind.
for (int round = 0; round < 3; round++)
{
	finishLine.SendMessage("OnTriggerEnter", bots[0]);
	// Each round the player passes all three checkpoints in ring order: 0, then 1, then 2.
	foreach (ChekPoint chekPoint in chekPoints)
		chekPoint.gameObject.SendMessage("OnTriggerEnter", player);
	finishLine.SendMessage("OnTriggerEnter", bots[1]);
	Console.WriteLine("Rounds view: " + roundsView.text);
}
Console.WriteLine("Result view: " + resultView.text);

Ads.RequestInterstitial();
Ads.ShowAd();
VideoAds.RequestInterstitial();
Console.WriteLine("VideoAds.ShowAd: " + VideoAds.ShowAd());
// Prefs that an earlier run left.
File.WriteAllText("playerprefs", "level=2\n");
Make("Reset").AddComponent<Reset>().Delete();
Console.WriteLine("Saved prefs after Delete: " + File.ReadAllLines("playerprefs").Length);
