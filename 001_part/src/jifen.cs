using UnityEngine;
using UnityEngine.UI;

public class jifen : MonoBehaviour
{

    public Text gold;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {


        // This is reread every frame; a missing "aa" key shows 0.
        gold.text = PlayerPrefs.GetInt("aa").ToString();
    }
}
