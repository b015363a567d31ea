using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PlatformerCharacter2D : MonoBehaviour
    {
        public float m_MaxSpeed = 10f; // The fastest the character runs along x.
        public float m_JumpForce = 400f; // The upward force of a jump.
        public Transform m_GroundCheck; // The point under the feet where the ground is looked for.

        const float k_GroundedRadius = .2f;
        private Rigidbody2D m_Rigidbody2D;
        private bool m_FacingRight = true;


        private void Awake()
        {
            m_Rigidbody2D = GetComponent<Rigidbody2D>();
        }


        public void Move(float move, bool jump)
        {
            // Grounded while a solid collider other than its own lies at the ground check.
            bool grounded = false;
            foreach (Collider2D c in Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius))
            {
                if (c.gameObject != gameObject && !c.isTrigger)
                    grounded = true;
            }

            m_Rigidbody2D.velocity = new Vector2(move*m_MaxSpeed, m_Rigidbody2D.velocity.y);

            if ((move > 0 && !m_FacingRight) || (move < 0 && m_FacingRight))
                Flip();

            if (grounded && jump)
                m_Rigidbody2D.AddForce(new Vector2(0f, m_JumpForce));
        }


        private void Flip()
        {
            m_FacingRight = !m_FacingRight;
            Vector3 theScale = transform.localScale;
            theScale.x *= -1;
            transform.localScale = theScale;
        }
    }
}
