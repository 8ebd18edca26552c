/*
 * Declares a serializable enum of four named values, numbered 0 through 3.
 */
using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}
