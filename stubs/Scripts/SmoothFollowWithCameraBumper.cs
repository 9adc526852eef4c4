// Stand-in for the camera follower used with swipe controls in the level scenes: GUIController only switches it on and off.
using UnityEngine;

public class SmoothFollowWithCameraBumper : MonoBehaviour
{
}
