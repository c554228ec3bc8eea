using System;
using UnityEngine;

namespace Belranix.SceneLoader
{
    /// <summary>
    /// Serializable so instances can be shown and edited in the Inspector of a component.
    /// </summary>
    [Serializable]
    public class bl_SceneLoaderInfo
    {
        [Header("References")]
        public Sprite[] Backgrounds;

        [Header("Settings")]
        public string SceneName = "Scene Name"; //The name of the scene how is save 
        public string DisplayName = "Display Name"; //the name show in the menu screen
        [TextArea(3, 7)] public string Description = string.Empty; //The description about the scene.
    }
}
