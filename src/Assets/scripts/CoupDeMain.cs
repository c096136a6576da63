/*
 * Lets the active army strike one enemy army picked from a weighted list. Start hooks the button
 * to Do and replaces its own Description and ImageAction references with the shared panel ones. Do
 * only acts while NavigationManager reports no action clicked. It plays a sound, locks further
 * clicks, clears the panel and sets the image. It then picks an opposing army and shows the text
 * that ActiveArmy.ResolveCoupDeMain returns.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CoupDeMain : MonoBehaviour
{

    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button Btn;
    public Sprite ImageCDM;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    void Start() {

        Btn.onClick.AddListener(() => Do());
        // This overwrites any reference set in the inspector, so Do writes its result to the
        // shared panel text.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do() {
        if (!NavigationManager.manager.ActionClicked) {
            SoundManager.manager.playSound(SoundManager.manager.rifle);
            
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageCDM;
           

            // Weighted pool: each enemy army in a kessel appears once and each other army three
            // times. Example: A (in a kessel) and B give A, B, B, B, so B fills three of the four
            // entries.
            System.Collections.Generic.List<ArmyStats> _listeponderee = new System.Collections.Generic.List<ArmyStats>();
            // Any side other than these two leaves the list empty before it is picked from.
            if (ActiveArmy.side == "axe") {
                _listeponderee = operation.GetListArmeesAuFront("rus");
            }
            else if (ActiveArmy.side == "rus") {
                _listeponderee = operation.GetListArmeesAuFront("axe");
            }
            // The loop walks a copy because it adds to the list it reads from; enumerating the
            // list itself while adding would throw.
            foreach (ArmyStats _A in System.Linq.Enumerable.ToList(_listeponderee)) {
                if (!_A.kessel) {
                    _listeponderee.Add(_A);
                    _listeponderee.Add(_A);
                }
            }
            ArmyStats _army = operation.PickArmyInList(_listeponderee);
            Description.text = ActiveArmy.ResolveCoupDeMain(ActiveArmy, _army, operation);
        }
    }
    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
