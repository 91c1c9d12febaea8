/*
 * Tracks two item slots for a shop panel: isActive flags which slots are taken, items holds the
 * objects, and spaces holds the slot images. isActive starts empty, and emptySpaces must fill it
 * before any other call, since the other methods index slots 0 and 1. Filling a slot copies the
 * item's sprite into its slot and shows a notification when that panel is hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public List<bool>           isActive;
    public List<GameObject>     items;
    public List<GameObject>     spaces;

    [Header("For notifications")]
    // paneles background
    public GameObject           panelEmezon;
    public GameObject           panelWallapunk;
    public GameObject           panelGuassa;

    // notifications
    public GameObject           notificationEmezon;
    public GameObject           notificationWallapunk;
    public GameObject           notificationGuassa;

    /// <returns>Returns a boolean</returns>
    public bool IsFreeSpace(){
        // Reports full only when both slots are taken; before emptySpaces has run, this indexing
        // throws.
        if(isActive[0] && isActive[1])
            return false;
        return true;
    }
    
    // @param item
    // GameObject 
    // type 1 es emezon
    // type 2 es warrapunk
    public void addItem(GameObject item, int type) {
        bool added = false;
        // Fills the first free slot and stops, so with slot 0 taken the item goes to slot 1; with
        // both taken, nothing changes.
        for(int i=0; !added && i<2; i++){
            if(!isActive[i]){
                isActive[i] = true;
                added = true;
                items[i] = item;

                changeImage(item, spaces[i]);

                spaces[i].GetComponent<ButtonShopItem>().gameObject = item;

                // Type 1 notifies for the emezon panel and type 2 for wallapunk; any other type
                // fills the slot silently.
                if(type == 1){
                    // hacer la notificacion
                    if(!panelEmezon.activeInHierarchy){
                        notificationEmezon.SetActive(true);
                    }
                }
                else if(type == 2){
                    // hacer la notificacion
                    if(!panelWallapunk.activeInHierarchy){
                        notificationWallapunk.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Overwrites slot id whether or not it is taken, so id must be 0 or 1.
    /// </summary>
    public void changeItem(GameObject item, int id, int type){
        isActive[id] = true;
        items[id] = item;

        changeImage(item, spaces[id]);

        spaces[id].GetComponent<ButtonShopItem>().gameObject = item;

        if(type == 1){
            // hacer la notificacion
            if(!panelEmezon.activeInHierarchy){
                notificationEmezon.SetActive(true);
            }
        }
        else if(type == 2){
            // hacer la notificacion
            if(!panelWallapunk.activeInHierarchy){
                notificationWallapunk.SetActive(true);
            }
        }
    }
    
    // poner los espacios a null
    public void emptySpaces(){
        
        // Appends two false flags per call, so a second call leaves four flags, of which only the
        // first two are used.
        for(int i=0; i<2; i++){
            isActive.Add(false);
            spaces[i].SetActive(false);
        }
    }

    public void cleanButton(int id){
        // dejo de estar activo este bixo
        isActive[id] = false;

        
        spaces[id].SetActive(false);
    }

    public void deleteItem(int posicion){
        isActive[posicion] = false;
        spaces[posicion].SetActive(false);
    }

    public void changeImage(GameObject item, GameObject imagen){

        // Needs a SpriteRenderer on the item and an Image on the slot.
        imagen.GetComponent<Image>().sprite = item.GetComponent<SpriteRenderer>().sprite;
        imagen.SetActive(true);
    }
}
