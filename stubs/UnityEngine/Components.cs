// Stand-in for the Unity engine's built-in components (Unity is not rebuilt): no rendering, no real
// physics; sounds and the phone's Java side print what a player would hear or the device would get.
namespace UnityEngine
{
	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		float aspect => Screen.width * rect.width / (Screen.height * rect.height);

		/// <summary>Relative to this camera's rect: 0 to 1 across it.</summary>
		public Vector3 ScreenToViewportPoint(Vector3 position) =>
			new Vector3(((float)position.x / Screen.width - rect.x) / rect.width, ((float)position.y / Screen.height - rect.y) / rect.height, position.z);

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = position - transform.position;
			return new Vector3(local.x / (2 * orthographicSize * aspect) + 0.5f, local.y / (2 * orthographicSize) + 0.5f, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position) =>
			transform.position + new Vector3((position.x - 0.5f) * 2 * orthographicSize * aspect, (position.y - 0.5f) * 2 * orthographicSize, position.z);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>A box of the given size around its object, scaled with it.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		Vector3 half => new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) * 0.5f;

		internal bool Contains(Vector3 point)
		{
			Vector3 d = point - transform.position;
			return Math.Abs(d.x) <= half.x && Math.Abs(d.y) <= half.y;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 d = other.transform.position - transform.position;
			return Math.Abs(d.x) < half.x + other.half.x && Math.Abs(d.y) < half.y + other.half.y && Math.Abs(d.z) < half.z + other.half.z;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> mOffsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) => mOffsets[propertyName] = offset;
		public Vector2 GetTextureOffset(string propertyName) => mOffsets.GetValueOrDefault(propertyName);
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[1];

		public Material material { get => materials[0]; set => materials[0] = value; }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	/// <summary>Prints a line for each clip that a listener would hear.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		bool mbMute, mbPlaying;

		public bool mute
		{
			get => mbMute;
			set
			{
				if (mbMute && !value && mbPlaying)
					Console.WriteLine("music: " + clip.name);
				mbMute = value;
			}
		}

		public void Play()
		{
			mbPlaying = true;
			if (!mbMute)
				Console.WriteLine("music: " + clip.name);
		}

		public void PlayOneShot(AudioClip oneShot) => PlayOneShot(oneShot, 1);

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			if (!mbMute)
				Console.WriteLine("sound: " + oneShot.name);
		}
	}

	/// <summary>The phone's Java side is a device service and is not rebuilt: each call is printed on one line.</summary>
	public class AndroidJavaClass
	{
		readonly string mClassName;

		public AndroidJavaClass(string className) => mClassName = className;

		public void CallStatic(string methodName, params object[] args) =>
			Console.WriteLine("java: " + mClassName + "." + methodName + "(" + string.Join(", ", args) + ")");
	}
}
