/*
 * Cycles the background map through five sprites and restyles the map to match: front markers of
 * the operations under the operation list switch between two sprite sets, headquarters cartouches
 * and their text materials switch between two themes, and city labels get a colour tag. toggleMaps
 * advances the map, stores its name in PlayerPrefs under "Carte" and applies the style pair for
 * the new map, while CheckAndSetMapStyles applies the pair for the current map without advancing.
 * The pairs are A and B clair with clair cartouches, C and E fonce with sombre cartouches, and D
 * clair with sombre cartouches.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class testCartes : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start; null before then.
    /// </summary>
    public static testCartes manager;
    public Button BtnTesterCartes;
    public SpriteRenderer Carte;
    /// <summary>
    /// The five Carte sprites are compared by reference to tell which map is showing, and the
    /// Front, Saillant and Siege sprites come in Claire and Fonce pairs that the two style methods
    /// swap.
    /// </summary>
    public Sprite CarteA, CarteB, CarteC, CarteD, CarteE, FrontClaire, FrontFonce, SaillantClaire, SaillantFonce, SiegeClaire, SiegeFonce, CartoucheAxeThemeClair, CartoucheAxeThemeSombre, CartoucheRusThemeClair, CartoucheRusThemeSombre;
    public Material TextureCartoucheAxeThemeClair, TextureCartoucheAxeThemeSombre, TextureCartoucheRusThemeClair, TextureCartoucheRusThemeSombre;

    // Start is called before the first frame update
    void Start()
    {
        manager = this;
        BtnTesterCartes.onClick.AddListener(toggleMaps);

    }

    public void toggleMaps()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        // Resets the map navigator's click counter before the map changes.
        MapNavigationManager.manager.intClickCount = 0;

        // Order is A, B, C, D, E, then back to A; a sprite outside the five matches no branch, so
        // only the sound and counter reset happen. Example: showing CarteC, one click shows
        // CarteD, saves "CarteD" and applies the clair front style with sombre cartouches.
        if(Carte.sprite == CarteA)
        {
            Carte.sprite = CarteB;
            // The stored name matches the sprite field's name, one of CarteA to CarteE.
            PlayerPrefs.SetString("Carte", "CarteB");
            SetStyleClair();
            SetCartouchesStyleClair();
        }

        else if(Carte.sprite == CarteB)
        {
            Carte.sprite = CarteC;
            PlayerPrefs.SetString("Carte", "CarteC");
            SetStyleFonce();
            SetCartouchesStyleSombre();
        }

        else if (Carte.sprite == CarteC)
        {
            Carte.sprite = CarteD;
            PlayerPrefs.SetString("Carte", "CarteD");
            SetStyleClair();
            SetCartouchesStyleSombre();
        }

        else if (Carte.sprite == CarteD)
        {
            Carte.sprite = CarteE;
            PlayerPrefs.SetString("Carte", "CarteE");
            SetStyleFonce();
            SetCartouchesStyleSombre();
        }

        else if (Carte.sprite == CarteE)
        {
            Carte.sprite = CarteA;
            PlayerPrefs.SetString("Carte", "CarteA");
            SetStyleClair();
            SetCartouchesStyleClair();
        }
    }

    /// <summary>
    /// Walks two levels under the operation list, each operation and then each of its children, and
    /// restyles only children carrying OperationStats. On each, the Front, Assaut, Percee and
    /// Kessel objects must have a SpriteRenderer; any of FrontClaire, SaillantClaire and
    /// SiegeClaire becomes its Fonce pair, and other sprites are left alone.
    /// </summary>
    public void SetStyleClair()
    {
        foreach (Transform Operation in NextTurn.nexturn.OperationList.transform)
        {
            foreach (Transform OperationBtn in Operation.transform)
            {
                // Children without OperationStats return null and are skipped, so the list may
                // hold other objects.
                OperationStats operationStats = OperationBtn.GetComponent<OperationStats>();
                if (operationStats != null)
                {
                    // The checks run in sequence on the same renderer, but as long as the six
                    // sprites are distinct a replaced sprite is a Fonce one that no later check
                    // here matches, so each renderer changes at most once and a second call
                    // changes nothing.
                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == FrontClaire)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = FrontFonce;
                    }

                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == SaillantClaire)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = SaillantFonce;
                    }

                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == SiegeClaire)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = SiegeFonce;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == FrontClaire)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = FrontFonce;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == SaillantClaire)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = SaillantFonce;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == SiegeClaire)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = SiegeFonce;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == FrontClaire)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = FrontFonce;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == SaillantClaire)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = SaillantFonce;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == SiegeClaire)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = SiegeFonce;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == FrontClaire)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = FrontFonce;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == SaillantClaire)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = SaillantFonce;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == SiegeClaire)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = SiegeFonce;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirror of SetStyleClair over the same children and renderers: each Fonce sprite becomes its
    /// Claire pair, so the two methods undo each other.
    /// </summary>
    public void SetStyleFonce()
    {
        foreach (Transform Operation in NextTurn.nexturn.OperationList.transform)
        {
            foreach (Transform OperationBtn in Operation.transform)
            {
                OperationStats operationStats = OperationBtn.GetComponent<OperationStats>();
                if (operationStats != null)
                {
                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == FrontFonce)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = FrontClaire;
                    }

                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == SaillantFonce)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = SaillantClaire;
                    }

                    if (operationStats.Front.GetComponent<SpriteRenderer>().sprite == SiegeFonce)
                    {
                        operationStats.Front.GetComponent<SpriteRenderer>().sprite = SiegeClaire;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == FrontFonce)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = FrontClaire;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == SaillantFonce)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = SaillantClaire;
                    }

                    if (operationStats.Assaut.GetComponent<SpriteRenderer>().sprite == SiegeFonce)
                    {
                        operationStats.Assaut.GetComponent<SpriteRenderer>().sprite = SiegeClaire;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == FrontFonce)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = FrontClaire;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == SaillantFonce)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = SaillantClaire;
                    }

                    if (operationStats.Percee.GetComponent<SpriteRenderer>().sprite == SiegeFonce)
                    {
                        operationStats.Percee.GetComponent<SpriteRenderer>().sprite = SiegeClaire;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == FrontFonce)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = FrontClaire;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == SaillantFonce)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = SaillantClaire;
                    }

                    if (operationStats.Kessel.GetComponent<SpriteRenderer>().sprite == SiegeFonce)
                    {
                        operationStats.Kessel.GetComponent<SpriteRenderer>().sprite = SiegeClaire;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restyles every active object tagged HQ; each must have an OperationBtn whose operation is
    /// set.
    /// </summary>
    public void SetCartouchesStyleClair()
    {
        foreach(GameObject HQ in GameObject.FindGameObjectsWithTag("HQ"))
        {
            OperationStats operationStats = HQ.GetComponent<OperationBtn>().operation;
            // isfront is tested first, so an operation flagged both ways gets the Rus cartouche;
            // one flagged neither keeps its sprite and materials.
            if (operationStats.isfront)
            {
                HQ.GetComponent<SpriteRenderer>().sprite = CartoucheRusThemeClair;
                // Only direct children are visited, and only those with a TextMeshPro component
                // get the shared material; deeper descendants keep theirs.
                foreach (Transform T in HQ.transform)
                {
                    if (T.GetComponent<TextMeshPro>())
                    {
                        T.GetComponent<TextMeshPro>().fontSharedMaterial = TextureCartoucheRusThemeClair;
                    }
                }
            }

            else if (operationStats.isGa)
            {
                HQ.GetComponent<SpriteRenderer>().sprite = CartoucheAxeThemeClair;
                foreach (Transform T in HQ.transform)
                {
                    if (T.GetComponent<TextMeshPro>())
                    {
                        T.GetComponent<TextMeshPro>().fontSharedMaterial = TextureCartoucheAxeThemeClair;
                    }
                }
            }
        }
        
        // MajTxtVilles runs before the colour pass, so the tag wraps the text it leaves; the wrap
        // reads and rewrites the current text and does not strip an earlier tag.
        MenuManager.menuManager.MajTxtVilles();
        foreach (GameObject HQNamesText in GameObject.FindGameObjectsWithTag("NomVille"))
        {
            // Only active objects tagged NomVille are found, and each must have a TMP_Text; the
            // clair cartouche theme uses the #586A65 colour tag.
            HQNamesText.GetComponent<TMP_Text>().text = "<color=#586A65>" + HQNamesText.GetComponent<TMP_Text>().text +"</color>";
        }
    }

    /// <summary>
    /// Same pass as SetCartouchesStyleClair with the Sombre cartouche sprites and materials, and
    /// city names tagged #FFFFFF.
    /// </summary>
    public void SetCartouchesStyleSombre()
    {
        foreach (GameObject HQ in GameObject.FindGameObjectsWithTag("HQ"))
        {
            OperationStats operationStats = HQ.GetComponent<OperationBtn>().operation;
            if (operationStats.isfront)
            {
                HQ.GetComponent<SpriteRenderer>().sprite = CartoucheRusThemeSombre;
                foreach (Transform T in HQ.transform)
                {
                    if (T.GetComponent<TextMeshPro>())
                    {
                        T.GetComponent<TextMeshPro>().fontSharedMaterial = TextureCartoucheRusThemeSombre;
                    }
                }
            }

            else if (operationStats.isGa)
            {
                HQ.GetComponent<SpriteRenderer>().sprite = CartoucheAxeThemeSombre;
                foreach (Transform T in HQ.transform)
                {
                    if (T.GetComponent<TextMeshPro>())
                    {
                        T.GetComponent<TextMeshPro>().fontSharedMaterial = TextureCartoucheAxeThemeSombre;
                    }
                }
            }
        }

        MenuManager.menuManager.MajTxtVilles();
        foreach (GameObject HQNamesText in GameObject.FindGameObjectsWithTag("NomVille"))
        {
            HQNamesText.GetComponent<TMP_Text>().text = "<color=#FFFFFF>" + HQNamesText.GetComponent<TMP_Text>().text +"</color>";
        }
    }

    /// <summary>
    /// Applies the style pair for the map already showing, using the same pairings as toggleMaps;
    /// the ifs are independent, but with distinct map sprites only one matches, and an unknown
    /// sprite leaves everything unchanged.
    /// </summary>
    public void CheckAndSetMapStyles()
    {
        if (Carte.sprite == CarteA)
        {
            SetStyleClair();
            SetCartouchesStyleClair();
        }

        if (Carte.sprite == CarteB)
        {
            SetStyleClair();
            SetCartouchesStyleClair();
        }

        if (Carte.sprite == CarteC)
        {
            SetStyleFonce();
            SetCartouchesStyleSombre();
        }

        // D is the only map that mixes clair fronts with sombre cartouches.
        if (Carte.sprite == CarteD)
        {
            SetStyleClair();
            SetCartouchesStyleSombre();
        }

        if (Carte.sprite == CarteE)
        {
            SetStyleFonce();
            SetCartouchesStyleSombre();
        }
    }

    // Update is called once per frame
    void Update()
    {
 
    }
}
