// Stands in for Unity's engine (UnityEngine): 2D boxes, their bodies, the camera and raycasts. Nothing
// moves by gravity or velocity; Host sends the trigger and collision messages.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    /// <summary>A box at its world position, of its size.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal bool Holds(Vector2 point)
        {
            Vector2 at = transform.position;
            return System.Math.Abs(point.x - at.x) <= size.x / 2 && System.Math.Abs(point.y - at.y) <= size.y / 2;
        }

        internal bool Overlaps(BoxCollider2D box)
        {
            Vector2 at = transform.position, other = box.transform.position;
            return System.Math.Abs(at.x - other.x) < (size.x + box.size.x) / 2 && System.Math.Abs(at.y - other.y) < (size.y + box.size.y) / 2;
        }
    }

    public class Rigidbody2D : Component
    {
        public bool simulated { get; set; } = true;

        public float gravityScale { get; set; } = 1;

        public Vector2 velocity { get; set; }
    }

    public class Collision2D
    {
        internal Collision2D(Collider2D other) { gameObject = other.gameObject; }

        public GameObject gameObject { get; }

        public Transform transform { get { return gameObject.transform; } }
    }

    public struct RaycastHit2D
    {
        public Transform transform;
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The colliders whose box holds the origin, topmost (drawn last) first; each hit is the
        /// object of the collider's body, on itself or the nearest parent, else the collider's own.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            return Host.Colliders().Where(c => c.Holds(origin)).Reverse()
                .Select(c => new RaycastHit2D { transform = c.GetComponentInParent<Rigidbody2D>()?.transform ?? c.transform }).ToArray();
        }
    }

    /// <summary>Maps screen to world one to one.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
    }
}
