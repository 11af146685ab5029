// Stand-in for the Unity engine (UnityEngine): the components that src/ uses, with only the members
// that it calls. Nothing is drawn, played or simulated: the host fires triggers and animation events.
namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The camera of the active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                GameObject found = GameObject.FindGameObjectWithTag("MainCamera");
                return found == null ? null : found.GetComponent<Camera>();
            }
        }
    }

    /// <summary>No device: playing only sets isPlaying, and a clip never ends by itself.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        private bool isPaused;

        public void Play()
        {
            isPlaying = true;
            isPaused = false;
        }

        public void PlayDelayed(float delay)
        {
            Play();
        }

        public void Pause()
        {
            isPaused |= isPlaying;
            isPlaying = false;
        }

        /// <summary>Goes on with a paused clip; a stopped one stays silent.</summary>
        public void UnPause()
        {
            isPlaying |= isPaused;
            isPaused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    /// <summary>A trigger area; a disabled one touches nothing.</summary>
    public class Collider2D : Component
    {
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
    }
}
