// A plain stand-in for the Unity engine, written from what the scripts call: renderers print in place
// of drawing, bodies and boxes stand in for the physics (see Engine), animations and sounds only record
// that they play.
namespace UnityEngine
{
    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        Sprite shown;
        public Color color = new Color(1, 1, 1);
        public bool enabled = true;

        public Sprite sprite
        {
            get => shown;
            set
            {
                if (value != shown)
                {
                    Engine.Draw(gameObject, value?.name);
                }
                shown = value;
            }
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Mass 1 and one physics step: the force times the step is added to the velocity.
        /// </summary>
        public void AddForce(Vector2 force) =>
            velocity = new Vector2(velocity.x + force.x * Engine.step, velocity.y + force.y * Engine.step);
    }

    public class Collider2D : Behaviour
    {
        // The host's side.
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        // The host's side: the box around its object's position.
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Animation : Component
    {
        // The host's side.
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class AudioSource : Component
    {
        // The host's side.
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                {
                    Engine.Draw(gameObject, value);
                }
                shown = value;
            }
        }
    }
}
