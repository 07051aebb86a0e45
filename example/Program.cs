// Plays the Unity engine's part: builds each scene's objects with the values the inspector would
// give them, sends Awake, Start and Update, and calls a button's or a tap's method by its name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// The current scene's objects, in creation order. Send and the screen line walk them in this
// order, and Load empties the list before it builds the next scene.
List<GameObject> scene = new List<GameObject>();
Load(0);
string line;
while (!Application.quit && (line = Console.ReadLine()) != null) {
	// A number is seconds of play, run as 0.02 s frames, 50 to a second: "0.5" gives 25 Update
	// messages. Any other line is sent as a method name.
	if (float.TryParse(line, out float seconds)) {
		Time.deltaTime = 0.02f;
		for (int frame = 0; frame < seconds * 50; frame++) Send("Update");
	} else Send(line);
	// LoadScene only records the index, so the new scene is built here, after every object has had
	// this line's messages.
	if (SceneManager.requested is int index) Load(index);
	string screen = "screen:";
	foreach (GameObject go in scene) {
		if (go.GetComponent<Text>() is Text text) screen += " " + go.name + " \"" + text.text + "\"";
		if (go.GetComponent<Slider>() is Slider slider) screen += " " + go.name + " " + slider.value + "/" + slider.maxValue;
		// The screen line reports each Text, each Slider as value/max, and each inactive object.
		if (!go.activeSelf) screen += " " + go.name + " hidden";
	}
	Console.WriteLine(screen);
}

// Sends the message to the scene's active objects.
void Send (string methodName) {
	foreach (GameObject go in scene)
		if (go.activeSelf) go.SendMessage(methodName);
}

GameObject Create (string name) {
	GameObject go = new GameObject(name);
	scene.Add(go);
	return go;
}

T Add<T> (string name) where T : Component, new() {
	return Create(name).AddComponent<T>();
}

void Load (int index) {
	Console.WriteLine("scene " + index);
	// The request is cleared before Awake and Start, so it loads once. A LoadScene sent from those
	// messages waits until after the next input line.
	SceneManager.requested = null;
	scene.Clear();
	if (index == 0) {
		GlobalSettings settings = Add<GlobalSettings>("GlobalSettings");
		settings.appstore = GlobalSettings.AppStores.google;
		settings.appLovinSDKkey = "example-sdk-key";
		settings.rateGameLink_googlePlay = "https://play.google.com/store/apps/details?id=com.example.pain";
		Add<AppLovingSettings>("AppLovin");
	} else if (index == 1) {
		Add<MainGameUI>("Menu").bestScoreText = Add<Text>("BestScore");
	} else {
		UI_Script ui = Add<UI_Script>("UI");
		ui.started = true;
		ui.main_Panel = Create("MainPanel");
		ui.GO_Panel = Create("GameOverPanel");
		ui.GO_Panel.SetActive(false);
		ui.painCount = Add<Text>("Pain");
		ui.bestCount = Add<Text>("Best");
		ui.timeCount = Add<Text>("Time");
		ui.positioner = Add<Positioner>("Positioner");
		tester progress = Add<tester>("Progress");
		progress.slider = Add<Slider>("Slider");
		progress.goal = 40;
		progress.maxGoal = 100;
	}
	// Each scene gets a Stages object, so scene-change and quit messages work anywhere. Awake
	// reaches all objects before any of them gets Start.
	Add<Stages>("Stages");
	Send("Awake");
	Send("Start");
}
