/*
 * Declares the serializable enums for character movement state and jump movement transfer, plus an
 * unserialized set of swipe directions.
 */
using System;
using UnityEngine;

// Different enums that I use.
[Serializable]
public enum CharacterState
{
    Idle = 0,
    Walking = 1,
    Trotting = 2,
    Running = 3,
    Jumping = 4
}

[Serializable]
public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3
}

public enum Swipe
{
    None,
    Up,
    Down,
    Left,
    Right,
    UpLeft,
    UpRight,
}
