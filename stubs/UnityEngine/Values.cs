// A plain stand-in for the Unity engine, written from what the scripts call: vectors, rotations, colours,
// keys and waits.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Holds the rotation as its angles in degrees, from 0 to 360 as Unity reports them, in place of a
    /// real quaternion.
    /// </summary>
    public struct Quaternion
    {
        Vector3 angles;

        public static Quaternion identity => new Quaternion();

        public Vector3 eulerAngles => angles;

        // The host's side.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { angles = new Vector3(Degrees(x), Degrees(y), Degrees(z)) };

        static float Degrees(float angle) => (angle % 360 + 360) % 360;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
