/*
 * Drives a CharacterController from the joystick axes. Input becomes a flat, camera-relative
 * heading at MovementSpeed, the character turns to face that heading, and gravity is added every
 * frame.
 */
using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class ThidPersonExampleController : MonoBehaviour 
{
    private Transform _mainCameraTransform;
    private Transform _transform;
    private CharacterController _characterController;

    public float MovementSpeed = 10.0f;

    /// <summary>
    /// Cached in OnEnable, so the references are fetched again each time the component is
    /// re-enabled.
    /// </summary>
    void OnEnable()
    {
        _mainCameraTransform = Camera.main.GetComponent<Transform>();
        _characterController = GetComponent<CharacterController>();
        _transform = GetComponent<Transform>();
    }

    public void Update () 
    {
        Vector3 movementVector = new Vector3(CnControls.CnInputManager.GetAxis("Horizontal"), 0f, CnControls.CnInputManager.GetAxis("Vertical"));
        Vector3 velocity = Vector3.zero;

        if (movementVector.sqrMagnitude > 0.001f)
        {
            // convert coordinates to camera direction
                velocity = _mainCameraTransform.TransformDirection(movementVector);
                velocity.y = 0;
                // Normalized and scaled, so horizontal speed is MovementSpeed units per second.
                velocity = velocity.normalized * MovementSpeed;

            // Facing only changes while there is input, so the character keeps its last heading
            // when the stick is released.
            _transform.forward = velocity;
        }

        // Gravity is added as a constant velocity rather than accumulated, so falling speed stays
        // at its magnitude (9.81 with default physics settings).
        velocity += Physics.gravity;

        _characterController.Move(velocity*Time.deltaTime);
    }
}
