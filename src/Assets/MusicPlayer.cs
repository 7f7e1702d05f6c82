/*
 * Plays random clips from Resources/Music one after another, picking a new clip whenever the audio
 * source stops.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	private AudioSource audio;

    private Object[] songs;

    // Use this for initialization
    void Start()
    {
        songs = Resources.LoadAll("Music", typeof(AudioClip));

        audio = FindObjectOfType<AudioSource>();
        // Looping is off so each clip ends and Update can choose the next one.
        audio.loop = false;
    }

    AudioClip GetRandomSong()
    {
        return songs[Random.Range(0, songs.Length)] as AudioClip;
    }

    private void Update()
    {
        if (!audio.isPlaying)
        {
            audio.clip = GetRandomSong();
            audio.Play();
        }
    }

}
