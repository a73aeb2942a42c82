/*
 * Stand-in for Unity's GUI, sound, animation, particle, light and material components
 * (UnityEngine). They draw and play nothing: each keeps what the scripts set, so the player and
 * the tests can read it.
 */
namespace UnityEngine {

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	public class Texture : Object {
	}

	/// <summary>Shows a blank texture named after its own object until another is set.</summary>
	public class GUITexture : Behaviour {
		Texture shown;

		public Texture texture {
			get => shown ??= new Texture { name = gameObject.name };
			set => shown = value;
		}
	}

	public class AudioSource : Behaviour {
		public float panStereo;
		public int plays;

		public void Play() { plays++; }
	}

	/// <summary>Keeps the clip last played.</summary>
	public class Animation : Behaviour {
		public string clip;

		public void Play(string animation) { clip = animation; }
	}

	public class ParticleEmitter : Component {
		public int particleCount;

		public void Emit(int count) { particleCount += count; }
	}

	public class ParticleSystem : Component {
		public float startSpeed;
		public int particleCount;

		public void Emit(int count) { particleCount += count; }
	}

	public class Light : Behaviour {
		public float intensity;
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}
