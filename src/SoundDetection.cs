using System.Collections.Generic;
using UnityEngine;


public class SoundDetection : MonoBehaviour{

    public List<int> themeCount; // knstante de 6 categorias, que por defecto estan a 0, 0 significa que no suena la categoria
    public AudioManager audioManager;
    
    public void addTheme(int id){ // aumentar el contador del theme reproducido para controlar la interpolacion del audio
        // Theme ids start at 1 while the counts are indexed from 0, so id 1 maps to themeCount[0].
        int category = id-1;
        themeCount[category] += 1; // even if theme already has 2 gameobjects, volume will be exactly the same because of interpolation

        audioManager.playCatAudio(category, interpolateLevel(themeCount[category]));
        
        Debug.Log("Se reproduces el tema " + themeCount[category] + " de la categoria " + category);
    }

    public void removeTheme(int id){ // disminuir el contador del theme reproducido para controlar la interpolacion del audio
        int category = id-1;
        // Nothing stops the count going below zero if removals outnumber additions.
        themeCount[category] -= 1; // even if theme already has 2 gameobjects, volume will be exactly the same because of interpolation

        int level = interpolateLevel(themeCount[category]);
        // Level 0 stops the category instead of playing it quietly.
        if(level != 0){
            audioManager.playCatAudio(category, level);
        }
        else{
            audioManager.stopCatAudio(category);
        }
    }

    public int interpolateLevel(int count){

        if(count >= 5)
            count = 4;

        return count;
    }
}
