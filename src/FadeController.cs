using UnityEngine;
using UnityEngine.UI;

public class FadeController : MonoBehaviour
{
    private bool fading;

    public void startFadeOut(){
        fading = true;
    }

    void Update(){
        // Opaque after one second, before SceneLoader loads the next scene.
        if(fading){
            Image image = GetComponent<Image>();
            Color color = image.color;
            color.a = System.Math.Min(1f, color.a + Time.deltaTime);
            image.color = color;
        }
    }
}
