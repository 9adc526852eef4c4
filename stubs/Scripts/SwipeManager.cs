// Stand-in for the swipe input manager in the level scenes: GUIController only switches it on and off.
using UnityEngine;

public class SwipeManager : MonoBehaviour
{
}
