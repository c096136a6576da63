/*
 * Shows an infiltration result. adaptDisplayToSuccess hides the failure object only when the
 * attacker is isole and not kessel, so isole with kessel, or not isole, shows it.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARinfiltrationDatas : MonoBehaviour
{
    public TextMeshProUGUI attaquantName;
    public TextMeshProUGUI defenseurName;
    public TextMeshProUGUI title;

    public Image ImageBtnAttaquant;
    public Image ImageBtnDefenseur;

    public ArmyStats Attaquant;
    public ArmyStats Defenseur;

    public GameObject echec;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void adaptDisplayToSuccess()
    {
        if (Attaquant.isole && !Attaquant.kessel)
        {
            echec.SetActive(false);
        }
        else
        {
            echec.SetActive(true);
        }
    }
}
