/*
 * Gives each subclass T one shared instance through mInstance. The first read searches the scene
 * and keeps a single T if it finds one. Otherwise it builds a new GameObject carrying T that
 * survives scene loads.
 */
using UnityEngine;

/// <summary>
/// Singleton pattern, T is reference to main class.
/// </summary>
/// <typeparam name="T"></typeparam>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T _mInstance;

    protected static Singleton<T> mInstance
    {
        get
        {
            if (!_mInstance)
            {
                T[] instances = FindSceneObjectsOfType(typeof(T)) as T[];
                if (instances.Length != 0)
                {
                    if (instances.Length == 1)
                    {
                        _mInstance = instances[0];
                        _mInstance.gameObject.name = typeof(T).Name;
                        return _mInstance;
                    }
                    // With duplicates, every found instance is destroyed and a fresh one is
                    // created below.
                    Debug.LogError("You have more than one " + typeof(T).Name + " in the scene. You only need 1, it's a singleton!");
                    foreach (T s in instances)
                    {
                        Destroy(s.gameObject);
                    }
                }
                var g = new GameObject(typeof(T).Name, typeof(T));
                _mInstance = g.GetComponent<T>();
                DontDestroyOnLoad(g);
            }
            return _mInstance;
        }
        set
        {
            // The as cast stores null when value is not a T, so the next get searches again.
            _mInstance = value as T;
        }
    }
}
