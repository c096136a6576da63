/*
 * Shows a delayed tooltip for a UI element, using one tooltip panel shared through
 * OperationPanelConfiguration.manager. Pointer enter arms a frame counter, and Update advances it
 * once per frame. When the counter reaches timeToWaitBeforeDisplay, DisplayTooltip fills and
 * positions the shared panel. Pointer exit and a click on ChoiceBtn both reset the counter and
 * hide the panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class UiTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{


    public Button ChoiceBtn;

    public string titre;


    public string description;


    public Sprite illustration;

    public bool ishovering;
    public int hoveringCount;
    string PlayerPrefTooltips = "";
    public float ajustInfobulleX = -225f;
    public float ajustInfobulleY = 10f;

    public int timeToWaitBeforeDisplay = 45;   //approx 0.75 seconde

    // Start is called before the first frame update
    void Start()
    {

        ChoiceBtn.onClick.AddListener(turnOutInfobulle);

    }



    public void OnPointerEnter(PointerEventData eventData)
    {

        // An empty description never arms the hover, so the element shows no tooltip, and the
        // shared panel is hidden in case another element left it open.
        if (description != "")
        {
            ishovering = true;

        }
        else
        {

            OperationPanelConfiguration.manager.PanelTooltip.SetActive(false);
        }

    }
    public void OnPointerExit(PointerEventData eventData)
    {

        ishovering = false;
        hoveringCount = 0;
        OperationPanelConfiguration.manager.PanelTooltip.SetActive(false);

    }

    /// <summary>
    /// Clears the counter but leaves ishovering set, so while the pointer stays on the button the
    /// tooltip comes back after another full wait.
    /// </summary>
    public void turnOutInfobulle()
    {

        hoveringCount = 0;
        OperationPanelConfiguration.manager.PanelTooltip.SetActive(false);

    }

    public void DisplayTooltip()
    {

        // Any stored value other than "show" suppresses tooltips, and a missing key counts as
        // "show".
        PlayerPrefTooltips = PlayerPrefs.GetString("ActionTooltips", "show");
        if (PlayerPrefTooltips == "show")
        {
            OperationPanelConfiguration.manager.PanelTooltip.SetActive(true);

            OperationPanelConfiguration.manager.PanelTooltip.transform.position = new Vector2(Input.mousePosition.x + ajustInfobulleX, Input.mousePosition.y + ajustInfobulleY);

            if (titre == "")
            {
                OperationPanelConfiguration.manager.TitreTooltip.text = "";
            }
            else
            {
                OperationPanelConfiguration.manager.TitreTooltip.text = I18n.DisplayText(titre);
            }
            if (description == "")
            {
                OperationPanelConfiguration.manager.TexteTooltip.text = "";
            }
            else
            {
                OperationPanelConfiguration.manager.TexteTooltip.text = I18n.DisplayText(description);


            }
            OperationPanelConfiguration.manager.ImageTooltip.sprite = illustration;

        }

    }

    private void Update()
    {

        if (ishovering)
        {

            if (hoveringCount < timeToWaitBeforeDisplay)
            {
                hoveringCount += 1;

                // With 45, the count reaches 45 on the 45th hovered frame and the tooltip is
                // shown; the outer check then stops counting, so it is not re-shown every frame.
                if (hoveringCount >= timeToWaitBeforeDisplay && !OperationPanelConfiguration.manager.PanelTooltip.activeInHierarchy)
                {

                    DisplayTooltip();


                }

            }
        }


    }


}
