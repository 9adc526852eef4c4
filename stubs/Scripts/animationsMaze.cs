// Stand-in for the player's animation script in the level scenes: GUIController only switches it on and off.
using UnityEngine;

public class animationsMaze : MonoBehaviour
{
}
