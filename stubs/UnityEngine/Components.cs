// Stand-in for Unity's built-in components: SpriteRenderer, Collider and BoxCollider, Animator,
// ParticleSystem, AudioSource and Camera. Nothing is drawn or heard: what a player would see and hear
// goes to the transcript (Player.Log).
namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		bool shown = true;
		Sprite shownSprite;

		public Color color = Color.white;
		public int sortingOrder;

		public bool enabled {
			get { return shown; }
			set {
				if (value != shown)
					Player.Log ("sprite " + name + (value ? " shown" : " hidden"));
				shown = value;
			}
		}

		public Sprite sprite {
			get { return shownSprite; }
			set {
				if (value != shownSprite)
					Player.Log ("sprite " + name + " is " + (value == null ? "none" : value.name));
				shownSprite = value;
			}
		}

		internal override void SwitchOff ()
		{
			shown = false;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		internal override void SwitchOff ()
		{
			enabled = false;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Rebind does nothing in this stub, whereas Unity rebinds the animated properties.
		/// </summary>
		public void Rebind ()
		{
		}

		public void Play (string stateName)
		{
			Player.Log ("animation " + name + " plays " + stateName);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Player.Log ("particles " + name + " play");
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Player.Log ("sound " + name + " plays");
		}

		public void Stop ()
		{
			if (isPlaying)
				Player.Log ("sound " + name + " stops");
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			Player.Log ("sound " + name + " plays " + clip.name);
		}
	}

	// Screen units are world units.
	public class Camera : Behaviour
	{
		/// <summary>
		/// This is one fixed camera that belongs to no object, whereas Unity finds the enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
