using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Only holds inspector references; nothing here acts on Btn or ExtraObject.
/// </summary>
public class ButtonPanel : MonoBehaviour
{

    public Button Btn;
    public GameObject ExtraObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
      
    }
}
