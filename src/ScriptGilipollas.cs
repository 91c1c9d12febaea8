using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScriptGilipollas : MonoBehaviour
{
    // panel emezon 
    public GameObject panelEmezon;
    public GameObject panelWallapunk;
    
    private void Start(){
        // el podo feo de emezon
        panelEmezon.GetComponent<Shop>().isActive = new List<bool>();
        panelEmezon.GetComponent<Shop>().emptySpaces();

        // el podo feo de wallapunk
        panelWallapunk.GetComponent<Shop>().isActive = new List<bool>();
        panelWallapunk.GetComponent<Shop>().emptySpaces();
    }
}
