/*
 * Holds UI references and the attacker's full name for a front-assignment result panel, with no
 * logic.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARaffecterFront : MonoBehaviour
{
    public TextMeshProUGUI AttaquantName;
    public TextMeshProUGUI title;

    public Image ImageBtn;

    public string AttaquantFullName = "";

    public TextMeshProUGUI Destination;

    void Start()
    {
        
    }
}
