/*
 * Hides the Me object whenever Btn is clicked, by registering Close as Btn's click listener in
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseMe : MonoBehaviour
{
    public Button Btn;
    public GameObject Me;
    void Start()
    {
        Btn.onClick.AddListener(Close);
    }

    void Close() {
        Me.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
