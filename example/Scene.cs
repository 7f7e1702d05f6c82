// The start: the Unity editor's part.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Scene
{
	static void Main()
	{
		Resources.assets["Dot"] = new GameObject("Dot", new DotScript());
		Resources.assets["Music/Song 1"] = new AudioClip { name = "Song 1", length = 30 };
		Resources.assets["Music/Song 2"] = new AudioClip { name = "Song 2", length = 50 };
		var score = new Text();
		var audio = new AudioSource();
		var canvas = new GameObject("Canvas", new UIManager(), new GenerateDot(), audio, new MusicPlayer());
		// The score object is only a child and not in Player's scene list, so tag searches skip
		// it.
		canvas.transform.children = [new GameObject("Untagged", score).transform];
		Player.Load(canvas);
		// Each line is either "click", which sends OnMouseDown to the first Dot-tagged object, or
		// seconds to simulate: "1.5" runs 15 ticks of 0.1 seconds; any other line just prints the
		// state.
		while (Console.ReadLine() is string line)
		{
			if (line == "click")
				GameObject.FindGameObjectWithTag("Dot")?.SendMessage("OnMouseDown");
			else if (float.TryParse(line, out var seconds))
				Player.Run(seconds);
			Console.WriteLine($"{score.text} {audio.clip?.name} {GameObject.FindGameObjectWithTag("Dot")?.transform.position}".Trim());
		}
	}
}
