// Stand-in for the Unity engine: a box trigger of the given size, centred on its object's position.
namespace UnityEngine
{
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Contains(Vector3 point)
        {
            var centre = transform.position;
            return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.y - centre.y) <= size.y / 2;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }
}
