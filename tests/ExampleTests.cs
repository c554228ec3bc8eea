using System;
using System.IO;
using UnityEngine;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>The start: the main path from the level select through level 1 and back.</summary>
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
				Assert.Equal(0, Program.Main(new[] { "1" }));
			}
			finally
			{
				Console.SetOut(console);
			}
			string text = output.ToString();
			Assert.Contains("== Scene 4: Level1", text);
			Assert.Contains("escaped the horde", text);
			Assert.Contains($"Game over: score {PlayerPrefs.GetInt("Score")}, Stars Earned {PlayerPrefs.GetInt("Level1StarsEarned")}", text);
			Assert.True(PlayerPrefs.GetInt("Level1StarsEarned") >= 2);
			Assert.EndsWith($"Stars: {PlayerPrefs.GetInt("Level1StarsEarned")}; levels open: 1, 2{Environment.NewLine}", text);
			Assert.Equal(1, Program.Main(new[] { "11" }));
		}
	}
}
