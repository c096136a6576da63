/*
 * Enlarges this object slightly while the mouse is over it and restores the size captured in Start
 * on exit, only while panel is inactive.
 */
using UnityEngine;

public class GrowWhenHover : MonoBehaviour
{
    public float growth = 0.01f;
    GameObject item;
    public GameObject panel;
    Vector3 originalSize;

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
            // growth is added, not multiplied: with the default 0.01, an x/y scale of 1 becomes
            // 1.01, and z is unchanged.
            item.transform.localScale = new Vector3(originalSize.x + growth, originalSize.y + growth, originalSize.z);
        }
    }

    void OnMouseExit()
    {

        if (!panel.activeSelf)
        {
            item.transform.localScale = new Vector3(originalSize.x, originalSize.y, originalSize.z);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
