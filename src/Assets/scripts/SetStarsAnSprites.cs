using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetStarsAnSprites : MonoBehaviour
{
    public Image Star1;
    public Image Star2;
    public Image Star3;
    public Image Star4;
    public Image Star5;
    public Sprite EtoileVide;
    public Image General;
    public Sprite axe;
    public Sprite rus;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    //met les etoiles vides du general en fonction du niveau de commandement
    public void shineStars(int expCommandement){
			Color starColor = Star1.color;
			starColor.a= 0.15f;
			if (expCommandement < 1) {
				Star1.sprite= EtoileVide;
			}
			if (expCommandement < 2) {
				Star2.sprite= EtoileVide;
			}
			if (expCommandement < 3) {
				Star3.sprite= EtoileVide;
			}
			if (expCommandement < 4) {
				Star4.sprite= EtoileVide;
			}
			if (expCommandement < 5) {
				Star5.sprite= EtoileVide;
			}

	}
    public void setGeneralSprite(string side) {
        if (side == "axe") {
            General.sprite = axe;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
