/*
 * Forwards a button click and the public Shipin call to the shared VIPbuy instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class xinchuang : MonoBehaviour
{
    public Button Vipbuy;
    void Start()
    {
        

        // The listener is registered once in Start, so Vipbuy must be assigned before this runs.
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
