/*
 * Shared sound player: Start stores this instance in the static manager, and playSound plays a
 * clip once on audioSource at the volume field (default 0.1), only while MainSource is active in
 * the hierarchy, so deactivating that object silences every call.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SoundManager : MonoBehaviour
{
     public static SoundManager manager;

     public GameObject MainSource;

    public AudioSource audioSource;
    public AudioClip blitz;
    public AudioClip bomb;
    public AudioClip tank;
    public AudioClip plane;
    public AudioClip transport;
    public AudioClip truck;
    public AudioClip train;
    public AudioClip showel;
    public AudioClip rifle;
    public AudioClip horn;
    public AudioClip clic;
    public AudioClip page;
    public AudioClip ura;
    public float volume=0.1f;
    // Start is called before the first frame update
    void Start()
    {
        manager = this;
    }
    public void playSound(AudioClip clip) {

        if (MainSource.activeInHierarchy) {
            audioSource.PlayOneShot(clip,volume);
        }
        
    }
  
}
