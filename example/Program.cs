using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ZombieDriveExample
{
	/// <summary>
	/// The start. Unity would load the game's scenes and run their scripts; here the engine is a
	/// stand-in, so this does the engine's part for the game's main path: the level select, a click
	/// on a level, the level driven to its end, the results, and the level select again.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			int number = args.Length > 0 ? int.Parse(args[0]) : 1;
			if (number < 1 || number > 10)
			{
				Console.Error.WriteLine("usage: example [level 1 to 10]");
				return 1;
			}
			Scenes.Reset();
			SceneManager.LoadScene(3);
			Load();
			ShowLevelSelect(Scenes.LevelSelect());
			EngineHost.Click(GameObject.Find($"Level{number}Button"));
			Load();
			Level level = Level.Build(number);
			Drive(level);
			ShowResults(level);
			level.next.levelunlocked();
			EngineHost.Frame();
			if (level.next.levelunlockedpopup1.activeSelf)
			{
				Console.WriteLine("Popup: a new level is unlocked");
				EngineHost.Click(level.next.levelunlockedpopup1);
			}
			Load();
			ShowLevelSelect(Scenes.LevelSelect());
			return 0;
		}

		/// <summary>Runs the frame in which the scripts asked for a scene, then reports the new scene.</summary>
		static void Load()
		{
			EngineHost.Frame();
			Scene scene = SceneManager.GetActiveScene();
			Console.WriteLine($"== Scene {scene.buildIndex}: {scene.name}");
		}

		static void ShowLevelSelect(AmountOfStars1 stars)
		{
			EngineHost.Frame();
			var open = Enumerable.Range(1, 10).Where(n => n == 1 || !Scenes.Field(stars, $"level{n}unlocked").activeSelf);
			Console.WriteLine($"Stars: {stars.starsearnedtext.text}; levels open: {string.Join(", ", open)}");
		}

		/// <summary>Drives the level frame by frame, tapping to steer, until its ending has saved the results.</summary>
		static void Drive(Level level)
		{
			var c = level.controller;
			string ending = null;
			int reading = 0;
			for (int frame = 1; !c.gameOverCanvas.gameObject.activeSelf; frame++)
			{
				// The player reads a tutorial for half a second, then taps it away.
				GameObject tutorial = c.tutorial2.activeSelf ? c.tutorial2 : c.tutorial1.activeSelf && c.tutorial1.GetComponent<Tutorial1>().zombiehand1.activeSelf ? c.tutorial1 : null;
				if (tutorial && ++reading > 30)
				{
					Console.WriteLine($"Frame {frame}: {tutorial.name} shown; tapped away");
					EngineHost.Click(tutorial);
					reading = 0;
				}
				if (frame % 45 == 0)
					EngineHost.SetInput(buttonsDown: "Fire1");
				if (level.doubleTap.gameObject.activeSelf && frame % 5 == 0)
					EngineHost.SetInput(mouseDown: true);
				level.Collide();
				EngineHost.Frame();
				string now = c.gameovertext1.activeSelf ? "escaped the horde" : c.fuelemptyhorde1.activeSelf ? "out of fuel" : !level.car ? "vehicle destroyed" : null;
				if (now != ending)
					Console.WriteLine($"Frame {frame}: {ending = now}; score {c.scoreText.GetComponent<UnityEngine.UI.Text>().text}");
				if (frame % 600 == 0)
					Console.WriteLine($"Frame {frame}: score {c.scoreText.GetComponent<UnityEngine.UI.Text>().text}, fuel {c.playerObject.fuel:F0}, health {c.playerObject.health:F0}");
			}
		}

		static void ShowResults(Level level)
		{
			var c = level.controller;
			Console.WriteLine($"Game over: score {PlayerPrefs.GetInt("Score")}, {c.gameOverCanvas.Find("Base/AmountOfStarsEarned1").GetComponent<UnityEngine.UI.Text>().text}, "
				+ $"high score {c.gameOverCanvas.Find("Base/TextHighScore").GetComponent<UnityEngine.UI.Text>().text}, brains earned {c.zombiebrainstext1.text}, "
				+ $"brains in all {PlayerPrefs.GetInt("TotalZombieBrainsEarned")}");
			while (!level.results.nextbutton1.activeSelf)
				EngineHost.Frame();
			EngineHost.Frames(5);
			var stars = new[] { level.results.star1, level.results.star2, level.results.star3 }.Count(s => s.activeSelf);
			Console.WriteLine($"Results counted up to {level.results.score1.text} with {stars} star(s); next");
		}
	}
}
