/*
 * Once Start has run, each click of quanbu logs the button's name and calls ShipinGuanka on the
 * VIPbuy instance.
 */
using UnityEngine;
using UnityEngine.UI;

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
               VIPbuy.Instance.ShipinGuanka();
           }

           );
    }

    // Update is called once per frame
    void Update()
    {


    }
}
