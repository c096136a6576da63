/*
 * Scrolls a credits text upward after its button is clicked and enlarges the button slightly while
 * hovered. Start records the text's starting position and stores this instance in the static
 * credits field. launchCredits and resetCredits both put the text back at that position and turn
 * scrolling on. Update then moves the text every frame until it passes a height of 3000.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DisplayCredits : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    /// <summary>
    /// Holds the last instance whose Start ran.
    /// </summary>
    public static DisplayCredits credits;
    public Button CeBouton;
    public float verticalMovement;
    public GameObject TextTodefile;
    public Vector3 PositionInitiale;
    public bool creditsscrolling;

    void Start()
    {
        credits = this;
        CeBouton.onClick.AddListener(() => launchCredits());
        PositionInitiale = TextTodefile.transform.position;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        this.transform.localScale = new Vector3(0.9f,0.9f,1);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        this.transform.localScale = new Vector3(0.8f, 0.8f, 1);
    }

    public void launchCredits()
    {
        // Both branches end the same way, so a click during a scroll restarts it from the start
        // position.
        if (!creditsscrolling)
        {
            TextTodefile.transform.position = PositionInitiale;
            creditsscrolling = true;
        }
        else
        {
            resetCredits(); 
        }
    }

    public void resetCredits()
    {
        TextTodefile.transform.position = PositionInitiale;
        creditsscrolling = true;
    }


    void Update()
    {
        if (creditsscrolling)
        {
            Vector3 deltaposition = TextTodefile.transform.position;
            // The step is per frame with no time scaling, so the scroll speed follows the frame
            // rate. Example: verticalMovement 20 moves the text 1 unit each frame.
            float deltamovement = verticalMovement * 0.05f;
            TextTodefile.transform.position = new Vector3(deltaposition.x, deltaposition.y + deltamovement, deltaposition.z);

            // This tests the position from before this frame's move, so the text goes one step
            // past 3000 before stopping.
            if (deltaposition.y > 3000)
            {
                creditsscrolling = false;
            }
        }       

    }
}
