/*
 * Hover enlargement for an HQ marker that also highlights its operations. While the marker is
 * hovered and panel is hidden, it scans every object tagged OperationOnMap that is neither isGa
 * nor isfront. Operations whose HQ for the player's side equals HQ show their icon and
 * progression, and the rest are hidden. On exit, the icons of all such operations are hidden
 * again.
 */
using TMPro;
using UnityEngine;

public class GrowWhenHoverHQ : MonoBehaviour
{
    public float growth = 0.01f;
    GameObject item;
    public GameObject panel;
    Vector3 originalSize;

    public OperationStats HQ;

    public GameObject[] Ops;

    // Start is called before the first frame update
    void Start()
    {
        item = gameObject;
        originalSize = item.transform.localScale;
    }

    void OnMouseOver()
    {
        if (!panel.activeSelf)
        {
            item.transform.localScale = new Vector3(originalSize.x + growth, originalSize.y + growth, originalSize.z);

            // OnMouseOver runs every frame the cursor stays over the object, so this search and
            // update repeat each frame rather than once on entry.
            Ops = GameObject.FindGameObjectsWithTag("OperationOnMap");
            foreach (var g in Ops)
            {
                // Only "axe" reads GAaxe and only "rus" reads GArus; any other side value changes
                // no icons.
                if (Univers.univers.campJoueur == "axe")
                {
                    if (!g.GetComponent<OperationStats>().isGa && !g.GetComponent<OperationStats>().isfront)
                    {
                        if (g.GetComponent<OperationStats>().GAaxe == HQ)
                        {
                            g.GetComponent<OperationStats>().iconeHQ.SetActive(true);
                            // Shows progression followed by a percent sign, e.g. 42 becomes "42%".
                            g.GetComponent<OperationStats>().TxtProgression.text = g.GetComponent<OperationStats>().progression.ToString() + "%";

                        }
                        else
                        {
                            g.GetComponent<OperationStats>().iconeHQ.SetActive(false);
                        }
                    }
                }

                if (Univers.univers.campJoueur == "rus")
                {
                    if (!g.GetComponent<OperationStats>().isGa && !g.GetComponent<OperationStats>().isfront)
                    {
                        if (g.GetComponent<OperationStats>().GArus == HQ)
                        {
                            g.GetComponent<OperationStats>().iconeHQ.SetActive(true);
                            g.GetComponent<OperationStats>().TxtProgression.text = g.GetComponent<OperationStats>().progression.ToString() + "%";
                        }
                        else
                        {
                            g.GetComponent<OperationStats>().iconeHQ.SetActive(false);
                        }
                    }
                }

                }
        }
    }

    void OnMouseExit()
    {

        if (!panel.activeSelf)
        {
            item.transform.localScale = new Vector3(originalSize.x, originalSize.y, originalSize.z);

           
        }
        // Icons are hidden even when panel is active, unlike the scale reset above.
        Ops = GameObject.FindGameObjectsWithTag("OperationOnMap");
        foreach (var g in Ops)
        {
            if (!g.GetComponent<OperationStats>().isGa && !g.GetComponent<OperationStats>().isfront)
            {
                g.GetComponent<OperationStats>().iconeHQ.SetActive(false);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
