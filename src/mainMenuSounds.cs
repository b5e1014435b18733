/*
 * Plays the button clip whenever buttonHitSound is called, counts the calls, and keeps its
 * GameObject alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class mainMenuSounds : MonoBehaviour
{
    public AudioSource audiosource;
    public AudioClip buttonSound;
    public int count;

    public void Awake()
    {
        Object.DontDestroyOnLoad(this.transform.gameObject);
    }

    public void Update()
    {
 
    }

    public void buttonHitSound()
    {
        audiosource.PlayOneShot(buttonSound);
        count++;
    }
}
