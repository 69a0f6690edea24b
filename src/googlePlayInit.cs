/*
 * Keeps leaderboard IDs and reports scores through Unity's Social API. Start fills the 80-entry
 * scoreID table. PostScore picks an entry via GetLeaderboardID from the playMode value in
 * PlayerPrefs and the loaded level index, then reports the score. It tracks progress in
 * mStatusText and mWaitingForAuth, which the report's callback updates. Start must have run before
 * PostScore, because GetLeaderboardID indexes scoreID. LoadLeaderboard opens the leaderboard
 * screen.
 */
using System;
using UnityEngine;

[Serializable]
public class googlePlayInit : MonoBehaviour
{
    /// <summary>
    /// Indexed as playMode * 20 + level - 1. Filled in Start.
    /// </summary>
    public string[] scoreID;
    /// <summary>
    /// Set by GetLeaderboardID and passed as the board to Social.ReportScore.
    /// </summary>
    public string activeID;
    public long score;
    /// <summary>
    /// Empty at construction. Set to a progress message when a report starts and to a success or
    /// failure message by its callback.
    /// </summary>
    public string mStatusText;
    /// <summary>
    /// True from the start of a report until its callback runs.
    /// </summary>
    private bool mWaitingForAuth;
    
    public googlePlayInit()
    {
        mStatusText = string.Empty;
    }
    
    public virtual void Start()
    {
        // Eighty boards in four blocks of 20, one block per playMode, indexed 0 to 79.
        scoreID = new string[80];
        // Entries 0 to 19 serve playMode 0, 20 to 39 playMode 1, 40 to 59 playMode 2 and 60 to 79
        // playMode 3, matching the offsets in GetLeaderboardID.
        scoreID[0] = "YOUR_LEADERBOARD_ID_00";
        scoreID[1] = "YOUR_LEADERBOARD_ID_01";
        scoreID[2] = "YOUR_LEADERBOARD_ID_02";
        scoreID[3] = "YOUR_LEADERBOARD_ID_03";
        scoreID[4] = "YOUR_LEADERBOARD_ID_04";
        scoreID[5] = "YOUR_LEADERBOARD_ID_05";
        scoreID[6] = "YOUR_LEADERBOARD_ID_06";
        scoreID[7] = "YOUR_LEADERBOARD_ID_07";
        scoreID[8] = "YOUR_LEADERBOARD_ID_08";
        scoreID[9] = "YOUR_LEADERBOARD_ID_09";
        scoreID[10] = "YOUR_LEADERBOARD_ID_10";
        scoreID[11] = "YOUR_LEADERBOARD_ID_11";
        scoreID[12] = "YOUR_LEADERBOARD_ID_12";
        scoreID[13] = "YOUR_LEADERBOARD_ID_13";
        scoreID[14] = "YOUR_LEADERBOARD_ID_14";
        scoreID[15] = "YOUR_LEADERBOARD_ID_15";
        scoreID[16] = "YOUR_LEADERBOARD_ID_16";
        scoreID[17] = "YOUR_LEADERBOARD_ID_17";
        scoreID[18] = "YOUR_LEADERBOARD_ID_18";
        scoreID[19] = "YOUR_LEADERBOARD_ID_19";
        scoreID[20] = "YOUR_LEADERBOARD_ID_20";
        scoreID[21] = "YOUR_LEADERBOARD_ID_21";
        scoreID[22] = "YOUR_LEADERBOARD_ID_22";
        scoreID[23] = "YOUR_LEADERBOARD_ID_23";
        scoreID[24] = "YOUR_LEADERBOARD_ID_24";
        scoreID[25] = "YOUR_LEADERBOARD_ID_25";
        scoreID[26] = "YOUR_LEADERBOARD_ID_26";
        scoreID[27] = "YOUR_LEADERBOARD_ID_27";
        scoreID[28] = "YOUR_LEADERBOARD_ID_28";
        scoreID[29] = "YOUR_LEADERBOARD_ID_29";
        scoreID[30] = "YOUR_LEADERBOARD_ID_30";
        scoreID[31] = "YOUR_LEADERBOARD_ID_31";
        scoreID[32] = "YOUR_LEADERBOARD_ID_32";
        scoreID[33] = "YOUR_LEADERBOARD_ID_33";
        scoreID[34] = "YOUR_LEADERBOARD_ID_34";
        scoreID[35] = "YOUR_LEADERBOARD_ID_35";
        scoreID[36] = "YOUR_LEADERBOARD_ID_36";
        scoreID[37] = "YOUR_LEADERBOARD_ID_37";
        scoreID[38] = "YOUR_LEADERBOARD_ID_38";
        scoreID[39] = "YOUR_LEADERBOARD_ID_39";
        scoreID[40] = "YOUR_LEADERBOARD_ID_40";
        scoreID[41] = "YOUR_LEADERBOARD_ID_41";
        scoreID[42] = "YOUR_LEADERBOARD_ID_42";
        scoreID[43] = "YOUR_LEADERBOARD_ID_43";
        scoreID[44] = "YOUR_LEADERBOARD_ID_44";
        scoreID[45] = "YOUR_LEADERBOARD_ID_45";
        scoreID[46] = "YOUR_LEADERBOARD_ID_46";
        scoreID[47] = "YOUR_LEADERBOARD_ID_47";
        scoreID[48] = "YOUR_LEADERBOARD_ID_48";
        scoreID[49] = "YOUR_LEADERBOARD_ID_49";
        scoreID[50] = "YOUR_LEADERBOARD_ID_50";
        scoreID[51] = "YOUR_LEADERBOARD_ID_51";
        scoreID[52] = "YOUR_LEADERBOARD_ID_52";
        scoreID[53] = "YOUR_LEADERBOARD_ID_53";
        scoreID[54] = "YOUR_LEADERBOARD_ID_54";
        scoreID[55] = "YOUR_LEADERBOARD_ID_55";
        scoreID[56] = "YOUR_LEADERBOARD_ID_56";
        scoreID[57] = "YOUR_LEADERBOARD_ID_57";
        scoreID[58] = "YOUR_LEADERBOARD_ID_58";
        scoreID[59] = "YOUR_LEADERBOARD_ID_59";
        scoreID[60] = "YOUR_LEADERBOARD_ID_60";
        scoreID[61] = "YOUR_LEADERBOARD_ID_61";
        scoreID[62] = "YOUR_LEADERBOARD_ID_62";
        scoreID[63] = "YOUR_LEADERBOARD_ID_63";
        scoreID[64] = "YOUR_LEADERBOARD_ID_64";
        scoreID[65] = "YOUR_LEADERBOARD_ID_65";
        scoreID[66] = "YOUR_LEADERBOARD_ID_66";
        scoreID[67] = "YOUR_LEADERBOARD_ID_67";
        scoreID[68] = "YOUR_LEADERBOARD_ID_68";
        scoreID[69] = "YOUR_LEADERBOARD_ID_69";
        scoreID[70] = "YOUR_LEADERBOARD_ID_70";
        scoreID[71] = "YOUR_LEADERBOARD_ID_71";
        scoreID[72] = "YOUR_LEADERBOARD_ID_72";
        scoreID[73] = "YOUR_LEADERBOARD_ID_73";
        scoreID[74] = "YOUR_LEADERBOARD_ID_74";
        scoreID[75] = "YOUR_LEADERBOARD_ID_75";
        scoreID[76] = "YOUR_LEADERBOARD_ID_76";
        scoreID[77] = "YOUR_LEADERBOARD_ID_77";
        scoreID[78] = "YOUR_LEADERBOARD_ID_78";
        scoreID[79] = "YOUR_LEADERBOARD_ID_79";
    }
    
