/*
 * Every frame rewrites the label with the localized Barbarie caption and Univers.univers.Barbarie.
 */
using UnityEngine;
using TMPro;

public class UpdateBarbarie : MonoBehaviour
{


    public TextMeshProUGUI txtBarbarie;


    void Start()
    {


    }

    void Update()
    {

        txtBarbarie.text = I18n.DisplayText("Barbarie") + ": " + Univers.univers.Barbarie.ToString();



    }
}
