using UnityEngine;

public class PurchasePanel : MonoBehaviour
{

    public GameObject Exit;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    public void Maimaimai()
    {
        VIPbuy.Instance.Goumai();

        // This is checked once, right after Goumai returns.
        if (PlayerPrefs.GetInt("Bai") == 1)
        {
            Exit.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // A missing "Bai" key also reads as 0, so this panel hides then too.
        if (PlayerPrefs.GetInt("Bai") == 0)
        {
            this.gameObject.SetActive(false);
        }
    }
}
