using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public List<AudioSource> categoryAudio; // one for each of SoundDetection's six categories

    public void playCatAudio(int category, int level){
        AudioSource source = categoryAudio[category];
        source.volume = level / 4f; // 4 is the highest level
        if(!source.isPlaying)
            source.Play();
    }

    public void stopCatAudio(int category){
        categoryAudio[category].Stop();
    }
}
