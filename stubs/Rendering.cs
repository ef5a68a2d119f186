// Stand-in for the Unity engine: renderers, materials, text, sound and GUI styles keep their
// values and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored here, whereas Unity's Texture2D keeps them.
		/// </summary>
		public Texture2D (int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale (string propertyName, Vector2 scale) { scales[propertyName] = scale; }
		public Vector2 GetTextureOffset (string propertyName) { Vector2 v; return offsets.TryGetValue (propertyName, out v) ? v : new Vector2 (0, 0); }
		public Vector2 GetTextureScale (string propertyName) { Vector2 v; return scales.TryGetValue (propertyName, out v) ? v : new Vector2 (1, 1); }
	}

	public class Renderer : Component
	{
		/// <summary>
		/// This is a plain field in the stub, whereas Unity's Renderer.material gives the renderer
		/// its own copy of the shared material when first read.
		/// </summary>
		public Material material = new Material ();
		public bool enabled = true;
	}

	public class LineRenderer : Renderer
	{
		public float startWidth, endWidth;
		Vector3[] positions = new Vector3[0];

		public void SetWidth (float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount (int count) { positions = new Vector3[count]; }
		public void SetPosition (int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition (int index) { return positions[index]; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip (string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>Plays nothing; a clip counts as playing for its length after Play.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		float startedAt = float.NegativeInfinity;

		public bool isPlaying { get { return clip != null && Time.time < startedAt + clip.length; } }
		public void Play () { startedAt = Time.time; }
	}

	public class GUIStyle { }
}
