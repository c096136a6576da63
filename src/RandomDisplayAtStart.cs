/*
 * Counts launches in PlayerPrefs under "nbregames". From the third launch on, a random draw may
 * show UIObject and hide OtherObject if it is set; otherwise UIObject stays hidden.
 */
using UnityEngine;

public class RandomDisplayAtStart : MonoBehaviour
{
    public GameObject UIObject;
    public GameObject OtherObject;
    int nombreGames;
    // Start is called before the first frame update
    void Start()
    {
        nombreGames = PlayerPrefs.GetInt("nbregames", 0);
        nombreGames ++;
        PlayerPrefs.SetInt("nbregames", nombreGames) ;
        // The int overload excludes the upper bound, so values run from 1 to 9 and the check below
        // passes for 4 of the 9.
        int randomNum = Random.Range(1,10);

        if(nombreGames > 2 && randomNum < 5)
        {
            UIObject.SetActive(true);
            if(OtherObject != null)
                OtherObject.SetActive(false);
        }
        else
        {
            UIObject.SetActive(false);
        }
    Debug.Log("nbre games :" + nombreGames.ToString());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
