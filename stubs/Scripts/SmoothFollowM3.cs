// Stand-in for the camera follower used with joystick controls in the level scenes: GUIController only switches it on and off.
using UnityEngine;

public class SmoothFollowM3 : MonoBehaviour
{
}
