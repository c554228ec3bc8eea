// Stand-in for the Unity engine's components and assets that the scripts use: Camera, Collider,
// Renderer, Animator, Animation, ParticleSystem, audio, TextMesh, Sprite, Texture2D, and the UI's
// Text and Image. They keep what was asked of them and draw or play nothing.
using System;
using System.IO;
using System.Linq;
using BigGustave;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;

		/// <summary>The camera whose object is tagged MainCamera.</summary>
		public static Camera main => EngineHost.objects.Where(g => g && g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);

		/// <summary>A plain mapping: a hundred screen pixels to a world unit, from the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + new Vector3(position.x / 100f, position.y / 100f, position.z);
	}

	public class Collider : Component { }

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		/// <summary>The state last played.</summary>
		public string state;
		public void Play(string stateName) => state = stateName;
	}

	public class Animation : Behaviour
	{
		public int timesPlayed;
		public bool Play()
		{
			timesPlayed++;
			return true;
		}
	}

	public class ParticleSystem : Component
	{
		public int emitted;
		public void Emit(int count) => emitted += count;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public void PlayOneShot(AudioClip clip) => EngineHost.ClipsPlayed.Add(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => EngineHost.ClipsPlayed.Add(clip);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Sprite : Object { }

	public enum TextureFormat { RGB24 }

	/// <summary>A blank texture until it reads the screen; EncodeToPNG hands its pixels to the BigGustave PNG package.</summary>
	public class Texture2D : Object
	{
		private readonly int width, height;
		private Rect read;
		private Color readColor;

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		public void Apply() { }

		/// <summary>The screen shows EngineHost.ScreenColor everywhere, so the source area is filled with it at the destination.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			read = new Rect(destX, destY, source.width, source.height);
			readColor = EngineHost.ScreenColor;
		}

		public byte[] EncodeToPNG()
		{
			using var stream = new MemoryStream();
			var png = PngBuilder.Create(width, height, false);
			for (int x = (int)read.x; x < Math.Min(width, read.x + read.width); x++)
				for (int y = (int)read.y; y < Math.Min(height, read.y + read.height); y++)
					png.SetPixel((byte)(readColor.r * 255), (byte)(readColor.g * 255), (byte)(readColor.b * 255), x, y);
			png.Save(stream);
			return stream.ToArray();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}
}
