/*
 * Steps a tutorial panel through numbered pages, each pairing a localized text key with an
 * illustration and a panel placement on the left or right of the screen. The right and left
 * buttons change the step counter and rebuild the page through SetupTuto, and each change also
 * resets the map navigator's click counter. Page 30 navigates back, and page 31 closes the
 * tutorial: it reveals the next turn button, fronts, army groups and three operation markers,
 * hides the panel and clears the global tutorial flag. Two private helpers set the panel geometry
 * by overwriting its scale and horizontal offsets.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class TutoManager : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static TutoManager tuto;
    public MapNavigationManager mapnav;
    public RectTransform paneltransform, texttransform, imgtransform;
    public GameObject Next;

    /// <summary>
    /// Current page, read by SetupTuto; pages 0 to 31 have content, and the buttons move it by one.
    /// </summary>
    public int etapTuto;

    public GameObject PanelTuto;
    public TextMeshProUGUI titre, description;
    public Image image;
    public Sprite imgempty, imgfront, imgkessel, imgpercee, imgassaut, imgcommand, imgprogression, imglargeurfront, imgsupaero, imgrails, imgHQ, imgreserves, imginfantry, imgpanzersarmee, imgcavalry, imgfortress, imgmanpower, imgcanons, imgpanzers, imgcamions, imgpique, imgcoeur, imggeneral, imgmunitions, imgActions, imgactionsaeriennes, imgnextturn;
    public Button BtnTutoRight, BtnTutoLeft;

    // Start is called before the first frame update
    void Start()
    {
        // Stores this instance as the shared tutorial reference, then builds the page for the
        // etapTuto value set in the scene.
        tuto = this;
        BtnTutoRight.onClick.AddListener(TutoNext);
        BtnTutoLeft.onClick.AddListener(TutoPrevious);
        SetupTuto();
    }

    public void TutoPrevious()
    {
        // Resets the map navigator's click counter on every page change, in both directions.
        mapnav.intClickCount = 0;
        etapTuto--;

        // Clamped at 1, not 0: page 0 can only be the starting page, never returned to. Example:
        // on page 1, Previous gives 0, the clamp restores 1 and page 1 is rebuilt.
        if(etapTuto < 1)
        {
            etapTuto = 1;
        }

        SetupTuto();
    }

    public void TutoNext()
    {
        mapnav.intClickCount = 0;
        // The counter has no upper clamp; SetupTuto decides what each value shows.
        etapTuto++;
        SetupTuto();
    }

    public void SetupTuto()
    {
        // The left button is re-enabled on every call, and only pages 0 and 1 turn it back off;
        // the right button is set only on pages 0 and 1, so later pages keep whatever state it
        // had, visible when arriving from page 1.
        BtnTutoLeft.gameObject.SetActive(true);

        // Page 0 hides both arrows, so the buttons alone cannot leave it.
        if(etapTuto == 0)
        {
            BtnTutoLeft.gameObject.SetActive(false);
            BtnTutoRight.gameObject.SetActive(false);

            PanelToRight();

            description.text = I18n.DisplayText("Tuto0");
            image.sprite = imgfront;
        }

        else if (etapTuto == 1)
        {
            BtnTutoLeft.gameObject.SetActive(false);
            BtnTutoRight.gameObject.SetActive(true);

            PanelToRight();

            description.text = I18n.DisplayText("Tuto1");
            image.sprite = imgcommand;
        }

        else if (etapTuto == 2)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto2");
            image.sprite = imgprogression;
        }

        else if (etapTuto == 3)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto3");
            image.sprite = imglargeurfront;
        }

        else if (etapTuto == 4)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto4");
            image.sprite = imgrails;
        }

        else if (etapTuto == 5)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto5");
            image.sprite = imgsupaero;
        }

        else if (etapTuto == 6)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto6");
            image.sprite = imgHQ;
        }

        else if (etapTuto == 7)
        {
            // Pages 7 to 11 and 21 to 30 use the narrower left placement; every other page from 0
            // to 20 uses the right one.
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto7");
            image.sprite = imgempty;
        }

        else if (etapTuto == 8)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto8");
            image.sprite = imginfantry;
        }

        else if (etapTuto == 9)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto9");
            image.sprite = imgpanzersarmee;
        }

        else if (etapTuto == 10)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto10");
            image.sprite = imgcavalry;
        }

        else if (etapTuto == 11)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto11");
            image.sprite = imgfortress;
        }

        else if (etapTuto == 12)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto12");
            image.sprite = imgempty;
        }

        else if (etapTuto == 13)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto13");
            image.sprite = imgpanzers;
        }

        else if (etapTuto == 14)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto14");
            image.sprite = imgcanons;
        }

        else if (etapTuto == 15)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto15");
            image.sprite = imgmanpower;
        }

        else if (etapTuto == 16)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto16");
            image.sprite = imgcamions;
        }

        else if (etapTuto == 17)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto17");
            image.sprite = imgpique;
        }

        else if (etapTuto == 18)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto18");
            image.sprite = imgcoeur;
        }

        else if (etapTuto == 19)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto19");
            image.sprite = imggeneral;
        }

        else if (etapTuto == 20)
        {
            PanelToRight();

            description.text = I18n.DisplayText("Tuto20");
            image.sprite = imgmunitions;
        }

        else if (etapTuto == 21)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto21");
            image.sprite = imgActions;
        }

        else if (etapTuto == 22)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto22");
            image.sprite = imgActions;
        }

        else if (etapTuto == 23)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto23");
            image.sprite = imgActions;
        }

        else if (etapTuto == 24)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto24");
            image.sprite = imgActions;
        }

        else if (etapTuto == 25)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto25");
            image.sprite = imgfront;
        }

        else if (etapTuto == 26)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto26");
            image.sprite = imgpercee;
        }

        else if (etapTuto == 27)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto27");
            image.sprite = imgassaut;
        }

        else if (etapTuto == 28)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto28");
            image.sprite = imgkessel;
        }

        else if (etapTuto == 29)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto29");
            image.sprite = imgactionsaeriennes;
        }

        else if (etapTuto == 30)
        {
            PanelToLeft();

            description.text = I18n.DisplayText("Tuto30");
            image.sprite = imgnextturn;
            // Page 30 also calls the navigation manager's NavigateBack while the panel stays open
            // for this last text page.
            NavigationManager.manager.NavigateBack();
        }

        else if (etapTuto == 31)
        {
            // Nothing here hides them again, so the revealed fronts, army groups and markers stay
            // active after the tutorial ends; the text and image are left as the previous page set
            // them.
            NextTurn.nexturn.BtnNextturn.gameObject.SetActive(true);

            OperationEventManager.manager.FRONT_NW.gameObject.SetActive(true);
            OperationEventManager.manager.FRONT_SUD.gameObject.SetActive(true);
            OperationEventManager.manager.FRONT_SW.gameObject.SetActive(true);
            OperationEventManager.manager.FRONT_WEST.gameObject.SetActive(true);

            OperationEventManager.manager.GANord.gameObject.SetActive(true);
            OperationEventManager.manager.GASud.gameObject.SetActive(true);
            OperationEventManager.manager.GARoum.gameObject.SetActive(true);

            OperationEventManager.manager.BaltiqueOffensive.Percee.SetActive(true);
            OperationEventManager.manager.RoutedeKiev.Percee.SetActive(true);
            OperationEventManager.manager.AuDelaDuPrut.Front.SetActive(true);

            PanelTuto.SetActive(false);
            Univers.univers.Tutoriel = false;
        }
    }

    /// <summary>
    /// Wide placement: the panel is scaled to 0.9 on X and Y with its text and image at full size,
    /// and only the X parts of the rect offsets are written, so the left edge sits 781 units in
    /// from its anchor and the right edge on its anchor while vertical offsets keep their values.
    /// </summary>
    private void PanelToRight()
    {
        paneltransform.localScale = new Vector3(0.9f, 0.9f, 1);
        texttransform.localScale = new Vector3(1, 1, 1);
        imgtransform.localScale = new Vector3(1, 1, 1);

        paneltransform.offsetMin = new Vector2(781, paneltransform.offsetMin.y);
        paneltransform.offsetMax = new Vector2(0, paneltransform.offsetMax.y);
    }

    /// <summary>
    /// Narrow placement: the panel's X scale drops to 0.7 and the text and image are squashed to
    /// 0.7 on Y, then the left and right edges are set to -154.5 and -917.5 from their anchors,
    /// again keeping the vertical offsets.
    /// </summary>
    private void PanelToLeft()
    {
        paneltransform.localScale = new Vector3(0.7f, 0.9f, 1);
        texttransform.localScale = new Vector3(1, 0.7f, 1);
        imgtransform.localScale = new Vector3(1, 0.7f, 1);

        paneltransform.offsetMin = new Vector2(-154.5f, paneltransform.offsetMin.y);
        paneltransform.offsetMax = new Vector2(-917.5f, paneltransform.offsetMax.y);
    }
}
