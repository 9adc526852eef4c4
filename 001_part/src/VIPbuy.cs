/*
 * Keeps one persistent component that sends purchase and video requests to the Android activity
 * and turns their results into saved PlayerPrefs flags. Each request method calls a named Java
 * method on the current UnityPlayer activity. The matching CallBack methods and Huidiao write keys
 * such as levelid, 180hui, ShipinTime and the numbered 001 to 012 flags. Update reads those keys
 * every frame and deactivates the LOCK objects they cover, so a written flag shows on the next
 * frame and again after a restart. The Bai flag decides whether ShowVip hides the VIP panel or
 * asks the activity for a video.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VIPbuy : MonoBehaviour
{
    /// <summary>
    /// Lock overlays indexed 0 to 11 by Update and Huidiao, so the array needs at least twelve
    /// entries. Code here only deactivates them and never turns one back on.
    /// </summary>
    public GameObject []LOCK;
    public GameObject mian;
    /// <summary>
    /// Set by the first instance whose Start runs. Other scripts and the duplicate check rely on
    /// it.
    /// </summary>
    public static VIPbuy Instance;
    /// <summary>
    /// Re-read from the levelid key on every frame. It holds no value between frames.
    /// </summary>
    private int currentLevelID;
    /// <summary>
    /// Update sets entries to true by level reached. Nothing in this class clears or reads them.
    /// </summary>
    public bool[] islockl = new bool[11];
    public GameObject VipPanel;
    public Button VipButton;
    public GameObject HintPanel;
    public GameObject HintPanelSecond;
    /// <summary>
    /// The first instance registers itself and survives scene loads. Any later copy, for example
    /// one in a reloaded scene, destroys its own GameObject. Unity defers that destroy to the end
    /// of the frame, so the copy can still run one Update.
    /// </summary>
    void Start()
    {

        if (VIPbuy.Instance == null)
        {
            VIPbuy.Instance = this;

            GameObject.DontDestroyOnLoad(this);
        }
        else
        {
            GameObject.Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Destroys this GameObject whenever Instance is non-null. It does not compare Instance with
    /// this.
    /// </summary>
    public void DestroyDuplicate()
    {
        if (VIPbuy.Instance != null)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The using blocks dispose the Java class and activity references after the call. The purchase
    /// result comes back through VipCallBack, not as a return value.
    /// </summary>
    public void VIP()
    {
        Debug.Log("-------------VIP买-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("VIP");
            }
        }
    }
    /// <summary>
    /// Storing levelid 12 makes Update see 12 + 1 == 13 and hide all twelve LOCK entries.
    /// PlayGame_Gift.Instance must already exist; if hui throws, ShipinTime is never set.
    /// </summary>
    public void VipCallBack()
    {
        PlayerPrefs.SetInt("levelid", 12);
        PlayerPrefs.SetInt("180hui",1);
        PlayGame_Gift.Instance.hui();
        PlayerPrefs.SetInt("ShipinTime", 1);
    }
    /// <summary>
    /// Calls the same Java method, ChongGuanka, as the ChongGuanka method below.
    /// </summary>
    public void ShipinGuanka()
    {
        Debug.Log("-------------关卡购买-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ChongGuanka");
            }
        }
    }
    /// <summary>
    /// Same effect as ChongGuankaCallBack: all locks open on the next Update.
    /// </summary>
    public void ShipinGuankaCallBack()
    {
        PlayerPrefs.SetInt("levelid", 12);
    }
    public void ChongGuanka()
    {
        Debug.Log("-------------关卡购买-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ChongGuanka");
            }
        }
    }
    public void ChongGuankaCallBack()
    {
        PlayerPrefs.SetInt("levelid", 12);
    }
    public void Chong180()
    {
        Debug.Log("-------------180-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Chong180");
            }
        }
    }
    /// <summary>
    /// Same writes as Shipin180CallBack. The PlayGame_Gift instance must exist when this runs.
    /// </summary>
    public void Chong180CallBack()
    {
        PlayerPrefs.SetInt("180hui", 1);
        PlayGame_Gift.Instance.hui();
    }
    public void Shipin180()
    {
        Debug.Log("-------------180-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Shipin180");
            }
        }
    }
    public void Shipin180CallBack()
    {
        PlayerPrefs.SetInt("180hui", 1);
        PlayGame_Gift.Instance.hui();
    }
    public void ShipinTime()
    {
        Debug.Log("-------------时间-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ShipinTime");
            }
        }
    }
    /// <summary>
    /// Only writes the flag, and nothing in this class reads ShipinTime.
    /// </summary>
    public void ShipinTimeCallBack()
    {
        PlayerPrefs.SetInt("ShipinTime", 1);
    }
    public void ChongTime()
    {
        Debug.Log("-------------时间-------------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ChongTime");
            }
        }
    }
    public void ChongTimeCallBack()
    {
        PlayerPrefs.SetInt("ShipinTime", 1);
    }
    /// <summary>
    /// Runs every frame in any scene, because the object is kept across loads. The lock checks
    /// below are idempotent, so repeating them each frame only re-hides what is already hidden.
    /// </summary>
    void Update()
    {
        // The U and O keys switch the Bai flag in every build type, not only in debug builds.
        if (Input.GetKeyDown(KeyCode.U))
        {
            UnBai();
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            UnHei();
        }
        Debug.Log(PlayerPrefs.GetInt("001"));
        // GetInt returns 0 for a missing key, so an unsaved flag leaves its lock visible. Key 007
        // is never checked; 008 covers both LOCK[6] and LOCK[7].
        if (PlayerPrefs.GetInt("001") == 1)
        {
            LOCK[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("002") == 1)
        {
            LOCK[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("003") == 1)
        {
            LOCK[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("004") == 1)
        {
            LOCK[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("005") == 1)
        {
            LOCK[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("006") == 1)
        {
            LOCK[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("008") == 1)
        {
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("009") == 1)
        {
            LOCK[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("010") == 1)
        {
            LOCK[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("011") == 1)
        {
            LOCK[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("012") == 1)
        {
            LOCK[11].SetActive(false);
        }

        // Test shortcuts that only fire in development builds. Pressing A runs VipCallBack, which
        // also requires PlayGame_Gift.Instance.
        if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.A))
        {
            VipCallBack();
        }
        if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.Q))
        {
            ShipinGuankaCallBack();
        }
        // Each branch below hides the first n locks for a stored value of n. For example, levelid
        // 5 gives 5 + 1 == 6, which sets islockl[4] and hides LOCK[0] to LOCK[4].
        currentLevelID = PlayerPrefs.GetInt("levelid", 0);
        if (currentLevelID + 1 == 2)
        {
            Debug.Log("进来2了");
            islockl[0] = true;
            LOCK[0].SetActive(false);
        }

        if (currentLevelID + 1 == 3)
        {
            islockl[1] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
        }

        if (currentLevelID + 1 == 4)
        {
            islockl[2] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
        }

        if (currentLevelID + 1 == 5)
        {
            islockl[3] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
        }

        if (currentLevelID + 1 == 6)
        {
            islockl[4] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
        }

        if (currentLevelID + 1 == 7)
        {
            islockl[5] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
        }

        if (currentLevelID + 1 == 8)
        {
            // The reassignment to 9 makes the == 10 branch below also match. A stored 7 therefore
            // ends up hiding LOCK[0] to LOCK[8] and setting islockl[7].
            currentLevelID = 9;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
        }

        if (currentLevelID + 1 == 9)
        {
            islockl[6] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
        }

        if (currentLevelID + 1 == 10)
        {
            islockl[7] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
            LOCK[8].SetActive(false);
        }

        if (currentLevelID + 1 == 11)
        {
            islockl[9] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
            LOCK[8].SetActive(false);
            LOCK[9].SetActive(false);
        }

        if (currentLevelID + 1 == 12)
        {
            islockl[10] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
            LOCK[8].SetActive(false);
            LOCK[9].SetActive(false);
            LOCK[10].SetActive(false);
        }
        // This is the value all the purchase callbacks store (levelid 12), and the only branch
        // that hides LOCK[11].
        if (currentLevelID + 1 == 13)
        {
            islockl[10] = true;
            LOCK[0].SetActive(false);
            LOCK[1].SetActive(false);
            LOCK[2].SetActive(false);
            LOCK[3].SetActive(false);
            LOCK[4].SetActive(false);
            LOCK[5].SetActive(false);
            LOCK[6].SetActive(false);
            LOCK[7].SetActive(false);
            LOCK[8].SetActive(false);
            LOCK[9].SetActive(false);
            LOCK[10].SetActive(false);
            LOCK[11].SetActive(false);

        }
    }


    /// <summary>
    /// Bai 0, which is also the default when the key is missing, makes ShowVip hide the VIP panel
    /// instead of asking for a video.
    /// </summary>
    public void UnBai()
    {
        Debug.Log("进入白包状态");
        PlayerPrefs.SetInt("Bai", 0);
    }

    public void UnHei()
    {
        Debug.Log("进入黑包状态");
        PlayerPrefs.SetInt("Bai", 1);
    }
    /// <summary>
    /// The two branches cover every value, so exactly one of them runs. With Bai 0 the argument i
    /// is ignored; otherwise i is passed to the Java gamevideo method.
    /// </summary>
    public void ShowVip(int i)
    {
        if (PlayerPrefs.GetInt("Bai") == 0)
        {
            VipPanel.SetActive(false);
            Debug.Log("白包状态");
        }
        else if (PlayerPrefs.GetInt("Bai") != 0)
        {
            Debug.Log("观看视频");
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("gamevideo",i);
                }
            }
        }
    }
    /// <summary>
    /// The result string is matched exactly. "7" and any string without a case do nothing. Each
    /// case hides its lock now and saves its flag, so Update keeps that lock hidden after a
    /// restart.
    /// </summary>
    public void Huidiao(string t)
    {


        switch (t)
        {
            case "1":
                LOCK[0].SetActive(false);
                PlayerPrefs.SetInt("001", 1);
                break;
            case "2":
                LOCK[1].SetActive(false);
                PlayerPrefs.SetInt("002", 1);
                break;
            case "3":
                LOCK[2].SetActive(false);
                PlayerPrefs.SetInt("003", 1);
                break;
            case "4":
                LOCK[3].SetActive(false);
                PlayerPrefs.SetInt("004", 1);
                break;
            case "5":
                LOCK[4].SetActive(false);
                PlayerPrefs.SetInt("005", 1);
                break;
            case "6":
                LOCK[5].SetActive(false);
                PlayerPrefs.SetInt("006", 1);
                break;
            // This one result opens two locks at once, matching the 008 check in Update.
            case "8":
                LOCK[6].SetActive(false);
                LOCK[7].SetActive(false);
                PlayerPrefs.SetInt("008", 1);
                break;
            case "9":
                LOCK[8].SetActive(false);
                PlayerPrefs.SetInt("009", 1);
                break;
            case "10":
                LOCK[9].SetActive(false);
                PlayerPrefs.SetInt("010", 1);
                break;
            case "11":
                LOCK[10].SetActive(false);
                PlayerPrefs.SetInt("011", 1);
                break;
            case "12":
                LOCK[11].SetActive(false);
                PlayerPrefs.SetInt("012", 1);
                break;
        }
    }
    /// <summary>
    /// / 退出游戏
    /// </summary>
    public void tuichu()
    {
        if (PlayerPrefs.GetInt("Hei") == 1)
        {
        }
    }


    public void tuichu1()
    {
        if (PlayerPrefs.GetInt("Hei") == 1)
        {
        }

    }
    /// <summary>
    /// Only writes to the log; it sends no request to the Android side.
    /// </summary>
    public void Goumai()
    {
        print("------购买------");
        Debug.Log("aaaa");
    }



    /// <summary>
    /// A missing aa key reads as 0, so the first call stores 500 and every later call adds 500
    /// more.
    /// </summary>
    public void GoumaiCallBack()
    {
        print("回调了");
        PlayerPrefs.SetInt("aa", PlayerPrefs.GetInt("aa") + 500);
    }
}
