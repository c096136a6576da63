/*
 * Shows the axe truck sprite when SetSprite gets "axe" and the rus sprite for any other side
 * string, null included.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetCamionSprite : MonoBehaviour
{
    public Image Camion;
    public Sprite axe;
    public Sprite rus;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetSprite(string side) {
        if (side == "axe") {
            Camion.sprite = axe;
        } else {
            Camion.sprite = rus;
        }
    }

    void Update()
    {
        
    }
}
