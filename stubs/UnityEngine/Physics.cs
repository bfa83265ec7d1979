// Unity stand-in: physics. Nothing collides and nothing falls: a raycast hits nothing; a rigidbody
// keeps its settings and sums the pushes it is given into its velocities (unit mass, one fixed step).
namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    public struct RaycastHit
    {
        public Transform transform { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
    }

    public static class Physics
    {
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask = -1)
        {
            return 0;
        }
    }

    public sealed class Rigidbody : Component
    {
        const float FixedStep = 0.02f;

        public Vector3 centerOfMass { get; set; }
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        static Vector3 Change(Vector3 push, ForceMode mode)
        {
            return mode == ForceMode.Impulse || mode == ForceMode.VelocityChange ? push : push * FixedStep;
        }

        public void AddRelativeForce(Vector3 force, ForceMode mode)
        {
            if (!isKinematic) velocity += transform.rotation * Change(force, mode);
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            if (!isKinematic) angularVelocity += transform.rotation * Change(torque, mode);
        }
    }

    public static class Gizmos
    {
        /// <summary>Gizmos are drawn in the editor only.</summary>
        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    public static class Graphics
    {
        /// <summary>There are no pixels to copy: the destination keeps its size and stays blank.</summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat = null, int pass = -1)
        {
        }
    }
}
