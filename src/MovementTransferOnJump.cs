/*
 * Lists four options for movement on a jump, with None at zero and PermaLocked at three.
 */
using UnityEngine;

public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,	
	PermaLocked,	
}
