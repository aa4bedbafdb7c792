/*
 * Unlocks distance-based achievements through Unity's Social API and opens the achievements
 * screen. checkForAcheivementsUnlock maps a distance to at most one tier from a first range chain
 * and at most one from a second chain. It calls unlockAchievement for each matched tier not yet
 * recorded in PlayerPrefs. unlockAchievement reports full progress and, on success, writes the id
 * as its own PlayerPrefs value, which is what later checks read as unlocked. showAchievementUI
 * authenticates the local user before showing the platform UI.
 */
using UnityEngine;
using System;

public class Achievements : MonoBehaviour
{

    public void Start()
    {
        
    }

    public void checkForAcheivementsUnlock(int distance)
    {
        // The first chain's ranges do not overlap, so one call checks only the tier holding this
        // distance; for 3000 that is ACHIEVEMENT_WOW_ID, and ACHIEVEMENT_RUNNER_ID is not checked
        // in that call.
        if (distance >= 1000  &&  distance < 2500)
        {
            // A stored value of "0", or no key at all, means not yet reported; a successful report
            // stores the id itself under this key.
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_RUNNER_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_RUNNER_ID");
        }
        else if (distance >= 2500 && distance < 5000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_WOW_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_WOW_ID");
        }

        else if (distance >= 5000 && distance < 10000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_AWESOME_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_AWESOME_ID");
        }
        else if (distance >= 10000 && distance < 15000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_MIND_BLOWING_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_MIND_BLOWING_ID");
        }
        else if (distance >= 15000 && distance < 20000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_AMAZING_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_AMAZING_ID");
        }
            else if (distance >= 20000 && distance < 25000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_ACE_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_ACE_ID");
        }
        else if (distance >= 25000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_CHAMPION_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_CHAMPION_ID");
        }

        // A second, independent chain, so one distance can report from both; 3000 also reaches
        // ACHIEVEMENT_COLLECTOR_ID, while 10000 through 15000 and 20000 through 25000 match none
        // of these.
        if (distance > 1500 && distance < 10000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_COLLECTOR_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_COLLECTOR_ID");
        }
        else if (distance > 15000 && distance < 20000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_HOARDER_OF_COINS_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_HOARDER_OF_COINS_ID");
        }
        else if (distance > 25000)
        {
            string isUnlock = PlayerPrefs.GetString("ACHIEVEMENT_MONEY_COLLECTOR_ID", "0");
            if (isUnlock == "0")
                unlockAchievement("ACHIEVEMENT_MONEY_COLLECTOR_ID");
        }
    }

    //Call from code to unlock the achievements
    public void unlockAchievement(string id)
    {
        Debug.Log("Reporting Progress");
        // A progress of 100.0 reports the achievement as fully complete. Only a report that
        // succeeds is kept, so a failed one is tried again.
        Social.ReportProgress(id, 100.0, (bool success) =>
        {
            if (success)
                PlayerPrefs.SetString(id, id);
        });
    }

    //To Show Achievement UI
    public void showAchievementUI()
    {
        SoundManager.soundManager.playButtonClickSound();
        // The achievements screen opens only after authentication succeeds; a failure is only
        // logged.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                Debug.Log("Authentication failed");
            }
        });
    }

}
