/*
 * During the tutorial, clicking this object restarts the tutorial at step 1. OnMouseDown only
 * fires if the object has a collider.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BtnOperationTuto : MonoBehaviour
{
    public GameObject panel;
    public GameObject menu;
    public TutoManager tuto;

    // Start is called before the first frame update
    void Start()
    {
    }


    private void OnMouseDown()
    {
        if(Univers.univers.Tutoriel==true)
        {
            tuto.etapTuto=1;
            tuto.SetupTuto();
        }
    }
}
