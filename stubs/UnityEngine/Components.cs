// Stand-in for Unity's built-in components and assets (Rigidbody, colliders, Camera, Canvas, ParticleSystem, ...); no renderer, no collisions.
namespace UnityEngine
{
    [System.Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public enum DepthTextureMode { Depth = 1 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float drag { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool isKinematic { get; set; }

        // One fixed step: damping by drag, frozen axes held, then the position follows the velocity.
        internal void Step(float dt)
        {
            // No gravity, collisions or rotation act here, and the rotation flags of constraints
            // are never read; Unity's Rigidbody falls under gravity by default.
            if (isKinematic) return;
            Vector3 v = velocity / (1f + drag * dt);
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
            velocity = v;
            transform.position += v * dt;
        }
    }

    public class Collider : Component { }
    public class BoxCollider : Collider { }

    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    public class Collision
    {
        public GameObject gameObject { get; set; }
        public Transform transform => gameObject ? gameObject.transform : null;
        public Vector3 relativeVelocity { get; set; }
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
    }

    public sealed class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode { get; set; }

        // Plainest projection: the offset from the camera, centred on the screen, one unit per pixel.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x, Screen.height / 2f + d.y, d.z);
        }
    }

    public sealed class Canvas : Behaviour { }
    public sealed class CanvasRenderer : Component { }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material : Object { }
    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class RectTransformUtility
    {
        // Screen point relative to the screen centre, minus the rectangle's world position.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // cam is ignored and the result is always true; Unity projects through the camera and
            // returns false when the point misses the rectangle's plane.
            Vector2 p = rect ? (Vector2)rect.position : Vector2.zero;
            localPoint = screenPoint - new Vector2(Screen.width / 2f, Screen.height / 2f) - p;
            return true;
        }
    }

    public class AndroidJavaObject
    {
        protected string className;
        public void CallStatic(string methodName, params object[] args) =>
            Debug.Log("[Android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { this.className = className; }
    }
}
