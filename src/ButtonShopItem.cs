using UnityEngine;

public class ButtonShopItem : MonoBehaviour
{
    // The item shown in this slot, set by Shop.addItem and Shop.changeItem.
    new public GameObject gameObject;
}
