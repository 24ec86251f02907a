// The host's side of a plain stand-in for the Unity engine: the scenes in build order, one frame of the
// player loop, coroutines, and plain physics of boxes and velocities with no gravity and no solid
// contacts. The renderer prints a line in place of drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame here is one 0.02 s physics step, so Update and physics always keep pace; in
        /// Unity the frame length varies and FixedUpdate may run zero or several times in a frame.
        /// </summary>
        public const float step = 0.02f;
        public static string scene;
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static int? next;
        static (string name, Action build)[] buildOrder;
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static int frame;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal int until;
        }

        /// <summary>
        /// Starts a run with nothing saved: the scenes in build order, each with what builds its objects;
        /// the first one loads.
        /// </summary>
        public static void Start(params (string name, Action build)[] scenes)
        {
            buildOrder = scenes;
            quit = false;
            frame = 0;
            pressed.Clear();
            PlayerPrefs.saved.Clear();
            Load(0);
        }

        /// <summary>
        /// Presses a key or button (Jump, Escape) for the next frame.
        /// </summary>
        public static void Press(string keyOrButton) => pressed.Add(keyOrButton);

        internal static int Index(string name) => Array.FindIndex(buildOrder, s => s.name == name);

        internal static void Draw(GameObject shown, string what) => Console.WriteLine(shown.name + ": " + what);

        static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            touching.Clear();
            next = null;
            scene = buildOrder[index].name;
            buildOrder[index].build();
        }

        /// <summary>
        /// One frame: Start, physics, Update, coroutines whose wait is over, then the scene asked for.
        /// </summary>
        public static void Frame()
        {
            frame++;
            foreach (var script in Scripts().Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            Physics();
            foreach (var script in Scripts().Where(s => s.enabled))
            {
                Call(script, "Update");
            }
            foreach (var routine in routines.ToList())
            {
                if (routine.until <= frame && routines.Contains(routine))
                {
                    Resume(routine);
                }
            }
            if (next != null)
            {
                Load(next.Value);
            }
            pressed.Clear();
        }

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.steps.MoveNext())
            {
                var wait = routine.steps.Current as WaitForSeconds;
                routine.until = frame + (wait == null ? 1 : (int)Math.Ceiling(wait.seconds / step - 0.001));
                routines.Add(routine);
            }
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Messages are called by name, private methods included.
        static void Call(MonoBehaviour script, string message, params object[] args) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, args);

        static void Tell(GameObject receiver, string message, object arg)
        {
            if (receiver.activeSelf)
            {
                foreach (var script in receiver.components.OfType<MonoBehaviour>().ToList())
                {
                    Call(script, message, arg);
                }
            }
        }

        /// <summary>
        /// Unlike Unity, a Rigidbody2D here feels no gravity and only moves by its velocity. Solid
        /// boxes pass through each other, and a solid pair gets OnCollisionEnter2D alone, never the
        /// OnCollisionExit2D that Unity sends.
        /// </summary>
        static void Physics()
        {
            var active = objects.Where(o => o.activeSelf).ToList();
            foreach (var body in active.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                body.transform.Translate(body.velocity * step);
            }
            var boxes = active.SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (a, b) = (boxes[i], boxes[j]);
                    if ((a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null) && Overlap(a, b))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a.gameObject, "OnTriggerEnter2D", b);
                    Tell(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    Tell(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Tell(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            foreach (var (a, b) in touching.Except(now).Where(p => p.Item1.isTrigger || p.Item2.isTrigger).ToList())
            {
                Tell(a.gameObject, "OnTriggerExit2D", b);
                Tell(b.gameObject, "OnTriggerExit2D", a);
            }
            touching = now;
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }
    }
}
