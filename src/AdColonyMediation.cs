using UnityEngine;

public class AdColonyMediation : MonoBehaviour {

    public bool isMediator = false;
    public string APP_ID;
    public string ZONE_ID;

	// Use this for initialization
	void Start () {
        // AdColony is configured only when isMediator is set, with ZONE_ID as its single zone.
        if(isMediator)
        {
            Debug.Log(APP_ID +" "+ZONE_ID);
            Debug.Log(AdColony.StatusForZone(ZONE_ID));
            AdColony.Configure("version:1.0,store:google", APP_ID, new string[] { ZONE_ID });
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
