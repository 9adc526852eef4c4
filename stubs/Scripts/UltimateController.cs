// Stand-in for the on-screen joystick's controller in the level scenes: GUIController only switches it on and off.
using UnityEngine;

public class UltimateController : MonoBehaviour
{
}
