using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AffecterFrontRail : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI NomOpe;
    public Button BtnAssaut;
    public string nvelleOpe = "";
    public Sprite ImageBlitz;
    public Image ImageAction;
    public string txtResultatAction = "";

    public bool ishovering;
    public int timeToWaitBeforeDisplay = 5;
    public int hoveringCount;


    // Start is called before the first frame update
    void Start()
    {
        BtnAssaut.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;

    }

    public void Do()
    {
        if (!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.train);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";

            ImageAction.sprite = ImageBlitz;

            Description.text = ActiveArmy.ResolveAffecterFrontRail(ActiveArmy, operation, nvelleOpe);

            // ON desactive la minimap 
            OperationPanelConfiguration.manager.Minimap.SetActive(false);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ishovering = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ishovering = false;
        hoveringCount = 0;
        OperationPanelConfiguration.manager.CenterMinimapCamera();
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
        GameObject gameobjectNvelleOpe = GameObject.Find(nvelleOpe); //On trouve sa nouvelle opération via le manager de ce script
        if (gameobjectNvelleOpe.GetComponent<OperationStats>().operationHighlight != null) //si l'opération a un "agrandissement" dans le jeu, 
        {
            gameobjectNvelleOpe.GetComponent<OperationStats>().operationHighlight.SetActive(false); //On le desactive
        }
    }

    public void DisplayTooltip()
    {

        OperationPanelConfiguration.manager.Minimap.SetActive(true);

        GameObject gameobjectNvelleOpe = GameObject.Find(nvelleOpe); //On trouve sa nouvelle opération via le manager de ce script
        Vector3 newPosition = new Vector3(0, 0, 0);

        if (gameobjectNvelleOpe.GetComponent<OperationStats>().Front != null)   //si c'est un front
        {
            newPosition = gameobjectNvelleOpe.GetComponent<OperationStats>().Front.transform.position;    //on prend sa position exacte déterminée sur la carte
        }
        else if (gameobjectNvelleOpe.GetComponent<OperationStats>().cartoucheSiHQ != null && (gameobjectNvelleOpe.GetComponent<OperationStats>().isfront || gameobjectNvelleOpe.GetComponent<OperationStats>().isGa)) //si l'opération a un qug ou une GA
        {
            newPosition = gameobjectNvelleOpe.GetComponent<OperationStats>().cartoucheSiHQ.transform.position; //on prend la position de son cartouche
        }
        else
        {
            newPosition = gameobjectNvelleOpe.GetComponent<OperationStats>().transform.position; //sinon on prend la position de l'opération normalement
        }
        OperationPanelConfiguration.manager.CameraMinimap.transform.position = new Vector3(newPosition.x, newPosition.y, OperationPanelConfiguration.manager.CameraMinimap.transform.position.z);
        if (gameobjectNvelleOpe.GetComponent<OperationStats>().operationHighlight != null)
        {
            gameobjectNvelleOpe.GetComponent<OperationStats>().operationHighlight.SetActive(true);
        }
    }

    private void Update()
    {
        if (ishovering && hoveringCount < timeToWaitBeforeDisplay)
        {
            hoveringCount++;
            if(hoveringCount >= timeToWaitBeforeDisplay)
            {
                DisplayTooltip();
            }
        }
    }
}
