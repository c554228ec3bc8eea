using UnityEngine;
using Xunit;
using ZombieDriveExample;

// The engine's state is static (PlayerPrefs, the scene, Time), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZombieDriveTests
{
	/// <summary>Each test starts from a clean scene and empty PlayerPrefs.</summary>
	public abstract class EngineTest
	{
		protected EngineTest() => Scenes.Reset();

		protected static void Stars(params int[] perLevel)
		{
			for (int i = 0; i < perLevel.Length; i++)
				PlayerPrefs.SetInt($"Level{i + 1}StarsEarned", perLevel[i]);
		}
	}
}
