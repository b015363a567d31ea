/*
 * Moves the object each frame in one of four fixed directions. It picks whichever of forward,
 * back, right or left best matches the joystick axes, then turns that choice into a flat world
 * direction relative to the main camera. The camera transform is cached once in Awake and read on
 * every Update.
 */
using UnityEngine;

namespace CustomJoystick
{

    /// <summary>
    /// This controller will allow the movement of player in the 4 possible directions i.e. forward, backward, left, right.
    /// This controller works w.r.t absolute directions.
    /// </summary>
    public class FourWayController : MonoBehaviour
    {
        private Transform _mainCameraTransform;

        /// <summary>
        /// Order only matters for ties: the loop replaces the current best only on a strictly
        /// larger dot product, so the earlier entry wins.
        /// </summary>
        private Vector3[] directionalVectors = new Vector3[] { Vector3.forward, Vector3.back, Vector3.right, Vector3.left };

        private void Awake()
        {
            _mainCameraTransform = Camera.main.transform;
        }

        private void Update()
        {
            Vector3 movementVector = new Vector3(CnControls.CnInputManager.GetAxis("Horizontal"), 0f, CnControls.CnInputManager.GetAxis("Vertical"));

            // Skips input shorter than about 0.003 so a centred stick does not snap to forward.
            if (movementVector.sqrMagnitude < 0.00001f)
            {
                return;
            }

            Vector3 dir = directionalVectors[0];
            float max = Vector3.Dot(movementVector, dir);

            // Example: input (0.6, 0, 0.8) gives dots 0.8, -0.8, 0.6 and -0.6, so forward wins.
            for (int i = 1; i < directionalVectors.Length; i++)
            {
                float dot = Vector3.Dot(movementVector, directionalVectors[i]);

                if (dot > max)
                {
                    dir = directionalVectors[i];

                    max = dot;
                }
            }

            Vector3 worldDir = _mainCameraTransform.TransformDirection(dir);
            // Flattened and renormalized so a tilted camera neither slows the movement nor pushes
            // it up or down; the speed stays at one unit per second.
            worldDir.y = 0;
            worldDir.Normalize();

            transform.position += worldDir * Time.deltaTime;
        }
    }
}
