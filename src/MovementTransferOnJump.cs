using System;

[Serializable]
public enum MovementTransferOnJump {
  None = 0, // The jump is not affected by velocity of floor at all.
  InitTransfer = 1, // Jump gets affected by floor velocity at start of jump.
  PermaTransfer = 2,// Jump gets affected by floor velocity and keeps receiving updates when on ground.
  PermaLocked = 3 // Jump gets affected by floor velocity and keeps receiving updates when on ground and ignores the stuff below.
}
