/*
 * Toggles unit icons on the map on and off. RefreshDisplay first destroys every object tagged
 * UnitFlagToClean, so flags from earlier refreshes do not pile up. When Show is false, it
 * deactivates everything tagged UnitsOnMap. When Show is true, it activates one icon per
 * operation, plus the icons of OperationStats children under GAList and FrontList. Each activated
 * icon's LocalOBSetUp gets its operation and then SetUpDisplay is called. Start calls
 * RefreshDisplay, so the initial state follows Show, which defaults to hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnDisplayUnitsOnMap : MonoBehaviour
{
    public Button BtnHideShow;
    public bool Show = false;
    /// <summary>
    /// Ops is reused as a scratch array for each tag search.
    /// </summary>
    public GameObject[] Ops;
    public GameObject GAList;
    public GameObject FrontList;

    // Start is called before the first frame update
    void Start()
    {
        BtnHideShow.onClick.AddListener(toggleUnitsDisplay);

        RefreshDisplay();
    }

    public void RefreshDisplay()
    {
        // On nettoie tout ce qui se trouvait juste avant sur la carte
        Ops = GameObject.FindGameObjectsWithTag("UnitFlagToClean");
        foreach(GameObject clean in Ops)
        {
            GameObject.Destroy(clean);
        }

        // Si l'option est OFF
        if(Show==false)
        {
            // FindGameObjectsWithTag returns only active objects, so anything already inactive is
            // neither found nor changed.
            Ops = GameObject.FindGameObjectsWithTag("UnitsOnMap");
            foreach(GameObject op in Ops)
            {
                op.SetActive(false);
            }


        }
        // Si l'option est ON
        if(Show==true)
        {
            Ops = GameObject.FindGameObjectsWithTag("OperationOnMap");
            foreach(GameObject op in Ops)
            {


                // At progression 33 or above, the B icon is shown and the normal icon is hidden.
                // For example, progression 40 shows B, while progression 20 shows the normal icon
                // and hides B. If progression is below 33 and iconeShowUnits is null, neither
                // branch runs and B keeps its current state.
                if(op.GetComponent<OperationStats>().iconeShowUnitsB != null && op.GetComponent<OperationStats>().progression>=33)
                {
                    if(op.GetComponent<OperationStats>().iconeShowUnits!=null)
                    {
                        op.GetComponent<OperationStats>().iconeShowUnits.SetActive(false);
                    }
                    op.GetComponent<OperationStats>().iconeShowUnitsB.SetActive(true);
                    // The operation is assigned before SetUpDisplay, so the icon describes this
                    // operation.
                    op.GetComponent<OperationStats>().iconeShowUnitsB.GetComponent<LocalOBSetUp>().operation = op.GetComponent<OperationStats>();
                    op.GetComponent<OperationStats>().iconeShowUnitsB.GetComponent<LocalOBSetUp>().SetUpDisplay();
                    
                }
                else if(op.GetComponent<OperationStats>().iconeShowUnits != null)
                {
                    if(op.GetComponent<OperationStats>().iconeShowUnitsB != null)
                    {
                        op.GetComponent<OperationStats>().iconeShowUnitsB.SetActive(false);
                    }
                    op.GetComponent<OperationStats>().iconeShowUnits.SetActive(true);
                    op.GetComponent<OperationStats>().iconeShowUnits.GetComponent<LocalOBSetUp>().operation = op.GetComponent<OperationStats>();
                    op.GetComponent<OperationStats>().iconeShowUnits.GetComponent<LocalOBSetUp>().SetUpDisplay();
                }
            }

            // en line
            foreach (Transform child in GAList.transform)
            {
                // Children without OperationStats are skipped. These lists always use
                // iconeShowUnits, with no progression check.
                OperationStats child2=child.GetComponent<OperationStats>();
                if (child2!=null)
                {
                    if(child2.iconeShowUnits != null)
                    {
                        child2.iconeShowUnits.SetActive(true);
                        child2.iconeShowUnits.GetComponent<LocalOBSetUp>().operation = child2.GetComponent<OperationStats>();
                        child2.iconeShowUnits.GetComponent<LocalOBSetUp>().SetUpDisplay();
                    }
                }
            }

            // Front
            foreach (Transform child in FrontList.transform)
            {
                OperationStats child3=child.GetComponent<OperationStats>();

                if (child3!=null)
                {
                    if(child3.iconeShowUnits != null)
                    {
                        child3.iconeShowUnits.SetActive(true);
                        child3.iconeShowUnits.GetComponent<LocalOBSetUp>().operation = child3.GetComponent<OperationStats>();
                        child3.iconeShowUnits.GetComponent<LocalOBSetUp>().SetUpDisplay();
                    }
                }
            }
        }
    }




    public void toggleUnitsDisplay()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        MapNavigationManager.manager.intClickCount=0;
        // Flips Show and redraws immediately, so each click alternates between showing and hiding
        // the icons.
        if(Show==true)
        {
            Show=false;
        }
        else if(Show==false)
        {
            Show=true;
        }
        RefreshDisplay();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
