using UnityEngine;
using UnityEngine.UI;

public class HotseatRus : MonoBehaviour
{
    public Button BtnGo;
    // Start is called before the first frame update
    void Start()
    {
        BtnGo.onClick.AddListener(TurnSeat);
    }

    public void TurnSeat()
    {
        
        NextTurn.nexturn.HotSeatRusManagement();
    }
}
