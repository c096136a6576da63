/*
 * Shows a soldier's experience badge and can swap the soldier portrait for the axe side.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleBadgeValeur : MonoBehaviour
{
    public GameObject BadgeValeur;
    public Image ImageBadgeValeur;
    public Image ImageSoldat;
    public Sprite Green, Aguerri, Veteran, rus, axe;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Always activates the badge; 1 picks Aguerri, 2 picks Veteran, and any other value keeps
    /// whatever sprite the badge already shows.
    /// </summary>
    public void Toggle(int valeur)
    {
        BadgeValeur.SetActive(true);
        if(valeur == 1)
        {
            ImageBadgeValeur.sprite = Aguerri;
        }
        else if(valeur == 2)
        {
            ImageBadgeValeur.sprite = Veteran;
        }
    }

    public void setSprite(string side)
    {
        if (side == "axe")
        {
            ImageSoldat.sprite = axe;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
