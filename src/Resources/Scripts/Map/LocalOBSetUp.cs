/*
 * Shows the armies of an operation as flags on the map, with one set for the "axe" side and one
 * for "rus". SetUpDisplay reads each side's army list from operation and fills four fixed flag
 * slots per side in list order. Any army beyond the fourth gets an extra flag spawned from
 * MoreFlag near the fourth slot. PickImage chooses each flag's sprite from its side and size.
 * operation must be assigned before SetUpDisplay runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalOBSetUp : MonoBehaviour
{
    public OperationStats operation;
    public List<ArmyStats> OBAXE;
    public List<ArmyStats> OBRUS;

    public GameObject FlagAxe1;
    public GameObject FlagAxe2;
    public GameObject FlagAxe3;
    public GameObject FlagAxe4;

    public GameObject FlagRus1;
    public GameObject FlagRus2;
    public GameObject FlagRus3;
    public GameObject FlagRus4;

    public GameObject MoreFlag;

    public Sprite AxeArmyFlag;
    public Sprite AxeCorpsFlag;
    public Sprite AxeDivFlag;

    public Sprite RusArmyFlag;
    public Sprite RusCorpsFlag;
    public Sprite RusDivFlag;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetUpDisplay()
    {
        // The four fixed slots are hidden first, so a shorter list leaves the unused ones off.
        // Each army then takes the next slot in order. With six armies, slots 1 to 4 show armies
        // one to four, and armies five and six become extra flags.
        OBAXE = operation.GetListArmeesOperation("axe");
        FlagAxe1.SetActive(false);
        FlagAxe2.SetActive(false);
        FlagAxe3.SetActive(false);
        FlagAxe4.SetActive(false);
        float moreFlagX = 0;
        float moreFlagY = 0;

        int OB = 1;

        foreach (ArmyStats army in OBAXE)
        {
            if (OB == 1)
            {
                FlagAxe1.SetActive(true);
                PickImage(FlagAxe1, army.size, "axe");
            }

            else if (OB == 2)
            {
                FlagAxe2.SetActive(true);
                PickImage(FlagAxe2, army.size, "axe");
            }

            else if (OB == 3)
            {
                FlagAxe3.SetActive(true);
                PickImage(FlagAxe3, army.size, "axe");
            }

            else if (OB == 4)
            {
                FlagAxe4.SetActive(true);
                PickImage(FlagAxe4, army.size, "axe");
            }

            else 
            {
                // A copy of MoreFlag is parented to FlagAxe4 and then placed in world space up to
                // 0.25 units either way from it in x and y, at z 0, so the extras cluster around
                // the fourth slot.
                GameObject newMoreFlag = Instantiate(MoreFlag, new Vector3(0,0,0), Quaternion.identity);
                newMoreFlag.transform.SetParent(FlagAxe4.transform);
                moreFlagX = Random.Range(-0.25f, 0.25f);
                moreFlagY = Random.Range(-0.25f, 0.25f);
                newMoreFlag.GetComponent<Transform>().position = new Vector3(FlagAxe4.transform.position.x + moreFlagX, FlagAxe4.transform.position.y + moreFlagY, 0f);
                PickImage(newMoreFlag, army.size, "axe");
                // The tag sets spawned extras apart from the four fixed slots, which are only ever
                // hidden and never destroyed here.
                newMoreFlag.tag = "UnitFlagToClean";

            }

            OB++;

        }

        OBRUS = operation.GetListArmeesOperation("rus");
        FlagRus1.SetActive(false);
        FlagRus2.SetActive(false);
        FlagRus3.SetActive(false);
        FlagRus4.SetActive(false);


        OB = 1;

        // The "rus" list fills its own slots the same way, except that an army with maskirovka set
        // gets no flag at all when the player's camp is "axe".
        foreach (ArmyStats army in OBRUS)
        {
            bool showFlag = true;
            if (army.maskirovka && Univers.univers.campJoueur == "axe")
            {
                showFlag = false;
            }
            if (showFlag)
            {
            if (OB == 1)
            {
                FlagRus1.SetActive(true);
                PickImage(FlagRus1, army.size, "rus");
            }

            else if (OB == 2)
            {
                FlagRus2.SetActive(true);
                PickImage(FlagRus2, army.size, "rus");
            }

            else if (OB == 3)
            {
                FlagRus3.SetActive(true);
                PickImage(FlagRus3, army.size, "rus");
            }

            else if (OB == 4)
            {
                FlagRus4.SetActive(true);
                PickImage(FlagRus4, army.size, "rus");
            }

            else
            {
                GameObject newMoreFlag = Instantiate(MoreFlag, new Vector3(0, 0, 0), Quaternion.identity);
                newMoreFlag.transform.SetParent(FlagRus4.transform);
                moreFlagX = Random.Range(-0.25f, 0.25f);
                moreFlagY = Random.Range(-0.25f, 0.25f);
                newMoreFlag.GetComponent<Transform>().position = new Vector3(FlagRus4.transform.position.x + moreFlagX, FlagRus4.transform.position.y + moreFlagY, 0f);
                PickImage(newMoreFlag, army.size, "rus");
                newMoreFlag.tag = "UnitFlagToClean";
            }

            // OB advances only for armies that are shown, so a hidden army leaves no gap. With
            // armies A (hidden), B and C, B takes FlagRus1 and C takes FlagRus2.
            OB++;
            }
        }
    }

        /// <summary>
        /// Sets the flag's SpriteRenderer sprite from side and size. Size 3 gives the army flag, 2
        /// gives the corps flag, and any other value, such as 1 or 4, gives the division flag. A
        /// side other than "axe" or "rus" leaves the sprite unchanged.
        /// </summary>
        public void PickImage(GameObject flag, int size = 3, string side = "axe")
    {
        if (side == "axe")
        {
            if (size == 3)
            {
                flag.GetComponent<SpriteRenderer>().sprite = AxeArmyFlag;
            }
            else if (size == 2)
            {
                flag.GetComponent<SpriteRenderer>().sprite = AxeCorpsFlag;
            }
            else
            {
                flag.GetComponent<SpriteRenderer>().sprite = AxeDivFlag;
            }
        }
        else if (side == "rus")
        {
            if (size == 3)
            {
                flag.GetComponent<SpriteRenderer>().sprite = RusArmyFlag;
            }
            else if (size == 2)
            {
                flag.GetComponent<SpriteRenderer>().sprite = RusCorpsFlag;
            }
            else
            {
                flag.GetComponent<SpriteRenderer>().sprite = RusDivFlag;
            }
        }
          
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
