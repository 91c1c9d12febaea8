using System.Collections.Generic;
using UnityEngine;


public class SoundDetection : MonoBehaviour{

    public List<int> themeCount; // knstante de 6 categorias, que por defecto estan a 0, 0 significa que no suena la categoria
    public AudioManager audioManager;
    
    public void addTheme(int id){ // aumentar el contador del theme reproducido para controlar la interpolacion del audio
        // Theme ids start at 1 while the counts are indexed from 0, so id 1 maps to themeCount[0].
        int aux = id-1;
        themeCount[aux] += 1; // even if theme already has 2 gameobjects, volume will be exactly the same because of interpolation

        audioManager.playCatAudio(aux, interpolateLevel(themeCount[aux]));
        
        Debug.Log("Se reproduces el tema " + themeCount[aux] + " de la categoria " + aux);
    }

    public void removeTheme(int id){ // disminuir el contador del theme reproducido para controlar la interpolacion del audio
        int aux = id-1;
        // Nothing stops the count going below zero if removals outnumber additions.
        themeCount[aux] -= 1; // even if theme already has 2 gameobjects, volume will be exactly the same because of interpolation

        int totalCount = interpolateLevel(themeCount[aux]);
        // Level 0 stops the category instead of playing it quietly.
        if(totalCount != 0){
            audioManager.playCatAudio(aux, totalCount);
        }
        else{
            audioManager.stopCatAudio(aux);
        }
    }

    public int interpolateLevel(int id){

        int factor = 0; // modificar este segun lo que vaya mejor

        if(id >= 5)
            id = 4;

        return id;
    }
}
