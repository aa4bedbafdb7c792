using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The player's saved data, kept in one file under Application.persistentDataPath. control exists
/// before any Awake runs.
/// </summary>
public class PlayerPersistentHelper {

	public static PlayerPersistentHelper control = new PlayerPersistentHelper ();

	public PlayerPersistentData playerPersistentData = new PlayerPersistentData ();

	private XmlSerializer serializer = new XmlSerializer (typeof(PlayerPersistentData));

	private string filePath {
		get { return Path.Combine (Application.persistentDataPath, "playerInfo.dat"); }
	}

	// Nothing saved yet keeps the data as it is.
	public void loadDataBase () {
		if (File.Exists (filePath)) {
			using (FileStream file = File.OpenRead (filePath)) {
				playerPersistentData = (PlayerPersistentData)serializer.Deserialize (file);
			}
		}
	}

	public void SaveDatabase () {
		using (FileStream file = File.Create (filePath)) {
			serializer.Serialize (file, playerPersistentData);
		}
	}
}
