/*
 * Keeps a map text showing one side's command value from GA, refreshed every frame. The text is
 * shown or hidden by scale, following ShowHideCommandOnMap.manager.Show when the object starts or
 * is re-enabled.
 */
using UnityEngine;
using TMPro;

public class MapCommandDisplay : MonoBehaviour
{
    public TextMeshPro CommandTxt;
    public OperationStats GA;
    public Transform Transformesize;

    public float originalsize;
    // Start is called before the first frame update
    void Start()
    {
        Init();

        if (!ShowHideCommandOnMap.manager.Show)
        {
            Hide();
        }
    }

    public void Init()
    {
        Transformesize = this.transform;
        // A zero originalsize means no scale has been recorded yet. Only the first scale seen is
        // kept, so later calls made after Hide has zeroed the scale don't overwrite it.
        if (originalsize == 0)
        {
            originalsize = this.transform.localScale.x;
        }
    }

    void OnEnable()
    {
        Init();
        if (ShowHideCommandOnMap.manager)
        {
            if (!ShowHideCommandOnMap.manager.Show)
            {
                Hide();
            }

            else
            {
                Display();
            }
        }
        
    }

    public void Display()
    {
        Transformesize.localScale = new Vector3(originalsize, originalsize, 0);
    }
    public void Hide()
    {
        // Hiding by zero scale keeps the object active, so Update still refreshes the text.
        Transformesize.localScale = new Vector3(0, 0, 0);
    }

    public void UpdateScoreCommand()
    {
        if (GA.isGa)
        {
            CommandTxt.text = GA.CommandAxe.ToString();
        }
        else
        {
            CommandTxt.text = GA.CommandRus.ToString();
        }

    }

    // Update is called once per frame
    void Update()
    {
       
            UpdateScoreCommand();
        
    }
}
