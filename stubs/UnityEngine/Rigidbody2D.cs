// Unity engine stand-in: a body moved each FixedUpdate by its forces and gravity; no collisions. A
// kinematic body takes no forces nor gravity but keeps moving at its velocity, as in Unity.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 force;

        public Vector2 velocity;
        public float gravityScale = 1f;
        public bool isKinematic;

        public void AddForce(Vector2 f)
        {
            force += f;
        }

        internal void Simulate(float dt)
        {
            if (!isKinematic)
            {
                velocity += (force + new Vector2(0, -9.81f) * gravityScale) * dt;
            }
            transform.position += (Vector3)(velocity * dt);
            force = Vector2.zero;
        }
    }
}
