// The start: runs the game's world map, taps the button named on the command line and prints what
// follows. Progress is kept in PlayerPrefs.json in the current folder, so a second run sees the first.
using System;
using System.Linq;
using UnityEngine;

string buttonName = args.Length > 0 ? args[0] : "ep_1_button";
Engine.scenes.Add (WorldMap.Scene);
Engine.buildScene = scene => { if (scene == WorldMap.Scene) WorldMap.Build (); };
Engine.Load (WorldMap.Scene);
Engine.Run (1);
Console.WriteLine ("world title: " + WorldMap.title.text);

GameObject button = Engine.sceneObjects.FirstOrDefault (g => g.name == buttonName);
if (button == null) {
	Console.WriteLine ("no button named " + buttonName);
	return 1;
}
WorldMap.Tap (button);
Engine.Run (1);
Console.WriteLine ("scene loaded: " + Application.loadedLevelName);
string introKey = buttonName.StartsWith ("ep_") ? "level_" + buttonName.Split ('_')[1] + "_intro_has_played" : null;
Console.WriteLine ("intro key saved: " + (introKey != null && PlayerPrefs.HasKey (introKey) ? introKey + " = " + PlayerPrefs.GetInt (introKey) : "none"));
return 0;
