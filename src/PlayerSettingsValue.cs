using System;

[Serializable]
public class PlayerSettingsValue {

	// Sound is on until the player turns it off.
	public bool isSoundOn = true;
}
