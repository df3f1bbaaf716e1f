// Does Unity's part for the game's opening: builds the intro scene with the game's own scripts
// and runs the stand-in's frames in simulated time, so the intro's 30 s take no real time.
using System;
using UnityEngine;

GameObject camera = new GameObject("Main Camera");
camera.AddComponent<Camera>();
camera.AddComponent<FadeInOut>();
new GameObject("Intro").AddComponent<Intro>();
bool fading = true;
float now = 0;
while (Application.loadedLevelName == null)
{
	now = Time.time;
	Loop.Frame(0.5f);
	if (fading && GUI.color.a == 0)
	{
		fading = false;
		Console.WriteLine($"{now,4} s: fade-in done");
	}
	else if (fading && now % 1 == 0)
		Console.WriteLine($"{now,4} s: screen {GUI.color.a:P0} black");
}
Console.WriteLine($"{now,4} s: Intro loads {Application.loadedLevelName}");
