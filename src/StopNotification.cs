/*
 * Hides the assigned notification object when hideNotification is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class StopNotification : MonoBehaviour
{
    public GameObject notificationItem;
    
    public void hideNotification(){
        notificationItem.SetActive(false);
    }
}
