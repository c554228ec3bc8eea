/*
 * Runs the example program for level 3 with the console captured. It then checks the printed scene
 * header, the ending, the score and stars against what PlayerPrefs holds afterwards, and the
 * closing level-select line. It also expects Main to return 1 when given level 11.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>The start: the main path from the level select through level 3 and back.</summary>
	public class ExampleTests : EngineTest
	{
		[Fact]
		public void TheExamplePlaysALevelToItsEndAndTheLevelSelectShowsTheChange()
		{
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			try
			{
				Assert.Equal(0, Program.Main(new[] { "3" }));
			}
			finally
			{
				// The console is put back in finally, so an exception from Main does not leave
				// later tests writing into this buffer.
				Console.SetOut(console);
			}
			string text = output.ToString();
			int stars = PlayerPrefs.GetInt("Level3StarsEarned");
			Assert.Contains("== Scene 6: Level3", text);
			Assert.Contains("escaped the horde", text);
			Assert.Contains($"Game over: score {PlayerPrefs.GetInt("Score")}, Stars Earned {stars}", text);
			Assert.Contains($"Results counted up to {PlayerPrefs.GetInt("Score")} with {stars} star(s)", text);
			Assert.True(stars >= 2);
			Assert.EndsWith($"Stars: {stars}; levels open: 1, 2{Environment.NewLine}", text);
			Assert.Equal(1, Program.Main(new[] { "11" }));
		}
	}
}