    /// <summary>
    /// Sets activeID to the board of the current play mode and loaded level.
    /// </summary>
    public virtual void GetLeaderboardID()
    {
        // playMode is read from PlayerPrefs again for each comparison. Levels 1 to 20 map into
        // each block. For example, playMode 2 on level 5 gives index 5 + 39 = 44, the fifth board
        // of the third block.
        if (PlayerPrefs.GetInt("playMode") == 0)
        {
            // Level 1 maps to board 0 and level 20 to board 19. A level index below 1 would give a
            // negative index and throw IndexOutOfRangeException.
            activeID = scoreID[Application.loadedLevel - 1];
        }
        else
        {
            if (PlayerPrefs.GetInt("playMode") == 1)
            {
                // Each later block adds 20 more. Level 1 lands on 20 in mode 1, 40 in mode 2 and
                // 60 in mode 3.
                activeID = scoreID[Application.loadedLevel + 19];
            }
            else
                if (PlayerPrefs.GetInt("playMode") == 2)
                {
                    activeID = scoreID[Application.loadedLevel + 39];
                }
                else
                    if (PlayerPrefs.GetInt("playMode") == 3)
                    {
                        activeID = scoreID[Application.loadedLevel + 59];
                    }
        }
        // Any other playMode leaves activeID as it was, so the previous board is reused.
    }
    
    /// <summary>
    /// Posts the given score to the board of the current play mode and level.
    /// </summary>
    public virtual void PostScore(long newScore)
    {
        // Runs first so the report goes to the board for the current mode and level, not one left
        // from an earlier call.
        GetLeaderboardID();
        score = newScore;
        // Set before ReportScore so the pending state already shows if the callback arrives later.
        mWaitingForAuth = true;
        mStatusText = "Report Score";
        Social.ReportScore(score, activeID, (bool success) =>
        {
            mWaitingForAuth = false;
            // The callback's success flag chooses the message. score and activeID stay as they are
            // either way.
            mStatusText = (!success ? "Failed to sens score - check your internet connection" : "Score Send");
        });
    }
    
    public virtual void LoadLeaderboard()
    {
        // Opens the leaderboard UI through the Social API without passing activeID.
        Social.ShowLeaderboardUI();
    }
    
    public virtual void Main()
    {
    }
}
