using UnityEngine;
using UnityEngine.UI;

public class xinchuang : MonoBehaviour
{
    public Button Vipbuy;
    void Start()
    {
        

        // Vipbuy must be assigned in the inspector; if it is null, this throws and the button
        // stays unwired.
        Vipbuy.onClick.AddListener
           (
           delegate ()
           {
               Debug.Log (Vipbuy.name);
               VIPbuy.Instance.VIP();
           }

           );

    }

    public void Shipin()
    {
        VIPbuy.Instance.ShipinGuanka();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
public class AllLevelsButton : MonoBehaviour
{
    public Button quanbu;

    
    void Start()
    {

        quanbu.onClick.AddListener
           (
           delegate ()
           {
               Debug.Log(quanbu.name);
               // This is the same call as xinchuang.Shipin, so both buttons share one flow.
               VIPbuy.Instance.ShipinGuanka();
           }

           );
    }

    // Update is called once per frame
    void Update()
    {


    }
}
