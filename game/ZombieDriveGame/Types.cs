using System;
using UnityEngine;

namespace ZombieDriveGame
{
	/// <summary>
	/// Types shared by the level's scripts.
	/// </summary>
	[Serializable]
	public class Types
	{
		/// <summary>
		/// An obstacle that can spawn: the object to copy, its weight in the pool, and the extra gap
		/// left after it.
		/// </summary>
		[Serializable]
		public class Spawn
		{
			public Transform spawnObject;
			public int spawnChance;
			public float spawnGap;
		}
	}
}
