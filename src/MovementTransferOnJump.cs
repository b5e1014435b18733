using System;
using UnityEngine;

[Serializable]
public enum MovementTransferOnJump
{
    // The jump is independent from the velocity of the thing it is standing on.
    None,
    // The jump inherits the velocity of the object it is standing on, but only for the first frame.
    InitTransfer,
    // Perpetually transfer the velocity of the object you are standing on to this object while in the air.
    PermaTransfer,
    // Perpetually transfer the velocity of the object you are standing on to this object while in the air.
    // Disable gravity and integration of velocity while standing on the object
    PermaLocked,
}
