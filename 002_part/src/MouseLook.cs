/*
 * Rotates the object from mouse movement, turning yaw, pitch or both as axes selects. Pitch builds
 * up in rotationY and is clamped to the range from minimumY to maximumY.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
    public RotationAxes axes;
    public float sensitivityX;
    public float sensitivityY;
    public float minimumX;
    public float maximumX;
    public float minimumY;
    public float maximumY;
    private float rotationY;

    private void Update()
    {
        if (axes == RotationAxes.MouseXAndY)
        {
            // Yaw is the current local angle plus the mouse delta and is not clamped.
            float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
            // Pitch is negated so that moving the mouse up tilts the view up.
            transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
        }
        else
        {
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
            // Keeps the current yaw and sets only the clamped pitch.
            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
        }
    }

    private void Start()
    {
        if (GetComponent<Rigidbody>())
        {
            // Freezing physics rotation leaves this script as the only thing turning the body.
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    public MouseLook()
    {
        sensitivityX = 15f;
        sensitivityY = 15f;
        minimumX = -360f;
        maximumX = 360f;
        // The defaults limit pitch to 60 degrees up or down.
        minimumY = -60f;
        maximumY = 60f;
    }

    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
}
