using UnityEngine;
using TMPro;

public class AARActionNum : MonoBehaviour
{
    public TextMeshProUGUI num;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
