/*
 * Shows at most one of three ads on start, chosen by a random roll.
 */
using UnityEngine;
using UnityEngine.UI;

public class Marketing : MonoBehaviour
{
    public GameObject ad1;
    public GameObject ad2;
    public GameObject ad3;

    public Image Discord;
    public Sprite GoldenDiscord;

    // Start is called before the first frame update
    void Start()
    {
        // The integer roll runs from 1 to 9. Rolls of 1, 2 and 3 each show one ad, a 1 in 9 chance
        // apiece, and a roll of 1 also gives the Discord image the golden sprite.
        int marketing = Random.Range(1, 10);
        if (marketing == 1)
        {
            ad1.SetActive(true);
        }

        else if (marketing == 2)
        {
            ad2.SetActive(true);
        }

        else if (marketing == 3)
        {
            ad3.SetActive(true);
        }

        if (marketing == 1 || marketing == 10)
        {
            Discord.sprite = GoldenDiscord;
        }
    }
}
