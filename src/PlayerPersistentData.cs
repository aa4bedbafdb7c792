/*
 * The data PlayerPersistentHelper saves and loads as XML; a new instance starts with default
 * settings.
 */
using System;

[Serializable]
public class PlayerPersistentData {

	public PlayerSettingsValue playerSettingsValue = new PlayerSettingsValue ();
}
