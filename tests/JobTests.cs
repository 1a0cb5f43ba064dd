/*
 * Runs the game's scripts without a Unity player. Each test builds its own objects, sets
 * serialized fields through Set, and sends Start and trigger messages through SendMessage. It then
 * asserts on view text, wheel grip, canRide, console output or the prefs file. Object._live only
 * grows, so objects from earlier tests stay findable, and Clear empties the static fields that a
 * test must see as new.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

// One class, so that the tests run one at a time over the engine's live objects and the static
// events and ads.
public class JobTests
{
	static void Set(object component, string field, object value)
	{
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
	}

	// Empties a static field, as a fresh scene has it.
	static void Clear(Type type, string field)
	{
		// Needs a non-public static field of that name on the type itself; setting it to null
		// drops whatever an earlier test left there.
		type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
	}

	static (float, float) Grip(WheelCollider wheel)
	{
		return (wheel.forwardFriction.stiffness, wheel.sidewaysFriction.stiffness);
	}

	// A level's UI: a CheckpointManager of the given rounds and a LevelCompliter, started.
	static (Text rounds, Text result, LevelCompliter compliter) Level(int rounds)
	{
		GameObject ui = new GameObject("UI");
		Text roundsView = ui.AddComponent<Text>(), resultView = ui.AddComponent<Text>();
		CheckpointManager manager = ui.AddComponent<CheckpointManager>();
		manager._roundsToGo = rounds;
		Set(manager, "_roundsView", roundsView);
		LevelCompliter compliter = ui.AddComponent<LevelCompliter>();
		Set(compliter, "_resultView", resultView);
		// Sent after the fields are set, so Start sees the views and the round count; Text has no
		// Start and is skipped.
		ui.SendMessage("Start");
		return (roundsView, resultView, compliter);
	}

	[Fact]
	public void TraceZoneSetsWheelGripAndLeavesOtherColliders()
	{
		GameObject zone = new GameObject("Zone");
		TracePhisics trace = zone.AddComponent<TracePhisics>();
		trace.WStifnesForward = 3;
		trace.WStifnesFriction = 4;
		WheelCollider front = new GameObject("Front") { tag = "WheelF" }.AddComponent<WheelCollider>();
		WheelCollider rear = new GameObject("Rear") { tag = "WheelR" }.AddComponent<WheelCollider>();
		WheelCollider other = new GameObject("Other").AddComponent<WheelCollider>();
		foreach (WheelCollider wheel in new[] { front, rear, other })
			zone.SendMessage("OnTriggerEnter", wheel);
		// Only tagged wheels change: in the zone the front gets 1 and 1, and the rear gets the
		// zone's 3 and 4.
		Assert.Equal((1f, 1f), Grip(front));
		Assert.Equal((3f, 4f), Grip(rear));
		foreach (WheelCollider wheel in new[] { front, rear, other })
			zone.SendMessage("OnTriggerExit", wheel);
		Assert.Equal((2f, 1f), Grip(front));
		Assert.Equal((2f, 2f), Grip(rear));
		// The untagged wheel keeps the struct defaults, stiffness 0 both ways.
		Assert.Equal((0f, 0f), Grip(other));
	}

	[Fact]
	public void PlayerCountsRoundsThroughActiveCheckpointsAndFinishes()
	{
		var level = Level(2);
		ChekPoint first = new GameObject("First").AddComponent<ChekPoint>();
		ChekPoint last = new GameObject("Last").AddComponent<ChekPoint>();
		Set(first, "_nextChekPoint", last);
		Set(last, "_nextChekPoint", first);
		Set(first, "_active", true);
		Set(last, "_lastInRound", true);
		first.gameObject.SendMessage("Start");
		last.gameObject.SendMessage("Start");
		Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		// With 2 rounds the view starts at 1 / 2. Passing first and then last turns it to 2 / 2,
		// and the next such round finishes the level.
		Assert.Equal("1 / 2", level.rounds.text);
		// The last checkpoint isn't active yet.
		last.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal("1 / 2", level.rounds.text);
		first.gameObject.SendMessage("OnTriggerEnter", player);
		last.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal("2 / 2", level.rounds.text);
		Assert.Null(level.result.text);
		first.gameObject.SendMessage("OnTriggerEnter", player);
		last.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal("You win", level.result.text);
	}

	[Fact]
	public void BotsRideOnlyAfterBegin()
	{
		// A scene without bots.
		Clear(typeof(BotChecker), "StartGame");
		// Called before any bot exists, so the first asserts check bots that start after a Begin,
		// and the second Begin shows that it reaches them.
		BotChecker.Begin();
		CarController[] cars = new CarController[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject bot = new GameObject("Bot");
			cars[i] = bot.AddComponent<CarController>();
			bot.AddComponent<BotChecker>();
			bot.SendMessage("Start");
		}
		Assert.All(cars, car => Assert.False(car.canRide));
		BotChecker.Begin();
		Assert.All(cars, car => Assert.True(car.canRide));
	}

	[Fact]
	public void BotFinishesAfterTheLevelsLaps()
	{
		var level = Level(2);
		GameObject bot = new GameObject("Bot") { tag = "Bot" };
		Collider body = bot.AddComponent<Collider>();
		Set(bot.AddComponent<BotControlle>(), "_name", "Red");
		bot.SendMessage("Start");
		GameObject finishLine = new GameObject("FinishLine");
		finishLine.AddComponent<BotCheckpoint>();
		// With Level(2) the first crossing leaves the result empty, and the second gives the name
		// set in _name.
		finishLine.SendMessage("OnTriggerEnter", body);
		Assert.Null(level.result.text);
		finishLine.SendMessage("OnTriggerEnter", body);
		Assert.Equal("Red wins", level.result.text);
	}

	[Fact]
	public void FirstFinisherKeepsTheResult()
	{
		var level = Level(3);
		level.compliter.FinishLevel();
		// The bot's finish finds _finished already true and leaves the text as it is.
		level.compliter.FinishLevelBot("Red");
		Assert.Equal("You win", level.result.text);
	}

	[Fact]
	public void ResetDeletesSavedPrefs()
	{
		// Written first, so that an empty file afterwards shows Delete dropped the saved key.
		File.WriteAllText("playerprefs", "level=2\n");
		new GameObject("Reset").AddComponent<Reset>().Delete();
		Assert.Empty(File.ReadAllLines("playerprefs"));
	}

	[Fact]
	public void AdsShowsItsLoadedInterstitialOnce()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// With no interstitial the first ShowAd must print nothing, and after one show the ad is
		// no longer loaded, so exactly one line is expected.
		Clear(typeof(Ads), "interstitial");
		Ads.ShowAd();
		Ads.RequestInterstitial();
		Ads.ShowAd();
		Ads.ShowAd();
		// Restored before the assert, so a failing assert doesn't leave later output going into
		// the writer.
		Console.SetOut(console);
		Assert.Equal("Interstitial shown: " + Ads.adUnitId + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void VideoAdsAnswersWhetherItShowedTheAd()
	{
		Clear(typeof(VideoAds), "interstitial");
		Assert.False(VideoAds.ShowAd());
		VideoAds.RequestInterstitial();
		// True only for the show of the loaded ad; InterstitialAd.Show clears the loaded flag, so
		// the next call gives false.
		Assert.True(VideoAds.ShowAd());
		Assert.False(VideoAds.ShowAd());
	}
}
