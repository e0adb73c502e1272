// The web player's part: Web|Mobile Ours|Sitelocked pageURL gameBytes [Preloader|Bratalin]...
using System;
using UnityEngine;

// Runs the preloader from command-line arguments and replays button clicks, then simulates up to
// 300 frames at 30 fps, streaming 100000 bytes each and printing the UI state whenever it changes.
Application.absoluteURL = args[2];
Application.gameBytes = int.Parse(args[3]);
PreLoader preloader = new PreLoader
{
	CurrentDeviceType = Enum.Parse<PreLoader.DeviceType>(args[0]),
	GameType = Enum.Parse<PreLoader.SelectedGameType>(args[1]),
	url1Contains = "games.example",
	url2Contains = "sponsor.example",
	BratalinLink = "http://bratalin.example/",
	label = new UILabel(),
	progressBar = new UISlider(),
	loadingImage = new GameObject { activeSelf = false },
	splashScreens = new[] { new GameObject(), new GameObject() }
};

// Any argument other than Preloader counts as a Bratalin click.
foreach (string button in args[4..])
	if (button == "Preloader")
		preloader.ClickedPreloader();
	else
		preloader.ClickedBratalin();

if (preloader.CurrentDeviceType == PreLoader.DeviceType.Mobile)
	preloader.StartCoroutine(preloader.CR_LoadNextSplash());

string lastLine = null;
for (int frame = 0; frame < 300 && Application.loadedLevel == null; frame++)
{
	// With gameBytes 1000000, stream progress reaches 1 after the tenth frame.
	Application.streamedBytes += 100000;
	preloader.Update();
	preloader.Frame(1f / 30f);
	// splash is -1 when no splash screen is active.
	string line = $"label: {preloader.label.text}, bar: {preloader.progressBar.gameObject.activeSelf}, splash: {Array.FindIndex(preloader.splashScreens, splash => splash.activeSelf)}, loading: {preloader.loadingImage.activeSelf}";
	if (line != lastLine)
		Console.WriteLine(lastLine = line);
}
