using UnityEngine;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	public class LevelSelectTests : EngineTest
	{
		[Fact]
		public void StoredStarsOpenTheLevelsPastTheirThresholds()
		{
			Stars(3, 3, 2);
			var stars = Scenes.LevelSelect();
			EngineHost.Frame();
			Assert.Equal("8", stars.starsearnedtext.text);
			foreach (var n in new[] { 2, 3, 4 })
			{
				Assert.False(stars.Field($"level{n}unlocked").activeSelf);
				Assert.Equal(1, PlayerPrefs.GetInt($"Level{n}Unlocked"));
			}
			Assert.True(stars.level5unlocked.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Level5Unlocked"));
		}
	}
}
