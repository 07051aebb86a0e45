/*
 * Tests the game's scripts by building their objects directly, setting fields as the inspector
 * would and sending engine messages by name. The constructor resets the saved prefs and the ad
 * flag and captures the console. Each test therefore starts clean and can assert on printed calls
 * such as OpenURL or the AppLovin lines. Round wires up a game-scene UI for the timer and Skip
 * tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the tests share the engine's statics, so they run one at a time.
public class GameTests {

	StringWriter console = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		AppLovingSettings.shown = false;
		Console.SetOut(console);
	}

	/// <summary>
	/// Objects made here belong to no scene list and get only the messages a test sends them.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void StoreSettingsLandInPlayerPrefsAndTheAdCheatTurnsAdsOff () {
		GlobalSettings settings = Add<GlobalSettings>("GlobalSettings");
		settings.appstore = GlobalSettings.AppStores.amazon;
		settings.AdCheatToTurnOff = true;
		// Every public string field gets its own name plus " value", so the assertions below cover
		// each one without listing them.
		foreach (var field in typeof(GlobalSettings).GetFields())
			if (field.FieldType == typeof(string)) field.SetValue(settings, field.Name + " value");

		settings.gameObject.SendMessage("Awake");

		Assert.Equal("amazon", PlayerPrefs.GetString("appstore"));
		foreach (var field in typeof(GlobalSettings).GetFields())
			if (field.FieldType == typeof(string)) Assert.Equal(field.Name + " value", PlayerPrefs.GetString(field.Name));
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdverts"));
		Assert.False(settings.AdCheatToTurnOff);
	}

	[Fact]
	public void OneAdASessionAndALaterCopyHidesItself () {
		PlayerPrefs.SetString("appLovinSDKkey", "key-1");
		GameObject first = Add<AppLovingSettings>("AppLovin").gameObject;
		GameObject later = Add<AppLovingSettings>("AppLovin").gameObject;

		first.SendMessage("Awake");
		first.SendMessage("Start");
		later.SendMessage("Awake");

		// The key is read from PlayerPrefs and set before the SDK is initialized.
		Assert.Contains("AppLovin.SetSdkKey key-1\nAppLovin.InitializeSdk", console.ToString());
		// Two copies woke, yet the interstitial was printed once, and the later copy deactivated
		// itself.
		Assert.Single(console.ToString().Split("\n"), "AppLovin.ShowInterstitial");
		Assert.False(later.activeSelf);
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(0, true)]
	public void NoAdWithNoAdvertsOrInEditor (int noAdverts, bool inEditor) {
		PlayerPrefs.SetInt("NoAdverts", noAdverts);
		AppLovingSettings ads = Add<AppLovingSettings>("AppLovin");
		ads.inEditor = inEditor;

		ads.gameObject.SendMessage("Awake");
		ads.gameObject.SendMessage("Start");
		// With NoAdverts at 1, a direct ShowAd call must also print nothing.
		if (!inEditor) ads.ShowAd();

		Assert.DoesNotContain("ShowInterstitial", console.ToString());
	}

	[Fact]
	public void MenuShowsTheBestScore () {
		PlayerPrefs.SetInt("BestPain", 7);
		MainGameUI menu = Add<MainGameUI>("Menu");
		menu.bestScoreText = Add<Text>("BestScore");

		menu.gameObject.SendMessage("Start");

		Assert.Equal("Best Score: 7", menu.bestScoreText.text);
	}

	[Fact]
	public void SceneButtonsLoadTheirScenesAndQuit () {
		GameObject stages = Add<Stages>("Stages").gameObject;

		stages.SendMessage("MainScene");
		Assert.Equal(1, SceneManager.requested);
		stages.SendMessage("MainGame");
		Assert.Equal(2, SceneManager.requested);
		stages.SendMessage("QuitGame");
		Assert.True(Application.quit);
	}

	/// <summary>
	/// Wires a UI_Script like the game scene, with the game-over panel hidden, then taps the
	/// Positioner so its pain count equals taps.
	/// </summary>
	static UI_Script Round (int taps) {
		UI_Script ui = Add<UI_Script>("UI");
		ui.started = true;
		ui.GO_Panel = new GameObject("GO_Panel");
		ui.GO_Panel.SetActive(false);
		ui.main_Panel = new GameObject("main_Panel");
		ui.painCount = Add<Text>("Pain");
		ui.bestCount = Add<Text>("Best");
		ui.timeCount = Add<Text>("Time");
		ui.positioner = Add<Positioner>("Positioner");
		for (int tap = 0; tap < taps; tap++) ui.positioner.gameObject.SendMessage("OnMouseDown");
		return ui;
	}

	[Fact]
	public void RoundCountsDownAndSavesAHigherBest () {
		PlayerPrefs.SetInt("BestPain", 2);
		UI_Script ui = Round(3);
		// At one second a frame, 24 frames leave 1 on the timer, and the 25th frame reaches 0 and
		// ends the round.
		Time.deltaTime = 1;

		for (int frame = 0; frame < 24; frame++) ui.gameObject.SendMessage("Update");
		Assert.Equal("1", ui.timeCount.text);
		Assert.False(ui.GO_Panel.activeSelf);
		ui.gameObject.SendMessage("Update");

		// Three taps beat the stored best of 2, so pain and best both show 3.
		Assert.Equal(("0", "3", "3"), (ui.timeCount.text, ui.painCount.text, ui.bestCount.text));
		Assert.Equal((true, false), (ui.GO_Panel.activeSelf, ui.main_Panel.activeSelf));
	}

	[Fact]
	public void SkipEndsAtOnceAndKeepsABetterBest () {
		PlayerPrefs.SetInt("BestPain", 5);
		UI_Script ui = Round(1);

		ui.Skip();

		// One tap is below the stored 5, so the best stays 5.
		Assert.Equal(("1", "5"), (ui.painCount.text, ui.bestCount.text));
		Assert.Equal((true, false), (ui.GO_Panel.activeSelf, ui.main_Panel.activeSelf));
	}

	[Theory]
	[InlineData("google", "googlePlay")]
	[InlineData("amazon", "amazon")]
	[InlineData("ios", "ios")]
	[InlineData("steam", null)]
	public void RateOpensTheLinkOfTheConfiguredStore (string store, string link) {
		PlayerPrefs.SetString("appstore", store);
		// Each link is set to its store's name, so the opened URL shows which one was picked.
		// Steam has no link, so nothing opens.
		foreach (string name in new[] { "googlePlay", "amazon", "ios" })
			PlayerPrefs.SetString("rateGameLink_" + name, name);

		Add<UI_Script>("UI").RateGame();

		// Either no URL opens, or the link must be followed by a newline, so it is matched whole.
		if (link == null) Assert.DoesNotContain("OpenURL", console.ToString());
		else Assert.Contains("OpenURL " + link + "\n", console.ToString());
	}

	[Fact]
	public void SliderShowsTheGoalOfTheMaximum () {
		tester progress = Add<tester>("Progress");
		progress.slider = Add<Slider>("Slider");
		progress.maxGoal = 10;
		progress.goal = 4;

		// One Start and one Update leave the slider at 4 of a maximum of 10.
		progress.gameObject.SendMessage("Start");
		progress.gameObject.SendMessage("Update");

		Assert.Equal((10f, 4f), (progress.slider.maxValue, progress.slider.value));
	}
}
