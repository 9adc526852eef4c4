using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Timer class that works on 3DM2 levels.
[Serializable]
public class timer : MonoBehaviour
{
    public GameObject fff;
    public bool istrun;
    public string textTime;
    private float startTime;
    public bool timerStart;
    public GUIStyle timerStyle;
    public float guiTime;
    public int guiTimeGP;
    public bool timerstop = true;
    public bool eruption;
    public bool eruptionStop = true;
    public bool timerIsOngoing;
    public string LevelName2;
    public int hours;
    public int minutes;
    public int seconds;
    public int fraction;
    public Text TimerTextUI; // in editor

    // Use this for initialization
    void Start()
    {
        LevelName2 = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        eruptionStop = true;

        if (LevelName2 == "level_random") // in random mode timer is off and the counting starts if players goes past starting collider
        {
            StartCoroutine(StartTimerForRandom());
        }
    }

    // Update is called once per frame
    void Update()
    {
        // converting Text timer to GUI. Not exactly efficient but works for now.
        TimerTextUI.text = textTime;

        if (!timerStart)
        {
            // Until timerStart is set, startTime tracks the clock, so guiTime stays 0.
            startTime = UnityEngine.Time.time;
        }
        guiTime = UnityEngine.Time.time - startTime;

        // A missing ShipinTime preference also reads as 0; istrun makes the pause at 100 seconds
        // happen once.
        if (PlayerPrefs.GetInt("ShipinTime") == 0)
        {
            print("nnn");
            if (guiTime >= 100.0f)
            {
                if (!istrun)
                {
                    fff.SetActive(true);
                    UnityEngine.Time.timeScale = 0;
                    istrun = true;
                }
            }
        }

        guiTimeGP = (int)UnityEngine.Mathf.Floor(guiTime * 1000.0f);

        // Built from the previous frame's hours, minutes and seconds, since they are updated
        // below.
        textTime = string.Format("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);

        // this part handles every level except level3, timer starts after hitting starting trigger
        if (LevelName2 != "level3")
        {
            hours = (int)guiTime / 3600;
            minutes = (int)(guiTime / 60f) % 60;
            seconds = (int)(guiTime % 60f);
            fraction = (int)(guiTime * 100 % 100);
        }
        // level3 timer is counting back from 10 min to 0min (it has an eruption after)
        else if (timerStart == true)
        {
            hours = (int)(guiTime / 3600);
            // Countdown example: guiTime 125 gives minutes 7 and seconds 55, shown as "0:07:55".
            minutes = (int)(10 - guiTime / 60);
            seconds = (int)(60 - guiTime % 60f);
            fraction = (int)(guiTime * 100 % 100);
        }

        // Arms the eruption check only after the countdown passes "0:07:55", so the initial
        // "0:00:00" before the start never triggers it.
        if (textTime == "0:07:55")
        {
            timerIsOngoing = true;
        }

        // eruption in level3 after timer reaches 0 (timer counts down)
        if ((timerIsOngoing) && (eruptionStop == true) && (LevelName2 == "level3"))
        {
            if (textTime == "0:00:00")
            {
                eruption = true;
                eruptionStop = false;
                // Clearing timerStart resets guiTime to 0 next frame; eruptionStop keeps the
                // eruption from firing again.
                timerStart = false;
            }
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        // Any collider entering starts the timer; only the eruption clears it.
        timerStart = true; // hitting the "starting trigger "
    }

    // For random mode
    public IEnumerator StartTimerForRandom()
    {
        // Starts the timer half a second after the scene starts, even if no trigger is hit.
        yield return new WaitForSeconds(0.5f);
        timerStart = true;
    }
}
