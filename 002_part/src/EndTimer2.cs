/*
 * Records the player's finishing time for the current level and keeps a lowest-time best for each
 * scene in PlayerPrefs. It also shows the end-of-level results panel. Start loads the stored best
 * for the active scene and picks the label text. OnTriggerEnter stops the timer component, copies
 * its values, passes them to AddScore and, except on level3, opens the panel through
 * EndLevelPanel. AddScore chooses a key family by scene name and overwrites the stored best only
 * when the new time is lower. EndLevelForRandom is a separate end path that adds the run to a
 * running total kept across runs and shows both times.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class EndTimer2 : MonoBehaviour
{
    /// <summary>
    /// Timer component read at the finish: its guiTime, textTime and guiTimeGP are copied, and it
    /// is disabled so it stops updating.
    /// </summary>
    public timer script2;
    /// <summary>
    /// Run time in seconds, copied from the timer; when compared with a stored best, a lower value
    /// counts as better.
    /// </summary>
    public float score;
    public int scoreGP;
    /// <summary>
    /// Formatted run time shown on the end panel and in the random-mode text.
    /// </summary>
    public string scoreHMS;
    /// <summary>
    /// After AddScore, holds either the run's text or, if the run beat the stored best, the text of
    /// the best it replaced.
    /// </summary>
    public string newScoreHMS;
    /// <summary>
    /// Stored best for the active scene as read in Start. It is not re-read after AddScore, so at
    /// the finish it still holds the best from before this run.
    /// </summary>
    public float FirstScore;
    public string FirstScoreString;
    public string oldScoreString;
    /// <summary>
    /// Working copy in AddScore: it starts as the run time and is swapped for the old best when a
    /// record is set.
    /// </summary>
    public float newScore;
    public int newScoreGP;
    public float oldScore;
    /// <summary>
    /// Set when a trigger finish opens the end panel, which never happens on level3.
    /// </summary>
    public bool EndOfLevel;
    /// <summary>
    /// Set by EndLevelForRandom on every scene except level3.
    /// </summary>
    public bool EndOfLevelRandom;
    public string LevelName;
    /// <summary>
    /// Label placed before the run time, chosen in Start: level3 gets its own wording and all other
    /// scenes share one.
    /// </summary>
    public string EndInfoScore;
    /// <summary>
    /// True only when AddScore replaced an existing stored best with a lower time; the first time
    /// stored for a scene leaves it false.
    /// </summary>
    public bool newRecord;
    /// <summary>
    /// Loop counter kept as a field; it prefixes the PlayerPrefs keys and is left at 1 after
    /// AddScore.
    /// </summary>
    public int i;
    /// <summary>
    /// Filled by EndLevelForRandom with this run's time, and the next field with the accumulated
    /// total.
    /// </summary>
    public Text text_timer_random;
    public Text text_timer_random_whole;
    public Text your_time_UI;
    public Text best_time_UI;
    /// <summary>
    /// Turned on by EndLevelPanel only when newRecord is true.
    /// </summary>
    public GameObject record_time_UI;
    public GameObject EndLevel_Panel;
    public GameObject OnScreengui_Panel;
    /// <summary>
    /// Hidden when the level ends; EndLevelPanel checks it for null before use.
    /// </summary>
    public GameObject StopFootsteps;

    public virtual void Start()
    {
        // UpdateHScore reads the scene name into its own local, so calling it before LevelName is
        // set here gives the same result.
        UpdateHScore();
        newRecord = false;
        LevelName = SceneManager.GetActiveScene().name;
        if (LevelName != "level3")
        {
            EndInfoScore = "消耗时间: ";
        }
        else
        {
            EndInfoScore = "火山爆发时间: ";
        }
    }

    /// <summary>
    /// Shows the results. It first asks the running Android activity to run its GameOverVideo
    /// method through the Unity player bridge, then opens the panel, fills in the time texts and
    /// hides the in-game GUI.
    /// </summary>
    public virtual void EndLevelPanel()
    {
        print("bbbbbb");
        // Calls a Java method on the current activity, so this step depends on the Android player
        // and on that activity defining GameOverVideo.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameOverVideo");
            }
        }
        EndLevel_Panel.SetActive(true);
        your_time_UI.text = EndInfoScore + scoreHMS;
        // FirstScoreString was read in Start, so after a new record this line shows the previous
        // best rather than this run's time.
        best_time_UI.text = "最短时间: " + FirstScoreString;
        OnScreengui_Panel.SetActive(false);
        if (newRecord)
        {
            record_time_UI.SetActive(true);
        }

        if (StopFootsteps != null)
        {
            StopFootsteps.SetActive(false);
        }
    }

    public virtual void OffGUIvolcano()
    {
        OnScreengui_Panel.SetActive(false);
    }

    /// <summary>
    /// Runs for any collider entering this trigger, because no tag or layer is checked.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collision)
    {
        // Disabling the timer first stops it updating, so the values copied on the next lines
        // belong to the same moment.
        script2.enabled = false;
        score = script2.guiTime;
        scoreHMS = script2.textTime;
        scoreGP = script2.guiTimeGP;
        // AddScore takes the time and text as arguments but reads the GP value directly from the
        // scoreGP field.
        AddScore(score, scoreHMS);


        // On level3 the time is still saved, but no panel is opened here.
        if (LevelName != "level3")
        {
            EndOfLevel = true;
            EndLevelPanel();
        }
    }

    /// <summary>
    /// Stores a new best time for the active scene, with each scene using its own key family. A
    /// stored time is replaced only when it is strictly greater than the new one. Example: a stored
    /// 95.2 and a new 80.0 save 80.0 with its GP value and text, leave 95.2 and its text in
    /// newScore and newScoreHMS, and set newRecord. A new 95.2 or 100 changes nothing. Scene names
    /// not listed save nothing.
    /// </summary>
    public virtual void AddScore(float score, string scoreHMS)
    {
        newScore = score;
        newScoreGP = scoreGP;
        newScoreHMS = scoreHMS;
        // level1 uses the bare HScore keys; the other scenes add a suffix, and their GP key is the
        // suffixed float key followed by GP.
        if (LevelName == "level1")
        {
            // Runs once with i = 0, giving keys such as 0HScore, which are the names UpdateHScore
            // reads.
            for (i = 0; i < 1; i++)
            {
                // Only the float key is checked; the text and GP keys are expected to have been
                // written with it.
                if (PlayerPrefs.HasKey(i + "HScore"))
                {
                    // Equal or slower times leave the stored values and newRecord as they were.
                    if (PlayerPrefs.GetFloat(i + "HScore") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString");
                        PlayerPrefs.SetFloat(i + "HScore", newScore);
                        PlayerPrefs.SetInt(i + "HScoreGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString", newScoreHMS);
                        // After this swap, newScore and newScoreHMS hold the beaten best, not the
                        // run.
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    // First finish for this scene: the time is stored directly and is not counted
                    // as a record.
                    PlayerPrefs.SetFloat(i + "HScore", newScore);
                    PlayerPrefs.SetInt(i + "HScoreGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        // Each block below repeats the level1 logic with only the scene name and key suffix
        // changed, so a new scene needs a block here and a matching one in UpdateHScore.
        if (LevelName == "level0")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreHedge"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreHedge") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreHedge");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringHedge");
                        PlayerPrefs.SetFloat(i + "HScoreHedge", newScore);
                        PlayerPrefs.SetInt(i + "HScoreHedgeGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringHedge", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreHedge", newScore);
                    PlayerPrefs.SetInt(i + "HScoreHedgeGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringHedge", newScoreHMS);

                    newRecord = false;
                }
            }
        }

        if (LevelName == "level_0_5_rainy")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreRainy"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreRainy") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreRainy");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringRainy");
                        PlayerPrefs.SetFloat(i + "HScoreRainy", newScore);
                        PlayerPrefs.SetInt(i + "HScoreRainyGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringRainy", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreRainy", newScore);
                    PlayerPrefs.SetInt(i + "HScoreRainyGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringRainy", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        if (LevelName == "level2_circle")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreCircle"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreCircle") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreCircle");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringCircle");
                        PlayerPrefs.SetFloat(i + "HScoreCircle", newScore);
                        PlayerPrefs.SetInt(i + "HScoreCircleGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringCircle", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreCircle", newScore);
                    PlayerPrefs.SetInt(i + "HScoreCircleGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringCircle", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        // The Volcano keys are written from OnTriggerEnter even though that method opens no panel
        // for this scene.
        if (LevelName == "level3")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreVolcano"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreVolcano") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreVolcano");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringVolcano");
                        PlayerPrefs.SetFloat(i + "HScoreVolcano", newScore);
                        PlayerPrefs.SetInt(i + "HScoreVolcanoGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringVolcano", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreVolcano", newScore);
                    PlayerPrefs.SetInt(i + "HScoreVolcanoGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringVolcano", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        if (LevelName == "level_birthday")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreBirthday"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreBirthday") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreBirthday");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringBirthday");
                        PlayerPrefs.SetFloat(i + "HScoreBirthday", newScore);
                        PlayerPrefs.SetInt(i + "HScoreBirthdayGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringBirthday", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreBirthday", newScore);
                    PlayerPrefs.SetInt(i + "HScoreBirthdayGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringBirthday", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        if (LevelName == "level_minecraft")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScoreMinecraft"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScoreMinecraft") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScoreMinecraft");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreStringMinecraft");
                        PlayerPrefs.SetFloat(i + "HScoreMinecraft", newScore);
                        PlayerPrefs.SetInt(i + "HScoreMinecraftGP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreStringMinecraft", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScoreMinecraft", newScore);
                    PlayerPrefs.SetInt(i + "HScoreMinecraftGP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreStringMinecraft", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        // The _v2 scenes put the level number and V2 into the keys, e.g. 0HScore0V2 and
        // 0HScoreString0V2.
        if (LevelName == "level0_v2")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScore0V2"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScore0V2") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore0V2");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString0V2");
                        PlayerPrefs.SetFloat(i + "HScore0V2", newScore);
                        PlayerPrefs.SetInt(i + "HScore0V2GP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString0V2", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScore0V2", newScore);
                    PlayerPrefs.SetInt(i + "HScore0V2GP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString0V2", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        if (LevelName == "level1_v2")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScore1V2"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScore1V2") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore1V2");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString1V2");
                        PlayerPrefs.SetFloat(i + "HScore1V2", newScore);
                        PlayerPrefs.SetInt(i + "HScore1V2GP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString1V2", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScore1V2", newScore);
                    PlayerPrefs.SetInt(i + "HScore1V2GP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString1V2", newScoreHMS);
                    newRecord = false;
                }
            }
        }


        if (LevelName == "level2_v2")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScore2V2"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScore2V2") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore2V2");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString2V2");
                        PlayerPrefs.SetFloat(i + "HScore2V2", newScore);
                        PlayerPrefs.SetInt(i + "HScore2V2GP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString2V2", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScore2V2", newScore);
                    PlayerPrefs.SetInt(i + "HScore2V2GP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString2V2", newScoreHMS);
                    newRecord = false;
                }
            }
        }

        if (LevelName == "level3_v2")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScore3V2"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScore3V2") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore3V2");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString3V2");
                        PlayerPrefs.SetFloat(i + "HScore3V2", newScore);
                        PlayerPrefs.SetInt(i + "HScore3V2GP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString3V2", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScore3V2", newScore);
                    PlayerPrefs.SetInt(i + "HScore3V2GP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString3V2", newScoreHMS);
                    newRecord = false;
                }
            }
        }


        // Last scene block; a scene with no block falls through, and newRecord keeps its value
        // from Start.
        if (LevelName == "level4_v2")
        {
            for (i = 0; i < 1; i++)
            {
                if (PlayerPrefs.HasKey(i + "HScore4V2"))
                {
                    if (PlayerPrefs.GetFloat(i + "HScore4V2") > newScore)
                    {
                        oldScore = PlayerPrefs.GetFloat(i + "HScore4V2");
                        oldScoreString = PlayerPrefs.GetString(i + "HScoreString4V2");
                        PlayerPrefs.SetFloat(i + "HScore4V2", newScore);
                        PlayerPrefs.SetInt(i + "HScore4V2GP", newScoreGP);
                        PlayerPrefs.SetString(i + "HScoreString4V2", newScoreHMS);
                        newScore = oldScore;
                        newScoreHMS = oldScoreString;
                        newRecord = true;
                    }
                }
                else
                {
                    PlayerPrefs.SetFloat(i + "HScore4V2", newScore);
                    PlayerPrefs.SetInt(i + "HScore4V2GP", newScoreGP);
                    PlayerPrefs.SetString(i + "HScoreString4V2", newScoreHMS);
                    newRecord = false;
                }
            }
        }
    }

    /// <summary>
    /// Loads the stored best time and text for the active scene into FirstScore and
    /// FirstScoreString, using the same keys AddScore writes with i = 0. When nothing is stored
    /// yet, PlayerPrefs returns its default values. A scene that is not listed leaves both fields
    /// unchanged.
    /// </summary>
    public virtual void UpdateHScore()
    {
        // This local hides the LevelName field, so the method does not depend on Start having set
        // it.
        string LevelName = SceneManager.GetActiveScene().name;
        if (LevelName == "level1")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString");
        }

        if (LevelName == "level0")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreHedge");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringHedge");
        }

        if (LevelName == "level_0_5_rainy")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreRainy");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringRainy");
        }

        if (LevelName == "level2_circle")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreCircle");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringCircle");
        }

        if (LevelName == "level3")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreVolcano");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringVolcano");
        }

        if (LevelName == "level_birthday")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreBirthday");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringBirthday");
        }

        if (LevelName == "level_minecraft")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScoreMinecraft");
            FirstScoreString = PlayerPrefs.GetString("0HScoreStringMinecraft");
        }

        if (LevelName == "level0_v2")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore0V2");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString0V2");
        }

        if (LevelName == "level1_v2")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore1V2");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString1V2");
        }

        if (LevelName == "level2_v2")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore2V2");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString2V2");
        }

        if (LevelName == "level3_v2")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore3V2");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString3V2");
        }

        if (LevelName == "level4_v2")
        {
            FirstScore = PlayerPrefs.GetFloat("0HScore4V2");
            FirstScoreString = PlayerPrefs.GetString("0HScoreString4V2");
        }
    }

    /// <summary>
    /// End path for the random mode. It stops the timer, hides the GUI and the footsteps object,
    /// adds this run to a total kept across runs, and shows both the run time and the total. It
    /// does not call AddScore, so no per-scene best is stored.
    /// </summary>
    public virtual void EndLevelForRandom()
    {
        if (LevelName != "level3")
        {
            EndOfLevelRandom = true;
        }

        script2.enabled = false;
        OnScreengui_Panel.SetActive(false);
        // This path uses StopFootsteps without a null check, so the field must be assigned.
        StopFootsteps.SetActive(false);
        score = script2.guiTime;
        scoreHMS = script2.textTime;

        // The saved total is 0 when the key is missing, and this run is added to it. For example,
        // a total of 100 plus a run of 50.5 stores 150.5, which is shown as 0:02:30.
        PlayerPrefs.SetFloat("HScoreRandom_Global", score + PlayerPrefs.GetFloat("HScoreRandom_Global"));

        float totalTime = PlayerPrefs.GetFloat("HScoreRandom_Global");
        // Example: 3725.4 seconds gives h 1, m 2 and s 5, shown as "1:02:05". Hours do not wrap
        // at 24, and the seconds are cut to whole ones, as the level timer shows them.
        float h = Mathf.Floor(totalTime / 3600);
        float m = Mathf.Floor(totalTime / 60) % 60;
        float s = Mathf.Floor(totalTime % 60);
        string totalTimeHMS = string.Format("{0:0}:{1:00}:{2:00}", h, m, s);


        // The run text comes straight from the timer; the total text comes from the formatting
        // above.
        text_timer_random.text = scoreHMS;
        text_timer_random_whole.text = totalTimeHMS;
    }

    /// <summary>
    /// Has an empty body, so calling it does nothing.
    /// </summary>
    public virtual void Main()
    {
    }
}
