// Stand-in for the level scenes' character motor script: it only holds the input that
// FPSInputController feeds it.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump;
}
