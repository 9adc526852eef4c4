/*
 * Each frame turns the Horizontal and Vertical input axes into a movement direction in the
 * object's facing. It passes that direction, together with the Jump button state, to the required
 * CharacterMotor.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
    private CharacterMotor motor;

    public virtual void Awake()
    {
        motor = GetComponent<CharacterMotor>();
    }

    public virtual void Update()
    {
        Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        if (directionVector != Vector3.zero)
        {
            float directionLength = directionVector.magnitude;
            // The vector is normalised, then its length is capped at 1 and squared, which keeps
            // the direction but slows small tilts: a length of 0.5 becomes a speed of 0.25.
            directionVector = directionVector / directionLength;
            directionLength = Mathf.Min(1, directionLength);
            directionLength = directionLength * directionLength;
            directionVector = directionVector * directionLength;
        }

        motor.inputMoveDirection = transform.rotation * directionVector;
        motor.inputJump = Input.GetButton("Jump");
    }

    public virtual void Main()
    {
    }
}
