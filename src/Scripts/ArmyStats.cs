/*
 * Holds one army's strength, supply levels, cohesion and status flags as a Unity component, and
 * resolves the actions an army can take inside an operation. Most Resolve methods follow the same
 * path. They change the acting army, its target and the OperationStats (progression, command
 * points, rail and truck pools, aircraft). They build a localized summary through I18n and store
 * it in the army journals with addRapport. They create a visual report with GeneratedVisualAAR,
 * redraw the matching BtnArmy buttons, and call RefreshPanel or AdjustCommand to spend a command
 * point. Combat-style resolvers share calculerForceCombat, CheckMoral, UpdateFatigue,
 * UpdateProgress and checkEtapOperation, and global values live in Univers.univers,
 * EventsManager.manager, OperationEventManager.manager and OperationPanelConfiguration.manager.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using System;
using TMPro;

/// <summary>
/// One instance per army. The Resolve methods take the acting and target armies as parameters, yet
/// several lines also read or write fields of the instance the method is called on (this), so the
/// choice of instance matters wherever this appears.
/// </summary>
public class ArmyStats : MonoBehaviour
{
    //Visuels
    public Sprite illustration;
    /// <summary>
    /// Sprite that addRapport stores with every journal entry written through this instance; the
    /// PBEM lists instead take it from the attacking or defending army.
    /// </summary>
    public Sprite GrandeImage;
    /// <summary>
    /// Compared against the literal strings "axe" and "rus". Any other value matches none of the
    /// side branches, so command, pools and scoring are then left untouched for that army.
    /// </summary>
    public string side;
    /// <summary>
    /// Used both as an I18n key for display and as an identity key, for example to leave the mover
    /// out of the infantry loop in ResolveProgresser.
    /// </summary>
    public string nom;
    /// <summary>
    /// Short label written into the name fields of the visual reports.
    /// </summary>
    public string nomCourtCartouche;
    /// <summary>
    /// Name of the operation GameObject found with GameObject.Find. Setting it to the empty string
    /// is how eliminated or split armies are taken off the panel.
    /// </summary>
    public string operation;
    /// <summary>
    /// Also the number of aircraft an air resupply spends and the cap on planes lost during it.
    /// </summary>
    public int size; //Corps = 2; Divisions = 1; Army=3;
    public string type; //panzer, mech, corpRapid, cav, inf
    public string description;
    /// <summary>
    /// Command level from 0 to 5, raised one step at a time by GainExperienceGeneral. It shifts
    /// morale rolls, unlocks guns and panzers in calculerForceCombat and decides which attackers
    /// take extra disorder checks and expose their flanks in combat.
    /// </summary>
    public int expCommandement;
    /// <summary>
    /// Raw command points added by GainExperienceGeneral; the thresholds 5, 10, 20, 40 and 80 turn
    /// them into expCommandement.
    /// </summary>
    public int experience;
    [Header("Effectifs et Materiels max")]
    [Space(10)]
    public int camionsMax;
    public int panzersMax;
    public int cavalerieMax;
    public int canonsMax;
    public int manpowerMax;
    [Header("Effectifs et Materiels Actuels")]
    [Space(10)]
    public int camions;
    public int panzers;
    public int canons;
    public int manpower;
    [Header("Qualité et cohésion")]
    [Space(10)]
    public int qualite;
    /// <summary>
    /// Float average quality. Start seeds it from qualite, and experience, refits and komsomol
    /// recruits move it.
    /// </summary>
    public float qualitemoyenne;
    /// <summary>
    /// Morale pool. CheckMoral fails when its roll exceeds this value and then lowers it by one,
    /// several actions cap it at 6, and 0 or less quarters combat strength.
    /// </summary>
    public int cohesion;
    /// <summary>
    /// Number of combats this army has defended. From the second defence on it enables the pin,
    /// isolate and pocket escalation and is passed as the CheckMoral modifier.
    /// </summary>
    public int nbreAttaquesSubies;
    /// <summary>
    /// Grows with each action. At 20 or more it doubles the CheckMoral roll, quarters strength,
    /// removes a combat round and triggers truck and panzer breakdowns; in combat it is also the
    /// per-round chance out of 99 of losing a unit.
    /// </summary>
    public int fatigue;
    [Header("Ravitaillement")]
    [Space(10)]
    public int ravitaillementMunitions; //0 = à sec, 1 = en pénurie, 2 = OK
    public int ravitaillementNourriture;
    /// <summary>
    /// Blitz and percee attacks by motorized armies spend one level; calculerForceCombat only tests
    /// it with &gt;= 0.
    /// </summary>
    public int ravitaillementEssence; //0 = plus d'essence, 1 en pénurie; 2 OK
    [Header("traits")]
    [Space(10)]
    public bool alatraine;
    /// <summary>
    /// Set by repeated defence, air strikes, human-wave melee, slow redeployments and ferrying; a
    /// pinned defender can then be isolated and pocketed.
    /// </summary>
    public bool pinned;
    public bool transfertStrategique;
    /// <summary>
    /// Marks armies held behind the front; a mechanized wave launched from reserve halves its
    /// panzers.
    /// </summary>
    public bool reserve;
    public bool firebrigade;
    /// <summary>
    /// Set by ResolveBataillonsArret; each attack by this army then gains one cohesion and one
    /// round.
    /// </summary>
    public bool brigadesArret;
    public bool komsomols;
    public bool purgeNationalites;
    public bool Trainard;
    /// <summary>
    /// Halves combat strength. It is set when a breakthrough outruns its trucks and when a raid or
    /// advance is made.
    /// </summary>
    public bool Etire;
    /// <summary>
    /// Isolated armies pay more for supply, lose more trucks, and can be pocketed after a heavy
    /// defeat.
    /// </summary>
    public bool isole;
    /// <summary>
    /// Pocket flag. SplitUnit hands it to the first child army and to the others only when
    /// allinkessel is true.
    /// </summary>
    public bool kessel;
    /// <summary>
    /// Costs the defender 5 combat strength each round and, like isole, allows it to be pocketed
    /// after a heavy defeat.
    /// </summary>
    public bool flancsExposes;
    /// <summary>
    /// Hedgehog posture from ResolveHerisson. It can isolate the defender during the escalation
    /// step and adds 10 to an infiltrator's score.
    /// </summary>
    public bool herisson;
    /// <summary>
    /// Quarters an attacker's objective points, gives the defender 3 whenever the attacker's
    /// panzers are the targeted type, and removes 10 from infiltration scores.
    /// </summary>
    public bool defenseProfondeur;
    public bool corpsSapeurs;
    /// <summary>
    /// Cleared by most movement actions; it lowers bombardment and air strike hit rolls by 2.
    /// </summary>
    public bool retranchement;
    /// <summary>
    /// Set by ground and air reconnaissance. It adds a combat round for the attacker, 10 to
    /// infiltration and 2 to bombardment and air strike rolls.
    /// </summary>
    public bool reconnu;
    public bool masque;
    public bool finlandais;
    public bool milice;
    public bool parachutistes;
    public bool axisMinor;
    public bool maskirovka;
    [Header("Armées splitables")]
    [Space(10)]//Armées splitables
    public bool splitable;
    /// <summary>
    /// Child armies that receive this army's units in SplitUnit. Slot 1 also becomes the defender
    /// that ResolveCombat continues with after a split.
    /// </summary>
    public ArmyStats ArmeeSplitee1;
    public ArmyStats ArmeeSplitee2;
    public ArmyStats ArmeeSplitee3;
    public ArmyStats ArmeeSplitee4;
    public ArmyStats ArmeeSplitee5;
    // Start is called before the first frame update
    void Start()
    {
        // Seeds the float average from the inspector tier so later gains start from the same
        // level; a qualite of 1 starts the average at 1.0.
        qualitemoyenne = qualite;
        // Fills ListeArmeesSplitees once at scene start.
        populateListArmeesSplitees();

        
    }

    /// <summary>
    /// Filled by populateListArmeesSplitees. Each call appends without clearing, so a second call
    /// adds the same references again.
    /// </summary>
    public List<ArmyStats> ListeArmeesSplitees = new List<ArmyStats>();

    /// <summary>
    /// Copies the five inspector slots into the list in slot order, skipping empty ones; a filled
    /// slot 3 after an empty slot 2 is still added.
    /// </summary>
    public void populateListArmeesSplitees()
    {


        if (ArmeeSplitee1 != null)
        {
            ListeArmeesSplitees.Add(ArmeeSplitee1);
            splitable = true;
        }
        else
        {
            // splitable depends on slot 1 only, so an army with only later slots filled is not
            // treated as splittable.
            splitable = false;
        }

        if (ArmeeSplitee2 != null)
        {
            ListeArmeesSplitees.Add(ArmeeSplitee2);
        }

        if (ArmeeSplitee3 != null)
        {
            ListeArmeesSplitees.Add(ArmeeSplitee3);
        }

        if (ArmeeSplitee4 != null)
        {
            ListeArmeesSplitees.Add(ArmeeSplitee4);
        }

        if (ArmeeSplitee5 != null)
        {
            ListeArmeesSplitees.Add(ArmeeSplitee5);
        }
        
    }

    /// <summary>
    /// Spends one command point for the action. Then, only when a human is playing, it caps
    /// progression at 100 with the final stage image and refreshes the army buttons, progression
    /// label and traits. With AARonEnnemy true the point is charged to the side opposite the army
    /// passed, which is how air actions against an enemy army bill the acting side.
    /// </summary>
    public void RefreshPanel(ArmyStats Attaquant, OperationStats Operation, bool AARonEnnemy = false)
    {
        if (AARonEnnemy == false)
        {
            AdjustCommand(Attaquant, Operation);
        }
        else
        {
            AdjustCommandAfterActionOnEnnemy(Attaquant, Operation);
        }
        if (!Univers.univers.IAPlaying)
        {
            // This cap runs only on the UI path; UpdateProgress applies its own cap when progress
            // is added.
            if (Operation.progression > 100)
            {
                Operation.progression = 100;
                OperationPanelConfiguration.manager.illustration.sprite = Operation.Image_etap10;
            }
            OperationPanelConfiguration.manager.ShowArmyButtons(Attaquant.nom);
            OperationPanelConfiguration.manager.ProgressionOperation.text = Operation.progression.ToString() + " % ";
            OperationPanelConfiguration.manager.ShowTraitsArmees(Attaquant);
            
        }

    }

    /// <summary>
    /// Takes one point from the acting army's side pool, floored at 0, then shows the human
    /// player's own pool, which may belong to the other side. Example: CommandAxe 1 becomes 0, and
    /// a second call leaves it at 0.
    /// </summary>
    public void AdjustCommand(ArmyStats Attaquant, OperationStats Operation)
    {
        if (Attaquant.side == "axe")
        {
            Operation.GAaxe.CommandAxe -= 1; 
            if (Operation.GAaxe.CommandAxe < 0)
            {
                Operation.GAaxe.CommandAxe = 0;
            }

        }
        else if(Attaquant.side == "rus")
        {
            Operation.GArus.CommandRus -= 1;
            if (Operation.GArus.CommandRus < 0)
            {
                Operation.GArus.CommandRus = 0;
            }
        }


        if(Univers.univers.campJoueur == "axe")
        {
            OperationPanelConfiguration.manager.Commandement.text = Operation.GAaxe.CommandAxe.ToString();
        }
        else if(Univers.univers.campJoueur == "rus")
        {
            OperationPanelConfiguration.manager.Commandement.text = Operation.GArus.CommandRus.ToString();
        }

        // UpdateTuto only reads Univers.univers.Tutoriel and discards the value.
        UpdateTuto();
    }

    /// <summary>
    /// Mirror of AdjustCommand for actions aimed at an enemy army: an axe target costs a rus point,
    /// a rus target an axe point, and the label shows the side that paid.
    /// </summary>
    public void AdjustCommandAfterActionOnEnnemy(ArmyStats Defenseur, OperationStats Operation)
    {
        if(Defenseur.side == "axe")
        {
            Operation.GArus.CommandRus -= 1; 
            if (Operation.GArus.CommandRus < 0)
            {
                Operation.GArus.CommandRus = 0;
            }
            OperationPanelConfiguration.manager.Commandement.text = Operation.GArus.CommandRus.ToString();

        }
        else if (Defenseur.side == "rus")
        {
            Operation.GAaxe.CommandAxe -= 1;
            if (Operation.GAaxe.CommandAxe < 0)
            {
                Operation.GAaxe.CommandAxe = 0;
            }
            OperationPanelConfiguration.manager.Commandement.text = Operation.GAaxe.CommandAxe.ToString();
        }
        UpdateTuto();
    }

    /// <summary>
    /// Rolls 0 to 9, adds the modifier and command, Barbarie, fatigue and cold adjustments, and
    /// fails when the total exceeds cohesion; a failure costs one cohesion. Example: cohesion 4,
    /// roll 5, modifier 0, command 3 gives 5 &gt; 4, so the check fails and cohesion drops to 3. A
    /// higher modifier makes failure more likely.
    /// </summary>
    public bool CheckMoral(int modificateur) //Return True if success
    {
        bool result = true;
        // Random.Range with ints excludes the upper bound, so the roll is 0 to 9.
        int d10 = UnityEngine.Random.Range(0, 10);
        d10 += modificateur;
        // Combined with case 5 below, command level 5 subtracts 4 in total; levels above 5 get
        // only this -2.
        if(expCommandement >= 5)
        {
            d10 -= 2; //bonus for exp commender
        }
        // Lower totals are better, so commanders of level 0 to 2 add to the roll and levels 4 and
        // 5 subtract from it.
        switch (expCommandement)
        {
            case 0:
                d10 += 3;
                break;

            case 1:
                d10 += 2;
                break;

            case 2:
                d10 += 1;
                break;

            case 3:
                d10 += 0;
                break;

            case 4:
                d10 -= 1;
                break;

            case 5:
                d10 -= 2;
                break;
        }

        // Only the first matching Barbarie tier applies. Each tier gives a rus army whose cohesion
        // is at or under its limit -2, so at Barbarie 50 a rus army with cohesion 3 or less gets
        // the bonus.
        if(Univers.univers.Barbarie >= 50 && side == "rus" && cohesion <= 3)
        {
            d10 -= 2;
        }
        else if (Univers.univers.Barbarie >= 25 && side == "rus" && cohesion <= 2)
        {
            d10 -= 2;
        }
        else if (Univers.univers.Barbarie >= 15 && side == "rus" && cohesion <= 1)
        {
            d10 -= 2;
        }

        // Doubling magnifies the total in either direction: 3 becomes 6, but -2 becomes -4, so a
        // very favourable roll stays favourable.
        if(fatigue >= 20)
        {
            d10 *= 2;
        }

        // Axe armies without winter gear get +2 when their own operation is in extreme cold. That
        // operation is found by the name held in the operation field.
        if(Univers.univers.axeequiphivers == false && side == "axe")
        {
            if(GameObject.Find(operation) != null)
            {
                if (GameObject.Find(operation).GetComponent<OperationStats>().extremcold == true)
                {
                    d10 += 2;
                }
            }
            else
            {
                // Logged when the operation name finds no GameObject; the cold adjustment is then
                // skipped.
                Debug.Log("ArmyStats / Operation non trouvée : " + operation);
                Debug.Log("ArmyStats / Nom armée : " + nom);
            }
           
        }

        // A pass needs total <= cohesion, so with cohesion 0 only totals of 0 or less pass.
        if (d10 > cohesion )
        {
            result = false;
        }

        if(result == false)
        {
            // No floor here; callers that need one clamp cohesion themselves.
            cohesion--;
        }
        return result;
    }

    /***********HITING TARGETS************/
    public string PickTargetFromHitList(List<string> HitList)
    {
        // Draws a uniform index from 0 to Count-1. The hit lists hold one entry per unit, so this
        // picks a unit type in proportion to its count. An empty list returns the empty string,
        // which matches no loss branch in the callers, so nothing is removed.
        int nbretargetsmax = HitList.Count;
        int nbreTirés = 0;
        string chosenTarget = "";
        if (HitList.Count > 0)
        {
            nbreTirés = UnityEngine.Random.Range(0, nbretargetsmax);
            chosenTarget = HitList[nbreTirés];
        }

        return chosenTarget;
    }

    /// <summary>
    /// The base cost is one per panzer, gun and manpower, plus 30 for a side in a traffic jam. The
    /// attacking side's cost is scaled by progression, each condition then multiplies and truncates
    /// in turn, and trucks are subtracted with a floor of 0. Example: 20 units, no jam, attacking
    /// at progression 50 gives 20; isole makes 30; neige makes 37; with 10 trucks the result is 27.
    /// </summary>
    public int CostToSuply(ArmyStats army, OperationStats operation) { 
       
    int costToSupply = army.panzers + army.canons + army.manpower;
        if(army.side == "axe" && operation.EmbouteillageAxe)
        {
            costToSupply += 30;
        }
        if (army.side == "rus" && operation.EmbouteillageRus)
        {
            costToSupply += 30;
        }

        if (operation.AttackingSide == army.side)
        {
            // Integer division: progression from -99 to 99 keeps the multiplier at 1, and 100
            // doubles the cost.
            costToSupply *= (1 + operation.progression / 100);
        }

        // Each multiplier truncates before the next one, so the order of these steps can shift the
        // result by a point.
        if (army.isole)
        {
            costToSupply = (int)(costToSupply * 1.5f);
        }

        if (army.Etire)
        {
            costToSupply = (int)(costToSupply * 1.1f);
        }

        if (operation.pluie)
        {
            costToSupply = (int)(costToSupply * 1.1f);
        }

        if (operation.neige)
        {
            costToSupply = (int)(costToSupply * 1.25f);
        }

        if (operation.boue)
        {
            costToSupply = (int)(costToSupply * 1.25f);
        }

        if (operation.extremcold)
        {
            costToSupply = (int)(costToSupply * 1.25f);
        }

        // Each truck removes one point of cost.
        costToSupply -= army.camions;
        if(costToSupply <= 0)
        {
            costToSupply = 0;
        }
        return costToSupply;
    }

    /// <summary>
    /// Builds one entry per truck, panzer, gun and manpower unit, so a random pick is weighted by
    /// counts: 2 trucks and 1 panzer give trucks a 2-in-3 chance. Zero or negative counts add
    /// nothing.
    /// </summary>
    public List<string> GetHitList(ArmyStats army)
    {
        List <string> HitList = new List<string>();
        int camionsInLists = army.camions;
        int panzersInlist = army.panzers;
        int canonsInlist = army.canons;
        int mpInlist = army.manpower;
        while(camionsInLists > 0)
        {
            HitList.Add("camions");
            camionsInLists--;
        }

        while(panzersInlist > 0)
        {
            HitList.Add("panzers");
            panzersInlist--;
        }

        while (canonsInlist > 0)
        {
            HitList.Add("canons");
            canonsInlist--;
        }

        while (mpInlist > 0)
        {
            HitList.Add("manpower");
            mpInlist--;
        }

        return HitList;
    }

    /// <summary>
    /// Same weighting as GetHitList without trucks, so combat rounds never hit trucks directly.
    /// </summary>
    public List<string> GetHitListChoc(ArmyStats army)
    {
        List<string> HitList = new List<string>();
        int panzersInlist = army.panzers;
        int canonsInlist = army.canons;
        int mpInlist = army.manpower;
        

        while (panzersInlist > 0)
        {
            HitList.Add("panzers");
            panzersInlist--;
        }

        while (canonsInlist > 0)
        {
            HitList.Add("canons");
            canonsInlist--;
        }

        while (mpInlist > 0)
        {
            HitList.Add("manpower");
            mpInlist--;
        }

        return HitList;
    }

    /// <summary>
    /// Only panzers and manpower, so a human-wave attacker loses neither guns nor trucks to round
    /// results.
    /// </summary>
    public List<string> GetHitListVagueHumaine(ArmyStats army)
    {
        List<string> HitList = new List<string>();
        int panzersInlist = army.panzers;
        int mpInlist = army.manpower;

        while (panzersInlist > 0)
        {
            HitList.Add("panzers");
            panzersInlist--;
        }

        while (mpInlist > 0)
        {
            HitList.Add("manpower");
            mpInlist--;
        }

        return HitList;
    }

    /// <summary>
    /// Sums the unit types the army can use, multiplies by (1 + qualite) and applies halving and
    /// quartering penalties, each floored. Motorized types count panzers, plus guns from command 1
    /// and manpower from command 2; other types count manpower, plus guns from command 1 and
    /// panzers from command 2. Example: panzer army with 4 panzers, 2 guns, 3 manpower, command 2,
    /// qualite 1: 9, doubled to 18, and Etire halves it to 9.
    /// </summary>
    public int calculerForceCombat(ArmyStats Armee)
    {
        int ForceCombat = 0;
        if (Armee.type == "mech" || Armee.type == "panzer")
        {
            // Passes for any non-negative fuel level, so an army at fuel 0 still counts its
            // panzers.
            if (Armee.ravitaillementEssence >= 0)
            {
                ForceCombat = Armee.panzers;
            }

            if (Armee.expCommandement > 0)
            {
                ForceCombat += Armee.canons;
                // This test reads side and qualite from the instance the method is called on, not
                // from Armee.
                if(side == "rus" && Univers.univers.turnNumber >= 18)
                {
                    ForceCombat += qualite;
                }
            }

            if (Armee.expCommandement > 1)
            {
                ForceCombat += Armee.manpower;

            }
        }
        else
        {
            ForceCombat = Armee.manpower;
            if (Armee.expCommandement > 0)
            {
                ForceCombat += Armee.canons;
            }

            if (Armee.expCommandement > 1 && Armee.ravitaillementEssence >= 0)
            {
                ForceCombat += Armee.panzers;
            }
        }

        // Adds qualite copies of the base: qualite 2 triples strength.
        ForceCombat += ForceCombat * Armee.qualite;

        // Penalties stack multiplicatively with a floor at each step: 18 with Etire and fatigue 20
        // gives 9, then 2.
        if (Armee.Etire)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.5f);
        }

        if(Armee.milice)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.5f);
        }

        if(Armee.parachutistes)
        {
            // Parachutists round up: 9 becomes 12.
            ForceCombat = (int)Mathf.Ceil(ForceCombat * 1.25f);
        }

        if (Armee.Trainard)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.5f);
        }

        // Fatigue, broken cohesion and empty ammunition each quarter strength, so all three
        // together leave about 1/64 of it.
        if(Armee.fatigue >= 20)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.25f);
        }

        if (Armee.cohesion <= 0)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.25f);
        }

        if(Armee.ravitaillementMunitions <= 0)
        {
            ForceCombat = (int)Mathf.Floor(ForceCombat * 0.25f);
        }


        
        return  ForceCombat;
    }

    /// <summary>
    /// Adds one fatigue per call plus weather: mud +1, snow +2, extreme cold +2, extreme heat +1.
    /// Axe armies without winter gear that are not Finnish take another +1 in snow and +2 in
    /// extreme cold. Example: such an axe army in snow and extreme cold gains 1+2+2+1+2 = 8.
    /// </summary>
    public void UpdateFatigue(ArmyStats army, OperationStats operation)
    {
        army.fatigue++;
        if(operation.boue)
        {
            army.fatigue += 1;
        }
        if(operation.neige)
        {
            army.fatigue += 2;
        }
        if (operation.extremcold)
        {
            army.fatigue += 2;
        }
        if (operation.extremheat)
        {
            army.fatigue += 1;
        }

        if (Univers.univers.axeequiphivers == false && army.side == "axe" && army.finlandais == false)
        {
            
            if (operation.neige)
            {
                army.fatigue += 1;
            }
            if (operation.extremcold)
            {
                army.fatigue += 2;
            }

        }

        // At 20 the army's button is redrawn, since that is the value where the combat and
        // breakdown penalties start.
        if(army.fatigue >= 20)
        {


            // Needs a GameObject named PanelOperation in the scene.
            BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

            foreach (BtnArmy btnarmy in layerArmeesBouttons)
            {
                if (army == btnarmy.statsArmee)
                {
                    btnarmy.setButton(army);
                }

            }

           
        }
    }

    /// <summary>
    /// Progress belongs to the operation's attacking side: when army is on that side the capacity
    /// is added, otherwise subtracted, so a negative capacity reverses direction. Only the upper
    /// bound is clamped, at 100, where the final stage image is shown. Example: progression 95 plus
    /// 10 for the attacking side ends at 100.
    /// </summary>
    public void UpdateProgress(OperationStats Operation, ArmyStats army, int CapaciteProgression)
    {

        if (Operation.AttackingSide == army.side)
        {
            Operation.progression += CapaciteProgression;
        }
        else
        {
            Operation.progression -= CapaciteProgression;
        }


        if (Operation.progression >= 100)
        {
            Operation.progression = 100;
            OperationPanelConfiguration.manager.illustration.sprite = Operation.Image_etap10;
        }


    }

    //Compteur Score
    public void ScoreUniteEliminee (ArmyStats army)
    {
        // Credits the counter named for the eliminated army's side (axe losses go to
        // VCPertesInfligeesAxe), with the value chosen by size 3, 2 or 1; any other size or side
        // adds nothing.
        if (army.side == "axe")
        {
            if (army.size == 3)
            {
                Univers.univers.VCPertesInfligeesAxe += Univers.univers.EliminatedAxeArmyValue;
            }
            else if (army.size == 2)
            {
                Univers.univers.VCPertesInfligeesAxe += Univers.univers.EliminatedAxeCorpsValue;
               
            }
            else if (army.size == 1)
            {
                Univers.univers.VCPertesInfligeesAxe += Univers.univers.EliminatedAxeDivisionValue;
            }
        }

        else if (army.side == "rus")
        {
            if (army.size == 3)
            {
                Univers.univers.VCPertesInfligeesRus += Univers.univers.EliminatedRusArmyValue;
            }
            else if (army.size == 2)
            {
                Univers.univers.VCPertesInfligeesRus += Univers.univers.EliminatedRusCorpsValue;

            }
            else if ( army.size == 1)
            {
                Univers.univers.VCPertesInfligeesRus += Univers.univers.EliminatedRusDivisionValue;
            }
        }
    }

    /// <summary>
    /// Runs a full ground combat: intro text, objective points from terrain and supply, the
    /// pin/isolate/pocket escalation, a number of dice rounds, supply drains, elimination,
    /// surrender and rout, breakthrough effects, loss summaries and reports. typeAttaque is one of
    /// "blitz", "percee", "vagueshumaines", "vaguesmecanisees" or "assaut". The local Defenseur can
    /// be replaced by its first split army partway through, and every later step acts on that army.
    /// Returns the built summary.
    /// </summary>
    public string ResolveCombat(ArmyStats Attaquant, ArmyStats Defenseur, OperationStats Operation, string typeAttaque) //Blitz, Percée, Assaut 
    {
        
        // Created first, while Attaquant.operation still holds its operation name.
        // GeneratedVisualAAR looks the operation up by that name, and an eliminated attacker has
        // the name cleared later.
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRassaut, Attaquant); 

        string resume = "";
        string titre = "";
        // Collects SplitUnit output; for a split axe defender this text replaces the loss list.
        string splitresult = I18n.DisplayText("txtdesorgasplit");
        bool isAttaqueFrontRenversee = false;
        bool hasSplitUnit = false;

        if (typeAttaque == "blitz")
        {
            resume += I18n.DisplayText("txtblitz");
        }

        if (typeAttaque == "percee")
        {
            // An isolated panzer army making a breakthrough is a reversed-front attack, and it is
            // spared the isolation that normally follows a breakthrough.
            if(Attaquant.isole == true && Attaquant.type == "panzer")
            {
                isAttaqueFrontRenversee = true;
                resume += I18n.DisplayText("txtattaquefrontrenverse");
            }
            else
            {
                resume += I18n.DisplayText("txtpercee");
            }
        }

        // The second text appears when the defender has no ammunition, the case that allows the
        // melee bonus in the rounds.
        if (typeAttaque == "vagueshumaines")
        {
            resume += I18n.DisplayText("txtvagueshumaines");
            if (Defenseur.ravitaillementMunitions <= 0)
            {
                resume += I18n.DisplayText("txtvagueshumaines2");
            }
        }
        if (typeAttaque == "vaguesmecanisees")
        {
            resume += I18n.DisplayText("txtvaguesmech");
        }
        if (typeAttaque == "assaut")
        {
            resume += I18n.DisplayText("txtassaut");
        }

        // Stop battalions add one cohesion before each attack, and the cap at 6 applies after it.
        if(Attaquant.brigadesArret == true)
        {
            Attaquant.cohesion++;
        }
        if(Attaquant.cohesion > 6)
        {
            Attaquant.cohesion = 6;
        }

        // Snapshots for the loss deltas. If Defenseur is later replaced by a split army, the
        // defender deltas compare that army's counts with these originals.
        int AttPanzersAvant = Attaquant.panzers;
        int AttCanonsAvant = Attaquant.canons;
        int AttMPAvant = Attaquant.manpower;
        int AttCohesionAvant = Attaquant.cohesion;

        int DefPanzersAvant = Defenseur.panzers;
        int DefCanonsAvant = Defenseur.canons;
        int DefMPAvant = Defenseur.manpower;
        int DefCohesionAvant = Defenseur.cohesion;

        // ***** Progression dans la bataille et PV requis pour remporter la bataille
        int basePVToTakeObjectif = 0;

        int OperationProgressionStart = Operation.progression;
        

        if(Attaquant.type == "panzer" || Attaquant.type == "mech")
        {
            basePVToTakeObjectif = 10;
        }
        else if (Attaquant.type == "cav" || Attaquant.type == "corpRapid")
        {
            basePVToTakeObjectif = 5;
        }
        else
        {
            basePVToTakeObjectif = 2;
        }

        if(Operation.boue == true)
        {
            basePVToTakeObjectif -= 2;
        }

        // Each fortification rank subtracts one point.
        if(Operation.fortificationsRank > 0)
        {
            basePVToTakeObjectif -= Operation.fortificationsRank;
        }

        // Rivers and wide rivers slow the attack only when not frozen; in extreme cold they are
        // skipped and a frozen-water note is added below.
        if (Operation.riviere == true  && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.fleuve == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 4;
        }

        if (Operation.pluie == true)
        {
            basePVToTakeObjectif -= 1;
        }

        if (Operation.neige == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.extremcold == true)
        {
            basePVToTakeObjectif -= 2;
        }

        // Marsh costs every attacker 2, and the next block costs panzer and mech armies 2 more, 4
        // in total.
        if (Operation.marais == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.marais == true)
        {
            if(Attaquant.type == "panzer" || Attaquant.type == "mech")
            {
                basePVToTakeObjectif -= 2;
            }
        }

        // The three Moscow operations cost axe panzer, rapid and mech armies 5 more points.
        if(Operation.nom == "MoscouNord" || Operation.nom == "MoscouSud" || Operation.nom == "BatailledeMoscou")
        {
            if (Attaquant.side == "axe")
            {
                if(Attaquant.type == "panzer" || Attaquant.type == "corpRapid" || Attaquant.type == "mech")
                {
                    basePVToTakeObjectif -= 5;
                }
            }
        }

        // Trucks needed to move the whole army: one per gun and manpower, two per panzer. Example:
        // 3 panzers, 2 guns and 5 manpower need 13; 10 trucks (at least 9.75) cost 1 point, while
        // 9 trucks cost nothing here, because only shortages within 75% of the need subtract a
        // point in this method.
        int manpowerNeeded = Attaquant.canons + Attaquant.panzers*2 + Attaquant.manpower;
        if (Attaquant.type == "panzer" || Attaquant.type == "mech")
        {
            // Motorized armies out of fuel lose 8 points; rapid corps lose 2 below.
            if (Attaquant.ravitaillementEssence <= 0)
            {
                basePVToTakeObjectif -= 8;
            }
            else
            {
                if (Attaquant.camions < manpowerNeeded)
                {
                    if (Attaquant.camions >= manpowerNeeded * 0.75)
                    {
                        basePVToTakeObjectif -= 1;
                    }
                }
            }
        }
        else if (Attaquant.type == "corpRapid")
        {
            if (Attaquant.ravitaillementEssence <= 0)
            {
                basePVToTakeObjectif -= 2;
            }
            else
            {
                if (Attaquant.camions < manpowerNeeded)
                {
                    if (Attaquant.camions >= manpowerNeeded * 0.75)
                    {
                        basePVToTakeObjectif -= 1;
                    }
                }
            }
        }
        else
        {
            // Infantry and cavalry test trucks and fuel together, and still lose the point only
            // when trucks cover at least 75% of the need.
            if (Attaquant.camions < manpowerNeeded || Attaquant.ravitaillementEssence <= 0)
            {
                if (Attaquant.camions >= manpowerNeeded * 0.75)
                {
                    basePVToTakeObjectif -= 1;
                }
            }
        }
        

        // Front depth 0 adds 2, 1 adds nothing, 2 subtracts 1, and 3 or more subtracts 2.
        if(Operation.ProfondeurFront == 0)
        {
            basePVToTakeObjectif += 2;
        }
        else if (Operation.ProfondeurFront == 1)
        {
            basePVToTakeObjectif += 0;
        }
        else if (Operation.ProfondeurFront == 2)
        {
            basePVToTakeObjectif -=1;
        }
        else if (Operation.ProfondeurFront >= 3)
        {
            basePVToTakeObjectif -= 2;
        }

        // Defence in depth keeps a quarter, rounded up, so 6 becomes 2 before the floor below.
        if (Defenseur.defenseProfondeur)
        {
            basePVToTakeObjectif = (int)Mathf.Ceil(basePVToTakeObjectif * 0.25f);
        }

        // The floor of 2 comes before the two zeroing rules, so alatraine and isolated
        // breakthroughs can still score 0.
        if(basePVToTakeObjectif < 2)
        {
            basePVToTakeObjectif = 2;
        }

        if(Attaquant.alatraine == true)
        {
            basePVToTakeObjectif = 0;
        }

        if(typeAttaque == "percee" && Attaquant.isole == true)
        {
            basePVToTakeObjectif = 0;
        }

        // A mechanized wave launched from reserve leaves reserve, halves its panzers (7 becomes 3)
        // and queues the axe event the first time only.
        if(typeAttaque == "vaguesmecanisees" && Attaquant.reserve == true)
        {
            Attaquant.reserve = false;
            Attaquant.panzers = (int)(Attaquant.panzers * 0.5f);
            resume += I18n.DisplayText("vaguesmecaniseesAvaries");
            if(EventsManager.manager.Evts_Leviathans == false)
            {
                EventsManager.manager.Evts_Leviathans = true;
                EventsManager.manager.ListEventsAxe.Add("OGRESDEMETAL");

            }
        }



        if (Operation.riviere == true && Operation.extremcold == true || Operation.fleuve == true && Operation.extremcold == true)
        {
            resume += I18n.DisplayText("coursEauGeles");
        }

        if (typeAttaque == "vagueshumaines" && Attaquant.type == "cav")
        {
            titre = "<color=#CEE3FF>" + I18n.DisplayText("chargeheroique") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) +"</color>";
        }
        else if (isAttaqueFrontRenversee)
        {
            titre = "<color=#CEE3FF>" +I18n.DisplayText("frontrenverse") + "-" +  I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        }
        else
        {
            titre = "<color=#CEE3FF>" + I18n.DisplayText(typeAttaque) + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        }

        OperationPanelConfiguration.manager.Titre.text = titre;


        // Escalation starts from the second attack on the same army, because the counter is raised
        // after this block. Each combat advances at most one step: pin the defender if its side
        // fills the front width and a morale check fails; isolate a pinned army; isolate a
        // hedgehog when points exceed 2; pocket a pinned, isolated army; otherwise stretch it.
        if (Defenseur.nbreAttaquesSubies > 0)
        {
            int nbreArmeesDefAuFront = Operation.GetNbreArmeesAuFront(Defenseur.side);

            // The modifier is the number of earlier attacks, so a third attack adds 2 to the roll;
            // failing also costs a cohesion point.
            if (nbreArmeesDefAuFront >= Operation.LargeurFront && Defenseur.pinned == false)
            {
                if (Defenseur.CheckMoral(Defenseur.nbreAttaquesSubies) == false)
                {
                    Defenseur.pinned = true;
                    resume += I18n.DisplayText("txtpinned");
                }
            }
            else if (Defenseur.pinned == true && Defenseur.isole == false && nbreArmeesDefAuFront <= Operation.LargeurFront)
            {
                Defenseur.isole = true;
                resume += I18n.DisplayText("txtisole");
            }
            else if (Defenseur.herisson == true && basePVToTakeObjectif > 2)
            {
                Defenseur.isole = true;
                
            }
            else if (Defenseur.pinned == true && Defenseur.isole == true && nbreArmeesDefAuFront <= Operation.LargeurFront)
            {
                // SplitUnit empties the original army and clears its operation. The combat
                // continues against ArmeeSplitee1, which starts pocketed, and hasSplitUnit stops a
                // second split in this combat.
                if (Defenseur.splitable)
                {
                    splitresult += Defenseur.SplitUnit(true);

                    Defenseur = Defenseur.ArmeeSplitee1;
                    Defenseur.kessel = true;
                    resume += I18n.DisplayText("txtkessel");
                    
                    hasSplitUnit = true;
                }
                else
                {
                    Defenseur.kessel = true;
                    resume += I18n.DisplayText("txtkessel");
                }
            }

            else if (nbreArmeesDefAuFront <= Operation.LargeurFront && Defenseur.Etire == false && Defenseur.herisson == false)
            {
                Defenseur.Etire = true;
                resume += I18n.DisplayText("txtetire");
            }
        }

            
        

        // Counted after the escalation check; both armies then gain fatigue before strengths are
        // computed.
        Defenseur.nbreAttaquesSubies += 1;
        UpdateFatigue(Defenseur, Operation);
        UpdateFatigue(Attaquant, Operation);

        int forceCombatAttaquant = calculerForceCombat(Attaquant);
        int forceCombatDefenseur = calculerForceCombat(Defenseur);

        

        // The harsher entrenchment text is used when the attacker's command is below 3 and the
        // defender has not been scouted.
        if (Defenseur.retranchement && Attaquant.expCommandement < 3 && Defenseur.reconnu == false)
        {
            forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 0.25f);
            resume += I18n.DisplayText("txtretranchementsansreco");
        }
        else if (Defenseur.retranchement)
        {
            forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 0.5f);
            resume += I18n.DisplayText("txtretranchement");
        }

        if (Defenseur.flancsExposes)
        {
            forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 1.25f);
        }

        if (Defenseur.reconnu)
        {
            forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 1.25f);
        }

        if (Operation.marais == true)
        {
            if (Attaquant.type == "mech" || Attaquant.type == "corpRapid" || Attaquant.type == "panzer")
            {
                forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 0.25f);
            }
        }

        if (Operation.marais == true)
        {
            forceCombatDefenseur = (int)Mathf.Ceil(forceCombatDefenseur * 1.25f);
        }

        if (Operation.combatsurbains == true)
        {
            forceCombatDefenseur = (int)Mathf.Ceil(forceCombatDefenseur * 2f);
        }
        
        if(Operation.AttackingSide == Attaquant.side)
        {
            if (Operation.fortifications == true)
            {
                forceCombatDefenseur = (int)Mathf.Ceil(forceCombatDefenseur * 2f);
            }
        }
        

        // Number of dice rounds. It starts at 1, rises with supply, cohesion, scouting, a broken
        // defender, wave size and stop battalions, falls with low cohesion, fatigue, weather and
        // marsh, and is clamped to 1..5. Example: ammunition 2 (+1), cohesion 5 (+1), snow (-1),
        // defender reconnu (+1) gives 3 rounds.
        int nbretest = 1;

        if (Attaquant.ravitaillementMunitions > 1)
        {
            nbretest += 1;
        }

        // Cohesion 6 passes both tests below and adds 2.
        if (Attaquant.cohesion >= 6)
        {
            nbretest += 1;
        }
        if (Attaquant.cohesion >= 5)
        {
            nbretest += 1;
        }

        if (Attaquant.cohesion <= 2)
        {
            nbretest -= 1;
        }

        if (Attaquant.fatigue >= 20)
        {
            nbretest -= 1;
        }
               
        if(Defenseur.reconnu)
        {
            nbretest += 1;
        }

        if (Defenseur.cohesion <= 0)
        {
            nbretest += 2;
        }

        if(Operation.boue)
        {
            nbretest -= 1;
        }

        if (Operation.neige)
        {
            nbretest -= 1;
        }

        if (Operation.pluie)
        {
            nbretest -= 1;
        }

        if (Operation.extremcold)
        {
            nbretest -= 1;
        }

        if (Operation.extremheat)
        {
            nbretest -= 1;
        }

        if(Operation.marais == true)
        {
            nbretest -= 1;
        }

        // Marsh costs every attacker 1 round and panzer, mech and rapid armies 2 more.
        if (Operation.marais == true && Attaquant.type == "panzer")
        {
            nbretest -= 2;
        }
        if (Operation.marais == true)
        {
            if (Attaquant.type == "mech" || Attaquant.type == "corpRapid")
            {
                nbretest -= 2;
            }
        }

        // Waves add one round per manpower or panzer, so a sizable wave usually reaches the cap of
        // 5.
        if (typeAttaque == "vagueshumaines")
        {
            nbretest += Attaquant.manpower;
        }

        if (typeAttaque == "vaguesmecanisees")
        {
            nbretest += Attaquant.panzers;
        }

        if (Attaquant.brigadesArret == true)
        {
            nbretest += 1;
        }



        if (nbretest < 1)
            {
                nbretest = 1;
            }


        if (nbretest > 5)
            {
                nbretest = 5;
            }


        //Variables pour les jets d Hit
        List<string> DefenderHitList = new List<string>();
        // Per round, TargetedHitList holds the defender's unit mix and DefenderHitList the
        // attacker's mix, from which each side's lost unit type is drawn.
        List<string> TargetedHitList = new List<string>();

        // These flags decide whether a panzer loss in a heavy defeat destroys the panzer or only
        // costs cohesion. They are set inside the loop and not reset at the start of each round,
        // so a true value carries into later rounds unless the rus special case sets it back to
        // false.
        bool isAttackerPanzerCasualtyIndirect = false;
        bool isDefenserPanzerCasualtyIndirect = false;
        int result = 0;
        // True only during the first round; later rounds prefix their text with the pursuit line.
        bool isResult4plus = true;
        string TargetDefense = "";
        string TargetAttaque = "";


        // Blitz opens with an air strike: one random defender unit, trucks included, is removed,
        // the defender takes a morale check, and the axe group spends 2 remaining planes.
        if (typeAttaque == "blitz")
        {
            TargetedHitList = Defenseur.GetHitList(Defenseur);
            TargetDefense = Defenseur.PickTargetFromHitList(TargetedHitList);
            if(TargetDefense == "panzers")
            {
                Defenseur.panzers--;
            }
            else if (TargetDefense == "camions")
            {
                Defenseur.camions--;
            }
            else if (TargetDefense == "canons")
            {
                Defenseur.canons--;
            }
            else if (TargetDefense == "manpower")
            {
                Defenseur.manpower--;
            }
            // A struck defender can still pass this check, so cohesion drops only when CheckMoral
            // fails.
            Defenseur.CheckMoral(0);
            Operation.GAaxe.AvionsAxeRestants -= 2;

            
        }

        // A rus defender supported by either fleet hits the attacker once before the rounds,
        // removing one random unit including trucks.
        if (Defenseur.side == "rus")
        {
            if (Operation.flotteBaltique == true || Operation.flotteMerNoire == true)
            {
                TargetedHitList = Attaquant.GetHitList(Attaquant);
                TargetAttaque = Attaquant.PickTargetFromHitList(TargetedHitList);
                if (TargetAttaque == "panzers")
                {
                    Attaquant.panzers--;
                }
                else if (TargetAttaque == "camions")
                {
                    Attaquant.camions--;
                }
                else if (TargetAttaque == "canons")
                {
                    Attaquant.canons--;
                }
                else if (TargetAttaque == "manpower")
                {
                    Attaquant.manpower--;
                }
                Attaquant.CheckMoral(0);
                if (Operation.flotteBaltique == true)
                {
                    resume += I18n.DisplayText("txtFlotteBaltiqueDonneDuCanon");
                }
                else
                {
                    resume += I18n.DisplayText("txtFlotteMerNoireDonneDuCanon");
                }
            }
        }


        if (typeAttaque == "assaut")
        {
            if (Attaquant.canons > 0 && Attaquant.expCommandement > 0)
            {
                resume += I18n.DisplayText("txtassautartillerieAtt");
            }
        }

        // Phase de jets de dés
        string resumetmp = "";
        // resumetmpbis remembers the last non-empty round text for the repeat filter at the end of
        // each round.
        string resumetmpbis = "";
        bool pertesAttPanzersIndirect = false;
        bool pertesAttMpIndirect = false;
        bool pertesAttPanzersIndirectbis = false;
        bool pertesDefPanzersIndirect = false;
        bool pertesDefMpIndirect = false;
        bool pertesDefPanzersIndirectbis = false;
        bool acezonelivrée = false;
        bool munitionsfondent = false;
        bool corpsacorps = false;
        bool leviathans = false;
        // Keeps the starting round count for wave bonuses that depend on rounds already fought.
        int nbresttmp = nbretest;
        // Each round recomputes strength from current counts, picks one target type per side,
        // rolls result = random(-20..19) + attacker strength - defender strength, applies
        // modifiers, then resolves by bands: above 20, 6 to 20, -6 to -20, below -20, and -5 to 5.
        while (nbretest > 0)
        {
            //Remise à vide
            resumetmp = "";

            // Recomputed every round because the previous round's losses and cohesion changes
            // alter the totals.
            forceCombatAttaquant = calculerForceCombat(Attaquant);
            forceCombatDefenseur = calculerForceCombat(Defenseur);

            // Unfrozen rivers keep 3/4 of the attacker's strength and wide rivers 1/4, both
            // rounded up.
            if (Operation.riviere == true && Operation.extremcold == false)
            {
                forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 0.75f);
            }

            if (Operation.fleuve == true && Operation.extremcold == false)
            {
                forceCombatAttaquant = (int)Mathf.Ceil(forceCombatAttaquant * 0.25f);
            }

            // In an assault each side adds its gun count when it has guns and a commander of level
            // 1 or more.
            if (typeAttaque == "assaut")
            {
                if (Attaquant.canons > 0 && Attaquant.expCommandement > 0)
                {
                    forceCombatAttaquant += Attaquant.canons;
                }
                if (Defenseur.canons > 0 && Defenseur.expCommandement > 0)
                {
                    forceCombatDefenseur += Defenseur.canons;
                }
            }

            // Exposed flanks cost the defender 5 strength, and fleet support gives a rus defender
            // 5.
            if (Defenseur.flancsExposes)
            {
                forceCombatDefenseur -= 5;
            }

            if (Defenseur.side == "rus")
            {
                if (Operation.flotteBaltique == true || Operation.flotteMerNoire == true)
                {
                    forceCombatDefenseur += 5;
                }
            }

            // The defender's lost type comes from its own mix without trucks; the attacker's comes
            // from its mix, limited to panzers and manpower in human waves.
            TargetedHitList = Defenseur.GetHitListChoc(Defenseur);
            TargetDefense = Defenseur.PickTargetFromHitList(TargetedHitList);

            if(typeAttaque == "vagueshumaines")
            {
                DefenderHitList = Attaquant.GetHitListVagueHumaine(Attaquant);
            }
            else
            {
                DefenderHitList = Attaquant.GetHitListChoc(Attaquant);
            }
            TargetAttaque = Attaquant.PickTargetFromHitList(DefenderHitList);



            // Example: attacker 30, defender 18 and a roll of 3 give 15, the 6-to-20 band.
            result = UnityEngine.Random.Range(-20, 20) + forceCombatAttaquant - forceCombatDefenseur;

            // d100 runs 1..99. Rus panzers survive a panzer-against-gun-or-panzer duel when d100
            // <= turnNumber, so at turn 18 the chance is 18 in 99, and their side gains 5 on the
            // result.
            int d100 = UnityEngine.Random.Range(1, 100);
            if (TargetAttaque == "panzers")
            {

                // When attacker panzers meet defender guns or panzers, a heavy defeat destroys
                // attacker panzers instead of only costing cohesion.
                if (TargetDefense == "canons" || TargetDefense == "panzers")
                {
                    isAttackerPanzerCasualtyIndirect = true;
                    if (Attaquant.side == "rus" && Attaquant.qualite > 0 && Attaquant.experience > 1 && d100 <= Univers.univers.turnNumber)
                    {
                        isAttackerPanzerCasualtyIndirect = false;
                        result += 5;
                        if (leviathans == false)
                        {
                            resumetmp += I18n.DisplayText("txtlandleviathans");
                        }
                        leviathans = true;
                    }
                }
            }
            

            if (TargetDefense == "panzers")
            {

                if (TargetAttaque == "canons" || TargetAttaque == "panzers")
                {
                    isDefenserPanzerCasualtyIndirect = true;
                    if (Defenseur.side == "rus" && Defenseur.qualite > 0 && Defenseur.experience > 1 && d100 <= Univers.univers.turnNumber)
                    {
                        isDefenserPanzerCasualtyIndirect = false;
                        result -= 5;
                        if (leviathans == false)
                        {
                            resumetmp += I18n.DisplayText("txtlandleviathans");
                        }
                        leviathans = true;
                    }
                }
            }

            // Human waves gain 1 per round already fought: +2 in the third round.
            if (typeAttaque == "vagueshumaines")
            {
                result += (nbresttmp - nbretest);
            }

            // Melee: against a defender without ammunition, manpower against manpower adds the
            // whole attacking manpower to the result, 30% more rounded up for militia with sabres,
            // and pins the defender.
            if(typeAttaque == "vagueshumaines" && Defenseur.ravitaillementMunitions <= 0 && TargetAttaque == "manpower" && TargetDefense == "manpower")
            {
                result += Attaquant.manpower;
                if(Attaquant.milice == true && Univers.univers.sabres == true)
                {
                    result += (int)Mathf.Ceil(Attaquant.manpower * 0.3f);
                }
                Defenseur.pinned = true;
                if(corpsacorps == false)
                {
                    resumetmp += I18n.DisplayText("txtcorpsacorps");
                }
                corpsacorps = true;
            }
            else if (typeAttaque == "vagueshumaines" && Defenseur.ravitaillementMunitions > 1 && TargetAttaque == "canons" && TargetDefense == "manpower")
            {
                result -= 5;
            }

            // Cavalry charges lose 5 every round.
            if (typeAttaque == "vagueshumaines" && Attaquant.type == "cav")
            {
                result -= 5;
            }

            // In waves of 5 rounds or more, once the remaining count is at or below half the start
            // (2 of 5), a defender at ammunition 2 drops to 1; the test needs more than 1, so it
            // drops at most once.
            if (typeAttaque == "vagueshumaines" && nbresttmp >= 5)
            {
                if (nbretest <= nbresttmp / 2 && Defenseur.ravitaillementMunitions > 1)
                {
                    Defenseur.ravitaillementMunitions -= 1;
                    if (munitionsfondent == false)
                    {
                        resumetmp += I18n.DisplayText("txtmunitionsfondent");
                    }
                    munitionsfondent = true;
                }
            }


            // Attacking militia with cocktails gain 2 when their manpower meets defender panzers;
            // defending militia in the mirror case favour the defender by 3.
            if (Attaquant.milice && Univers.univers.cocktails && TargetAttaque == "manpower" && TargetDefense == "panzers" )
            {
                result += 2;
            }

            if (Defenseur.milice && Univers.univers.cocktails && TargetAttaque == "panzers" && TargetDefense == "manpower")
            {
                result -= 3;
            }

            // Defence in depth favours the defender by 3 whenever the attacker's panzers are the
            // targeted type.
            if (Defenseur.defenseProfondeur && TargetAttaque == "panzers")
            {
                result -= 3;
            }


            // Separate 1..99 roll for fatigue losses: the targeted unit is lost when the roll
            // falls under the relevant fatigue value.
            int d100bis = UnityEngine.Random.Range(1, 100);

            // Heavy attacker win: the defender loses the targeted unit (panzers only when flagged)
            // and one cohesion. Progression moves by full points for destroyed panzers, or half
            // points rounded down for manpower or guns, so 5 points give 2.
            if (result > 20)
            {
                if (TargetDefense == "panzers" && isDefenserPanzerCasualtyIndirect != false)
                {
                    Defenseur.panzers--;
                    Defenseur.cohesion--;
                    if (pertesDefPanzersIndirect == false)
                    {
                        resumetmp += I18n.DisplayText("txtcimetierrepanzersdefenseurs");
                    }
                    pertesDefPanzersIndirect = true;
                    // Applied inside the round, so later rounds can add more progress.
                    UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);
                    OperationPanelConfiguration.manager.illustration.sprite = OperationPanelConfiguration.manager.carcassesBlindees;
                }
                else if (TargetDefense == "panzers")
                {
                    Defenseur.cohesion--;
                    if (pertesDefPanzersIndirectbis == false)
                    {
                        resumetmp += I18n.DisplayText("txtpanzersdefenseursmalmenes");
                    }
                    pertesDefPanzersIndirectbis = true;

                }
                else
                {
                    if (TargetDefense == "manpower")
                    {
                        Defenseur.manpower--;
                    }
                    else if (TargetDefense == "canons")
                    {
                        Defenseur.canons--;
                    }
                    Defenseur.cohesion--;

                    
                    if (pertesDefMpIndirect == false)
                    {
                        resumetmp += I18n.DisplayText("txtinfanterieDefcraque");
                    }
                    pertesDefMpIndirect = true;
                    UpdateProgress(Operation, Attaquant, (int)Mathf.Floor(basePVToTakeObjectif * 0.5f));
                }

                // An exposed or isolated defender is pocketed on a heavy loss; a splittable one is
                // split first, at most once per combat.
                if (Defenseur.flancsExposes || Defenseur.isole)
                {
                    if(Defenseur.kessel == false)
                    {
                        if (Defenseur.splitable == true && hasSplitUnit == false)
                        {
                            splitresult += Defenseur.SplitUnit(true);

                            Defenseur = Defenseur.ArmeeSplitee1;
                            Defenseur.kessel = true;
                            resumetmp += I18n.DisplayText("txtkessel");
                            hasSplitUnit = true;
                        }
                        else
                        {
                            Defenseur.kessel = true;
                            resumetmp += I18n.DisplayText("txtkessel");
                        }
                        
                    }

                }
                // The winner can still lose its targeted unit when d100bis < fatigue - 5: fatigue
                // 15 gives 9 chances in 99.
                if (d100bis < (Attaquant.fatigue - 5))
                {
                    if (TargetAttaque == "manpower")
                    {
                        Attaquant.manpower--;
                    }
                    else if (TargetAttaque == "canons")
                    {
                        Attaquant.canons--;
                    }
                    else if (TargetAttaque == "panzers")
                    {
                        Attaquant.panzers--;
                    }
                }
            }
            else if (result > 5)
            {
                // Minor attacker win: attacker losses at d100bis < fatigue, then a defender morale
                // check.
                if (d100bis < (Attaquant.fatigue))
                {
                    if (TargetAttaque == "manpower")
                    {
                        Attaquant.manpower--;
                    }
                    else if (TargetAttaque == "canons")
                    {
                        Attaquant.canons--;
                    }
                    else if (TargetAttaque == "panzers")
                    {
                        Attaquant.panzers--;
                    }
                }

                Defenseur.CheckMoral(0);
            }
            else if (result < -20)
            {
                // Heavy defender win mirrors the attacker case but moves no progression.
                if (TargetAttaque == "panzers" && isAttackerPanzerCasualtyIndirect != false)
                {
                    Attaquant.panzers--;
                    Attaquant.cohesion--;
                    if (pertesAttPanzersIndirect == false)
                    {
                        resumetmp += I18n.DisplayText("txtcimetierrepanzersattaquant");
                    }
                    pertesAttPanzersIndirect = true;
                    OperationPanelConfiguration.manager.illustration.sprite = OperationPanelConfiguration.manager.carcassesBlindees;
                }
                else if (TargetAttaque == "panzers")
                {
                    Attaquant.cohesion--;
                    if (pertesAttPanzersIndirectbis == false)
                    {
                        resumetmp += I18n.DisplayText("txtpanzersattaquantmalmenes");
                    }
                    pertesAttPanzersIndirectbis = true;
                }
                else
                {
                    if (TargetAttaque == "manpower")
                    {
                        Attaquant.manpower--;
                    }
                    else if (TargetAttaque == "canons")
                    {
                        Attaquant.canons--;
                    }
                    Attaquant.cohesion--;
                    

                    if (pertesAttMpIndirect == false)
                    {
                        resumetmp += I18n.DisplayText("txtinfanterieAttcraque");
                    }
                    pertesAttMpIndirect = true;

                }

                // An exposed or isolated attacker is pocketed on a heavy loss, except in human
                // waves.
                if (Attaquant.flancsExposes || Attaquant.isole)
                {
                    if (Attaquant.kessel == false && typeAttaque != "vagueshumaines")
                    {
                        Attaquant.kessel = true;
                        resumetmp += I18n.DisplayText("txtAttkessel");
                    }

                }
                if (d100bis < (Defenseur.fatigue - 5))
                {
                    if (TargetDefense == "manpower")
                    {
                        Defenseur.manpower--;
                    }
                    else if (TargetDefense == "canons")
                    {
                        Defenseur.canons--;
                    }
                    else if (TargetDefense == "panzers")
                    {
                        Defenseur.panzers--;
                    }
                }
            }
            else if (result < -5)
            {
                // Minor defender win: defender losses at d100bis < fatigue, then an attacker
                // morale check.
                if (d100bis < (Defenseur.fatigue))
                {
                    if (TargetDefense == "manpower")
                    {
                        Defenseur.manpower--;
                    }
                    else if (TargetDefense == "canons")
                    {
                        Defenseur.canons--;
                    }
                    else if (TargetDefense == "panzers")
                    {
                        Defenseur.panzers--;
                    }
                }
                Attaquant.CheckMoral(0);
            }
            else
            {
                // Stalemate: both sides risk losses from the same roll and both test morale.
                if (d100bis < (Defenseur.fatigue))
                {
                    if (TargetDefense == "manpower")
                    {
                        Defenseur.manpower--;
                    }
                    else if (TargetDefense == "canons")
                    {
                        Defenseur.canons--;
                    }
                    else if (TargetDefense == "panzers")
                    {
                        Defenseur.panzers--;
                    }
                }
                if (d100bis < (Attaquant.fatigue))
                {
                    if (TargetAttaque == "manpower")
                    {
                        Attaquant.manpower--;
                    }
                    else if (TargetAttaque == "canons")
                    {
                        Attaquant.canons--;
                    }
                    else if (TargetAttaque == "panzers")
                    {
                        Attaquant.panzers--;
                    }
                }
                Attaquant.CheckMoral(0);
                Defenseur.CheckMoral(0);
            }

            // Commanders below level 4 take an extra morale check every round outside waves,
            // easier with level (level 3 subtracts 3); the chaos text is added once.
            if(Attaquant.expCommandement < 4 && typeAttaque != "vagueshumaines")
            {
                Attaquant.CheckMoral(-Attaquant.expCommandement);
                if (acezonelivrée == false)
                {
                    resumetmp += I18n.DisplayText("txtchaosattaque");
                }
                acezonelivrée = true;
            }

            // Commanders below level 5 expose their own flanks the first time this runs; a
            // mechanized wave also becomes isolated.
            if(Attaquant.expCommandement < 5 && Attaquant.flancsExposes == false)
            {
                Attaquant.flancsExposes = true;
                resumetmp += I18n.DisplayText("txtexposattaque");
                if(typeAttaque == "vaguesmecanisees")
                {
                    Attaquant.isole = true;
                }
            }

            // Round text is added only when it differs from the last non-empty round text, so a
            // repeated message appears once in a row; from the second round on a pursuit line
            // comes first.
            if (resumetmp != resumetmpbis)
            {

                if (isResult4plus == false && resumetmp != "")
                {
                    resume += I18n.DisplayText("poursuiteOffensive");
                }
                resume += resumetmp;
            }

            if (resumetmp != "")
            {
                resumetmpbis = resumetmp;
            }

            // The loop ends early when a wave runs out of its wave unit, or when the attacker's
            // cohesion is gone in any attack other than a mechanized wave.
            nbretest--;
            if(typeAttaque == "vagueshumaines" && Attaquant.manpower <= 0)
            {
                nbretest = 0;
            }
            if (typeAttaque == "vaguesmecanisees" && Attaquant.panzers <= 0)
            {
                nbretest = 0;
            }

            if (Attaquant.cohesion <= 0 && typeAttaque != "vaguesmecanisees")
            {
                nbretest = 0;
            }


            isResult4plus = false;
        }

        // Each combat costs both sides one ammunition level, clamped to 0..2.
        Defenseur.ravitaillementMunitions = Mathf.Clamp(Defenseur.ravitaillementMunitions - 1, 0, 2);
        Attaquant.ravitaillementMunitions = Mathf.Clamp(Attaquant.ravitaillementMunitions - 1, 0, 2);

        // Blitz and breakthrough cost attackers that are neither infantry nor cavalry one fuel
        // level.
        if(typeAttaque == "blitz" || typeAttaque == "percee")
        {
            if (Attaquant.type != "inf" && Attaquant.type != "cav")
            {
                Attaquant.ravitaillementEssence = Mathf.Clamp(Attaquant.ravitaillementEssence - 1, 0, 2);
            }
            
        }

        // Applies breakdown losses to the attacker when fatigue or extreme cold triggers them.
        MatosEnRuine(Attaquant, Operation); 



        // Trucks are not counted, so an army with only trucks left is eliminated, its operation
        // cleared and the kill scored.
        bool DefenseurEnravitaille = false;
        bool AttaquantEliminated = false;
        
        //looser removed from Panel
        if (Attaquant.panzers + Attaquant.canons + Attaquant.manpower <= 0 && AttaquantEliminated == false)
        {
            AttaquantEliminated = true;
            Attaquant.operation = "";//remove army from Panel
            ScoreUniteEliminee(Attaquant);
        }

        
        
      
        // A broken rus defender with manpower loses men to surrender while Barbarie is low: 2 at
        // 15 or less, 1 at 30 or less, 0 at 45 or less, plus 1 when qualite is 0, capped by its
        // manpower. Example: Barbarie 20, qualite 0 and 1 manpower give 2, capped to 1.
        int qtesurendus = 0;

        if (!AttaquantEliminated && Defenseur.manpower > 0 && Defenseur.cohesion <= 0 && Univers.univers.Barbarie <= 15 && Defenseur.side == "rus")
        {
            qtesurendus = 2;
            if(Defenseur.qualite <= 0)
            {
                qtesurendus += 1;
            }

            if(Defenseur.manpower < qtesurendus)
            {
                qtesurendus = Defenseur.manpower;
            }
        }
        else if (!AttaquantEliminated && Defenseur.manpower > 0 && Defenseur.cohesion <= 0 && Univers.univers.Barbarie <= 30 && Defenseur.side == "rus")
        {
            qtesurendus = 1;
            if (Defenseur.qualite <= 0)
            {
                qtesurendus += 1;
            }
            if (Defenseur.manpower < qtesurendus)
            {
                qtesurendus = Defenseur.manpower;
            }
        }
        else if (!AttaquantEliminated && Defenseur.manpower > 0 && Defenseur.cohesion <= 0 && Univers.univers.Barbarie <= 45 && Defenseur.side == "rus")
        {
            qtesurendus = 0;
            if (Defenseur.qualite <= 0)
            {
                qtesurendus += 1;
            }
            if (Defenseur.manpower < qtesurendus)
            {
                qtesurendus = Defenseur.manpower;
            }
        }

        Defenseur.manpower -= qtesurendus;
        if(qtesurendus > 0)
        {
            resume += I18n.DisplayText("reditionsDef");
        }

        if (Defenseur.panzers + Defenseur.canons + Defenseur.manpower <= 0 && !DefenseurEnravitaille)
        {
            DefenseurEnravitaille = true;
            Defenseur.operation = ""; //Removes broken Defenseur from Army list. Sends Defenseur into enclaves if broken. Treatlist army after / foreach ! 
            ScoreUniteEliminee(Defenseur);
        }

        

        // Resultat erreur /Percée / Assaut /Blitz
        if (DefenseurEnravitaille && AttaquantEliminated != false)
        {
            // Both eliminated: the pyrrhic text only, with no progression change.
            resume += I18n.DisplayText("victoirepyrhus");
        }
        else if (DefenseurEnravitaille)
        {
            string la = "";
            if (Defenseur.type == "inf")
            {
                la = I18n.DisplayText("La");
            }
            else
            {
                la = I18n.DisplayText("Le");
            }

            resume += "<b>" + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("defenseurElimine") + "</b>";
            // The winner captures half the trucks rounded down (7 gives 3), and one fuel level
            // when the loser had fuel and the winner is below 2.
            int camionsCaptures = (int)Mathf.Floor(Defenseur.camions * 0.5f);
            Attaquant.camions += camionsCaptures;

            if (camionsCaptures > 0)
            {
                resume += "<b>" + I18n.DisplayText("camionsCaptures") + " " + camionsCaptures.ToString() + "</b>";
            }

            if (Defenseur.ravitaillementEssence > 0 && Attaquant.ravitaillementEssence < 2)
            {
                Attaquant.ravitaillementEssence++;
                resume += "<b>"  + I18n.DisplayText("depotsessencecaptures") + "</b>";
            }
            
            UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);
            
        }


        else if (AttaquantEliminated)
        {
            resume += "<b>" + I18n.DisplayText("attaquantElimine") + "</b>";
            // Negative points push progression against the attacker: an attacking-side army losing
            // with 6 points moves progression down 6.
            UpdateProgress(Operation, Attaquant, -basePVToTakeObjectif);
        }

        else if (Defenseur.cohesion <= 0)
        {
            // Routed defender: guns are lost and entrenchment dropped; a splittable one is split
            // and its first child loses its guns instead. Progression moves by full points.
            string la = "";
            if (Defenseur.type == "inf")
            {
                la = I18n.DisplayText("La");
            }
            else
            {
                la = I18n.DisplayText("Le");
            }
            if (Defenseur.splitable == true && hasSplitUnit == false)
            {
                splitresult += Defenseur.SplitUnit(true);
                resume += "<b>" + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("defenseurDeroute") + "</b>";
                Defenseur.ArmeeSplitee1.canons = 0;
                hasSplitUnit = true;
            }
            else
            {
                resume += "<b>" + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("defenseurDeroute") + "</b>";
                Defenseur.canons = 0;
                Defenseur.retranchement = false;
            }
            UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);
        }

        
        // A blitz or breakthrough that eliminates the defender or leaves it at cohesion 1 or less
        // makes the attacker isolated (unless reversed-front) with flanks exposed. It is stretched
        // when trucks fall short of the need and straggling below half of it. Example: need 13 and
        // 6 trucks: 6 < 13 sets Etire, but 6 < 6 is false, so no Trainard.
        if (typeAttaque == "blitz" || typeAttaque == "percee")
        {
           
            if (!AttaquantEliminated)
            {
                if (DefenseurEnravitaille != false || Defenseur.cohesion <= 1)
                {
                    Attaquant.isole = true;
                    if (isAttaqueFrontRenversee)
                    {
                        Attaquant.isole = false;
                    }
                    Attaquant.flancsExposes = true;
                    if (Attaquant.camions < manpowerNeeded)
                    {
                        Attaquant.Etire = true;
                    }
                    if (Attaquant.camions < (int)(manpowerNeeded * 0.5f))
                    {
                        Attaquant.Trainard = true;
                    }
                }


            }
        }

        // Adds the stage text when progression crossed a stage boundary during this combat.
        resume += "\n" + checkEtapOperation(OperationProgressionStart, Operation.progression, Attaquant, Operation);

        /*** AJOUT DES SECTIONS AU RESUME FINAL */
        /*Section Attaquant*/
        int NvPanzersAtt = Attaquant.panzers;
        int NvCanonsAtt = Attaquant.canons;
        int NvMPAtt = Attaquant.manpower;
        int NvCohesAtt = Attaquant.cohesion;

        int NvPanzersDef = Defenseur.panzers;
        int NvCanonsDef = Defenseur.canons;
        int NvMPDef = Defenseur.manpower;
        int NvCohesDef = Defenseur.cohesion;

        // Lists only negative deltas; the header and colour follow the army's side.
        string SectionPertesAtt = "";
        if(NvPanzersAtt - AttPanzersAvant < 0)
        {
            SectionPertesAtt += "\n<b>- " + I18n.DisplayText("Chars") + " ==> " + (NvPanzersAtt - AttPanzersAvant).ToString() + "</b>"; ;
        }
        if (NvCanonsAtt - AttCanonsAvant < 0)
        {
            SectionPertesAtt += "\n<b>- " + I18n.DisplayText("Canons") + " ==> " + (NvCanonsAtt - AttCanonsAvant).ToString() + "</b>"; ;
        }
        if (NvMPAtt - AttMPAvant < 0)
        {
            SectionPertesAtt += "\n<b>- " + I18n.DisplayText("Manpower") + " ==> " + (NvMPAtt - AttMPAvant).ToString() + "</b>"; ;
        }
        if (NvCohesAtt - AttCohesionAvant < 0)
        {
            SectionPertesAtt += "\n<b>- " + I18n.DisplayText("Cohesion") + " ==> " + (NvCohesAtt - AttCohesionAvant).ToString() + "</b>"; ;
        }

        if(SectionPertesAtt != "")
        {
            if(Attaquant.side == "axe")
            {
                SectionPertesAtt = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + SectionPertesAtt + "</b></color>";
            }
            else
            {
                SectionPertesAtt = "<color=#FF6B42><b>" + I18n.DisplayText("PertesRus") + SectionPertesAtt + "</b></color>";
            }
            

        }


        /*Section Défenseur/*/
        string SectionPertesDef = "";
        // Built from the defender in place at the end, which is the first split army if a split
        // happened.
        if (NvPanzersDef - DefPanzersAvant < 0)
        {
            SectionPertesDef += "\n<b>- " + I18n.DisplayText("Chars") + " ==> " + (NvPanzersDef - DefPanzersAvant).ToString() + "</b>"; ;
        }
        if (NvCanonsDef - DefCanonsAvant < 0)
        {
            SectionPertesDef += "\n<b>- " + I18n.DisplayText("Canons") + " ==> " + (NvCanonsDef - DefCanonsAvant).ToString() + "</b>"; ;
        }
        if (NvMPDef - DefMPAvant < 0)
        {
            SectionPertesDef += "\n<b>- " + I18n.DisplayText("Manpower") + " ==> " + (NvMPDef - DefMPAvant).ToString() + "</b>"; ;
        }
        if (NvCohesDef - DefCohesionAvant < 0)
        {
            SectionPertesDef += "\n<b>- " + I18n.DisplayText("Cohesion") + " ==> " + (NvCohesDef - DefCohesionAvant).ToString() + "</b>"; ;
        }
        if (SectionPertesDef != "")
        {
            // For a split axe defender the split list replaces the loss lines.
            if (Defenseur.side == "axe" && hasSplitUnit == false)
            {
                SectionPertesDef = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + SectionPertesDef + "</b></color>";
            }
            else if(Defenseur.side == "axe" && hasSplitUnit != false)
            {
                SectionPertesDef = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + splitresult + "</b></color>";
            }
            else
            {
                SectionPertesDef = "<color=#FF6B42><b>" + I18n.DisplayText("PertesRus") + SectionPertesDef + "</b></color>";
            }
        }

        if(SectionPertesAtt != "")
        {
            resume += SectionPertesAtt;
        }

        if (SectionPertesDef != "")
        {
            resume += SectionPertesDef;
        }

        int OperationProgressionEnd = Operation.progression;

        resume += "<b>" + I18n.DisplayText("ProgressionOperation") + " " + (OperationProgressionEnd - OperationProgressionStart).ToString() + "%";


        
        // Attacking ends any defensive posture.
        Attaquant.retranchement = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;

        //Rafraichissement boutons
        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();
        // Flashes both combatants' buttons and redraws them with their new values.
        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }

        }

        // A cohesion of 3 or more lifts alatraine.
        if (Attaquant.alatraine && Attaquant.cohesion >= 3)
        {
            Attaquant.alatraine = false;
        }

        // When the defender's side has no army left at the front, every army of that side in the
        // operation leaves reserve.
        if (Operation.GetNbreArmeesAuFront(Defenseur.side) <= 0)
        {
            List <ArmyStats> liste = new List<ArmyStats>();
            liste = Operation.GetListArmeesOperation(Defenseur.side);
            foreach (ArmyStats Army in liste)
            {
                Army.reserve = false;
            }
        }

        // Both armies gain troop quality and one command point.
        Attaquant.GainExperienceTroupe();
        Defenseur.GainExperienceTroupe();

        Attaquant.GainExperienceGeneral(1);
        Defenseur.GainExperienceGeneral(1);


        // Charges the attacker's side one command point and refreshes the UI.
        RefreshPanel(Attaquant, Operation);


        addRapport(typeAttaque, titre, resume, Attaquant, Defenseur);
        VisualAAR.GetComponent<AARAssautDatas>().Attaquant = Attaquant;
        VisualAAR.GetComponent<AARAssautDatas>().Defenseur = Defenseur;
        // attaquantName takes this instance's short name, while the sprites take Attaquant's.
        VisualAAR.GetComponent<AARAssautDatas>().attaquantName.text = nomCourtCartouche;
        VisualAAR.GetComponent<AARAssautDatas>().defenseurName.text = Defenseur.nomCourtCartouche;
        VisualAAR.GetComponent<AARAssautDatas>().title.text = "<color=#CEE3FF>" + titre + "</color>";
        VisualAAR.GetComponent<AARAssautDatas>().ImageBtnAttaquant.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARAssautDatas>().ImageBtnDefenseur.sprite = Defenseur.illustration;
        VisualAAR.GetComponent<AARAssautDatas>().setSprites();

        VisualAAR.GetComponent<AARAssautDatas>().attaquantPertesManpower.text = (NvMPAtt - AttMPAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().attaquantPertesCanons.text = (NvCanonsAtt - AttCanonsAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().attaquantPertesPanzers.text = (NvPanzersAtt - AttPanzersAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().attaquantPertesCohesion.text = (NvCohesAtt - AttCohesionAvant).ToString();

        VisualAAR.GetComponent<AARAssautDatas>().defenseurPertesManpower.text = (NvMPDef - DefMPAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().defenseurPertesCanons.text = (NvCanonsDef - DefCanonsAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().defenseurPertesPanzers.text = (NvPanzersDef - DefPanzersAvant).ToString();
        VisualAAR.GetComponent<AARAssautDatas>().defenseurPertesCohesion.text = (NvCohesDef - DefCohesionAvant).ToString();

        VisualAAR.GetComponent<AARAssautDatas>().progression.text = (OperationProgressionEnd - OperationProgressionStart).ToString() + "%";

        return resume;
    }


    /// <summary>
    /// Builds a score from 10 plus command level, adds bonuses for cavalry, a thin enemy front,
    /// scouting and a disordered defender, and subtracts terrain and weather. It succeeds when a
    /// roll of 0..19 is at or below the score. Example: command 2, cavalry +5, mud -10: score 7, so
    /// 8 chances in 20. Success adds 2 progression and isolates the infiltrator.
    /// </summary>
    public string ResolveInfiltration(ArmyStats Attaquant, ArmyStats Defenseur, OperationStats Operation)
    {
        string titre = "";
        string resume = I18n.DisplayText("txtinfiltration");

        // Command level adds directly: a level 3 infiltrator starts at 13.
        int basePVToTakeObjectif = 10 + Attaquant.expCommandement;
        int OperationProgressionStart = Operation.progression;

        int nbreArmeesAxeAuFront = Operation.GetNbreArmeesAuFront("axe");
        int nbreArmeesRusAuFront = Operation.GetNbreArmeesAuFront("rus");


        titre = "<color=#CEE3FF>" + I18n.DisplayText("infiltration") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;


        //bonus infiltration
        if (Attaquant.type == "cav")
        {
            basePVToTakeObjectif += 5;
            
        }

        // The enemy front is thin when fewer of its armies are at the front than the front width
        // allows.
        if (Attaquant.side == "axe" && nbreArmeesRusAuFront < Operation.LargeurFront)
        {
            basePVToTakeObjectif += 5;
            resume += I18n.DisplayText("txtinfiltrationfrontlarge");
        }
        if (Attaquant.side == "rus" && nbreArmeesAxeAuFront < Operation.LargeurFront)
        {
            basePVToTakeObjectif += 5;
            resume += I18n.DisplayText("txtinfiltrationfrontlarge");
            
        }

        if (Defenseur.reconnu)
        {
            basePVToTakeObjectif += 10;
            resume += I18n.DisplayText("txtinfiltrationreconnaissance");
        }

        //Malus infiltration
        if (Operation.marais == true)
        {
            basePVToTakeObjectif -= 10;
            resume += I18n.DisplayText("txtinfiltrationmarais");
        }

        if (Operation.boue)
        {
            basePVToTakeObjectif -= 10;
            resume += I18n.DisplayText("txtinfiltrationboue");
        }

        if (Operation.fortificationsRank > 0)
        {
            basePVToTakeObjectif -= 5;
        }

        if (Operation.riviere == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 5;
        }

        if (Operation.fleuve == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 10;
            resume += I18n.DisplayText("txtinfiltrationfleuve");
        }

        // Rain helps infiltration by 5.
        if (Operation.pluie == true)
        {
            basePVToTakeObjectif += 5;
        }

        if (Operation.neige == true)
        {
            basePVToTakeObjectif -= 5;
            resume += I18n.DisplayText("txtinfiltrationneige");
        }

        if (Operation.extremcold == true)
        {
            basePVToTakeObjectif -= 5;
        }

        // Text only; the matching score changes follow below.
        if (Defenseur.isole || Defenseur.flancsExposes || Defenseur.pinned || Defenseur.cohesion <= 2)
        {
            resume += I18n.DisplayText("txtinfiltrationdesordre");
        }

        //Malus Defenseur

        if (Defenseur.isole)
        {
            basePVToTakeObjectif += 10;
        }
        if (Defenseur.flancsExposes)
        {
            basePVToTakeObjectif += 5;
        }
        if (Defenseur.pinned)
        {
            basePVToTakeObjectif += 5;
        }

        if (Defenseur.herisson)
        {
            basePVToTakeObjectif += 10;
        }

        if (Defenseur.defenseProfondeur)
        {
            basePVToTakeObjectif -= 10;
        }


        

        // **** Test Infiltration réussite

        int resultat = UnityEngine.Random.Range(0, 20);
        // Negative scores always fail and scores of 19 or more always succeed.
        if (resultat <= basePVToTakeObjectif)
        {
            resume += "<b>" + I18n.DisplayText("txtinfiltrationreussie") +"</b>";
            // Success puts the army behind enemy lines: isolated, out of any defensive posture,
            // and no longer pocketed.
            Attaquant.isole = true;
            Attaquant.herisson = false;
            Attaquant.retranchement = false;
            Attaquant.defenseProfondeur = false;
            // Progress of 2 whatever the army type.
            UpdateProgress(Operation, Attaquant, 2);


            //Remove eventual pocket
            if (Attaquant.kessel)
            {
                Attaquant.kessel = false;

            }

            resume += "\n" + checkEtapOperation(OperationProgressionStart, Operation.progression, Attaquant, Operation);
        }
        else
        {
            resume += I18n.DisplayText("txtinfiltrationratee");
        }

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }
        }

      



        // Only the infiltrator gains experience here.
        Attaquant.GainExperienceTroupe();

        Attaquant.GainExperienceGeneral(1);
        RefreshPanel(Attaquant, Operation);

        
        addRapport("infiltration", titre, resume, Attaquant, Defenseur);
        // Created after addRapport, unlike in ResolveCombat; the infiltrator's operation is still
        // set at that point.
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRinfiltration, Attaquant);

        VisualAAR.GetComponent<AARinfiltrationDatas>().Attaquant = Attaquant;
        VisualAAR.GetComponent<AARinfiltrationDatas>().Defenseur = Defenseur;
        VisualAAR.GetComponent<AARinfiltrationDatas>().attaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARinfiltrationDatas>().defenseurName.text = Defenseur.nomCourtCartouche;
        VisualAAR.GetComponent<AARinfiltrationDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("infiltration") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        VisualAAR.GetComponent<AARinfiltrationDatas>().ImageBtnAttaquant.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARinfiltrationDatas>().ImageBtnDefenseur.sprite = Defenseur.illustration;
        VisualAAR.GetComponent<AARinfiltrationDatas>().adaptDisplayToSuccess();

        return resume; 
    }

    /// <summary>
    /// Marks the target as scouted with no roll, then charges a command point and records reports.
    /// Once reconnu, the target gives attackers an extra combat round, 10 on infiltration and 2 on
    /// bombardment and air strike rolls.
    /// </summary>
    public string ResolveReco(ArmyStats Attaquant, ArmyStats Defenseur, OperationStats Operation)
    {

        string titre = "";
        string la = "";
        string resume = ""; 


        titre = "<color=#CEE3FF>" + I18n.DisplayText("reconnaissance") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;

        Defenseur.reconnu = true;

        // Infantry armies take the feminine article key, every other type the masculine one.
        if (Defenseur.type == "inf")
        {
            la = I18n.DisplayText("dela");
        }
        else
        {
            la = I18n.DisplayText("du");
        }

        resume = I18n.DisplayText("txtreco") + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("txtreco2");

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }

        }

        Attaquant.GainExperienceGeneral(1);
        RefreshPanel(Attaquant, Operation);


        addRapport("reco", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant, Defenseur);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReco, Attaquant);

        VisualAAR.GetComponent<AARRecoDatas>().scoutName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARRecoDatas>().reconnedName.text = Defenseur.nomCourtCartouche;
        VisualAAR.GetComponent<AARRecoDatas>().title.text = I18n.DisplayText("reconnaissance") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom);
        VisualAAR.GetComponent<AARRecoDatas>().ImageBtnScout.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = Defenseur.illustration;
        VisualAAR.GetComponent<AARRecoDatas>().Attaquant = Attaquant.nom;
        VisualAAR.GetComponent<AARRecoDatas>().Defenseur = Defenseur.nom;

        return resume;
    }

    /// <summary>
    /// Puts the army into hedgehog: drops straggling, stretch and exposed flanks, entrenches, and
    /// leaves defence in depth. isole and kessel are kept.
    /// </summary>
    public string ResolveHerisson(ArmyStats Attaquant, OperationStats Operation)
    {
        string titre = "";
        string resume = ""; 

        titre = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("herisson") + "</color>";

        Attaquant.Trainard = false;
        Attaquant.Etire = false;
        Attaquant.flancsExposes = false;
        Attaquant.retranchement = true;
        Attaquant.herisson = true;
        Attaquant.defenseProfondeur = false;
        resume = I18n.DisplayText("txtherisson");

        OperationPanelConfiguration.manager.Titre.text = titre;

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }


        RefreshPanel(Attaquant, Operation);

        addRapport("herisson", titre, resume, Attaquant);

        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARherissons, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("herisson") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Same cleanup as the hedgehog, with defenseProfondeur set instead of herisson.
    /// </summary>
    public string ResolveDefenseProfondeur(ArmyStats Attaquant, OperationStats Operation)
    {
        string titre = "";
        string resume = "";

        titre = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("defenseprofondeur") + "</color>";

        Attaquant.Trainard = false;
        Attaquant.Etire = false;
        Attaquant.flancsExposes = false;
        Attaquant.retranchement = true;
        Attaquant.defenseProfondeur = true;
        Attaquant.herisson = false;
        resume = I18n.DisplayText("txtdefenseprofondeur");

        OperationPanelConfiguration.manager.Titre.text = titre;

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }


        RefreshPanel(Attaquant, Operation);

        addRapport("defenseprofondeur", titre, resume, Attaquant);

        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARdefenseprofondeur, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("defenseprofondeur") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Fortifies a pocket: entrenches and clears stretch, straggling, exposed flanks and hedgehog,
    /// but leaves kessel, isole and defenseProfondeur as they are.
    /// </summary>
    public string ResolveAmenagerKessel(ArmyStats Attaquant, OperationStats Operation)
    {
        string titre = "";
        string resume = "";

        titre = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("amenagerkessel") + "</color>";

        Attaquant.Trainard = false;
        Attaquant.Etire = false;
        Attaquant.flancsExposes = false;
        Attaquant.retranchement = true;
        Attaquant.herisson = false;
        resume = I18n.DisplayText("txtamenagerkessel");

        OperationPanelConfiguration.manager.Titre.text = titre;

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }


        RefreshPanel(Attaquant, Operation);

        addRapport("amenagerKessel", titre, resume, Attaquant);

        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARamenagerkessel, Attaquant);

        // The name and Attaquant key come from this instance, the title and image from Attaquant.
        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("amenagerkessel") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Air reconnaissance has no acting army. The target is scouted, the command point goes to the
    /// side opposite Defenseur through RefreshPanel's true flag, and that side spends one remaining
    /// plane.
    /// </summary>
    public string ResolveRecoAerienne(ArmyStats Defenseur, OperationStats Operation)
    {
        string titre = "";
        string la = "";
        string resume = "";


        titre = "<color=#CEE3FF>" + I18n.DisplayText("reconnaissance") + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;

        Defenseur.reconnu = true;

        if (Defenseur.type == "inf")
        {
            la = I18n.DisplayText("dela");
        }
        else
        {
            la = I18n.DisplayText("du");
        }

        resume = I18n.DisplayText("txtreco") + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("txtreco2");

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }


        }

        RefreshPanel(Defenseur, Operation, true);


        if (Defenseur.side == "axe")
        {
            Operation.GArus.AvionsRusRestants -= 1;
        }
        else if (Defenseur.side == "rus")
        {
            Operation.GAaxe.AvionsAxeRestants -= 1;
        }

        // Attaquant is null, so the report goes only into the target's journal.
        addRapport("recoAerienne", OperationPanelConfiguration.manager.Titre.text, resume, null, Defenseur);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRecoAerienne, Defenseur);

        VisualAAR.GetComponent<AARRecoDatas>().reconnedName.text = Defenseur.nomCourtCartouche;
        VisualAAR.GetComponent<AARRecoDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reconnaissance") + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        VisualAAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = Defenseur.illustration;
        VisualAAR.GetComponent<AARRecoDatas>().Defenseur = Defenseur.nom;

        return resume;
    }

    /// <summary>
    /// A raid on the target's logistics. The attacker's panzers (manpower for Finnish armies, plus
    /// manpower for cavalry) destroy up to that many trucks, capped by the target's truck count
    /// after weather halving. Two 0..14 rolls below the attacker's command level cost the target
    /// cohesion and take its supply.
    /// </summary>
    public string ResolveCoupDeMain(ArmyStats Attaquant, ArmyStats Defenseur, OperationStats Operation)
    {
        UpdateFatigue(Attaquant, Operation);
        UpdateFatigue(Defenseur, Operation);

        // Only the defender's counts are tracked, since the raid changes nothing on the attacker
        // beyond a possible fuel gain.
        int DefPanzersAvant = Defenseur.panzers;
        int DefCanonsAvant = Defenseur.canons;
        int DefMPAvant = Defenseur.manpower;
        int DefCamionsAvant = Defenseur.camions;
        int DefCohesionAvant = Defenseur.cohesion;

        string titre = "";
        string la = "";
        string leOUla = "";
        string articleAttaquant = "";
        string resume = "";

        titre = "<color=#CEE3FF>" + I18n.DisplayText("coupdemain") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;

        if (Defenseur.type == "inf")
        {
            la = I18n.DisplayText("dela");
        }
        else
        {
            la = I18n.DisplayText("du");
        }


        if (Attaquant.type == "inf")
        {
            leOUla = I18n.DisplayText("dela");
            articleAttaquant = I18n.DisplayText("la");
        }
        else
        {
            leOUla = I18n.DisplayText("du");
            articleAttaquant = I18n.DisplayText("le");
        }

        resume = I18n.DisplayText("txtcdm1") + leOUla + " " + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("txtcdm2") + la + " " + I18n.DisplayText(Defenseur.nom);


        int attaquantForce = Attaquant.panzers;
        if (Attaquant.finlandais)
        {
            attaquantForce = Attaquant.manpower;
        }
        if (Attaquant.type == "cav")
        {
            attaquantForce += Attaquant.manpower;
        }

        int defenseurForceLogistique = Defenseur.camions;

        // Random.Range(0, 15) gives 0..14; with command level 3 each effect succeeds on 0, 1 or 2,
        // 3 chances in 15.
        int d10Mpendant = UnityEngine.Random.Range(0, 15);
        int d10Corderendant = UnityEngine.Random.Range(0, 15);

        // Mud or snow, and separately extreme cold, each halve the reachable trucks and raise both
        // rolls. In mud the cohesion roll starts at 3, so it needs command level 4 or more.
        if (Operation.boue || Operation.neige)
        {
            defenseurForceLogistique = (int)Mathf.Floor(defenseurForceLogistique * 0.5f);
            d10Mpendant += 3;
            d10Corderendant += 1;
        }

        if (Operation.extremcold)
        {
            defenseurForceLogistique = (int)Mathf.Floor(defenseurForceLogistique * 0.5f);
            d10Mpendant += 3;
            d10Corderendant += 1;
        }

        // Example: 6 panzers against 8 trucks in mud: 8 halves to 4, so 4 trucks are destroyed.
        attaquantForce = Mathf.Clamp(attaquantForce, 0, defenseurForceLogistique);

        if (attaquantForce > 0)
        {
            if (Defenseur.camions < attaquantForce)
            {
                attaquantForce = Defenseur.camions;
            }
            Defenseur.camions -= attaquantForce;
            resume += I18n.DisplayText("txtcdm3");
        }

        if (d10Mpendant < Attaquant.expCommandement)
        {
            resume += I18n.DisplayText("txtcdm4") + " " + la + " " + I18n.DisplayText(Defenseur.nom) + " " + I18n.DisplayText("txtcdm5");
            Defenseur.cohesion--;
        }

        if (d10Corderendant < Attaquant.expCommandement)
        {
            resume += I18n.DisplayText("txtcdm6") + " " + articleAttaquant + " " + I18n.DisplayText(Defenseur.nom);

            if (Defenseur.ravitaillementMunitions > 0)
            {
                Defenseur.ravitaillementMunitions -= 1;
            }

            // Stolen fuel goes to the attacker only if it has panzers or trucks, and no cap at 2
            // is applied here.
            if (Defenseur.ravitaillementEssence > 0)
            {
                Defenseur.ravitaillementEssence -= 1;
                if ((Attaquant.panzers + Attaquant.camions) > 0)
                {
                    Attaquant.ravitaillementEssence += 1;
                }
            }

        }



        //Bilan


        int DefPanzersApres = Defenseur.panzers;
        // Compared with the snapshots taken at the start to list only the counts that fell.
        int DefCanonsApres = Defenseur.canons;
        int DefMPApres = Defenseur.manpower;
        int DefCamionsApres = Defenseur.camions;
        int DefCohesionApres = Defenseur.cohesion;

        string bilan = "";
        if (DefPanzersApres - DefPanzersAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Chars") + " ==> " + (DefPanzersApres - DefPanzersAvant).ToString() + "</b>";
        }
        if (DefCanonsApres - DefCanonsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Canons") + " ==> " + (DefCanonsApres - DefCanonsAvant).ToString() + "</b>"; ;
        }
        if (DefMPApres - DefMPAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Manpower") + " ==> " + (DefMPApres - DefMPAvant).ToString() + "</b>"; ;
        }
        if (DefCamionsApres - DefCamionsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Camions") + " ==> " + (DefCamionsApres - DefCamionsAvant).ToString() + "</b>";
        }
        if (DefCohesionApres - DefCohesionAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Cohesion") + " ==> " + (DefCohesionApres - DefCohesionAvant).ToString() + "</b>";
        }


        if (bilan != "")
        {
            if (Defenseur.side == "axe")
            {
                bilan = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + bilan + "</b></color>";
            }
            else
            {
                bilan = "<color=#FF6B42><b>" + I18n.DisplayText("PertesRus") + bilan + "</b></color>";
            }


        }


        // Finnish attackers always leave the target isolated and stretched, with the Motti text
        // added.
        if (Attaquant.finlandais && !Defenseur.isole)
        {
            Defenseur.isole = true;
            Defenseur.Etire = true;
        }

        if (bilan != "")
        {
            resume += bilan;
        }

        if (Attaquant.finlandais)
        {
            Defenseur.isole = true;
            Defenseur.Etire = true;
            
            resume += I18n.DisplayText("MottisFinlandais");
        }



        RefreshPanel(Attaquant, Operation);

        Attaquant.GainExperienceGeneral(1);
        Attaquant.GainExperienceTroupe();

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }

        }

        addRapport("coupDeMain", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant, Defenseur);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARCoupDeMain, Attaquant);

        VisualAAR.GetComponent<AARcoupMain>().attaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARcoupMain>().defenseurName.text = Defenseur.nomCourtCartouche;

        VisualAAR.GetComponent<AARcoupMain>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("coupdemain") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        VisualAAR.GetComponent<AARcoupMain>().ImageBtnAttaquant.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARcoupMain>().ImageBtnDefenseur.sprite = Defenseur.illustration;
        VisualAAR.GetComponent<AARcoupMain>().txtCamions.text = (DefCamionsApres - DefCamionsAvant).ToString();
        VisualAAR.GetComponent<AARcoupMain>().txtCohesion.text = (DefCohesionApres - DefCohesionAvant).ToString();
        VisualAAR.GetComponent<AARcoupMain>().Attaquant = Attaquant;
        VisualAAR.GetComponent<AARcoupMain>().Defenseur = Defenseur;
        VisualAAR.GetComponent<AARcoupMain>().SetupSprites();

        return resume;
    }

    /// <summary>
    /// Pushes deep without a fight. Points are computed as in combat but with harsher truck
    /// shortages (-5 below 75% of the need), a Moscow penalty of 2 for rapid corps, and no marsh or
    /// depth-defence terms. Progression moves once, twice when the enemy has no reserve. The raider
    /// then stretches or straggles and burns fuel, and every friendly infantry army in the
    /// operation gets alatraine.
    /// </summary>
    public string ResolveRaidProfond(ArmyStats Attaquant, OperationStats Operation)
    {
        string titre = "";
        string resume = "";
        string leOUla = "";


        UpdateFatigue(Attaquant, Operation);


        if(Attaquant.type == "inf")
        {
            leOUla = I18n.DisplayText("dela");
        }
        else
        {
            leOUla = I18n.DisplayText("le");
        }


        titre = "<color=#CEE3FF>" + I18n.DisplayText("raidprofond") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;

        
        int OperationProgressionStart = Operation.progression;
        int basePVToTakeObjectif = 0;
        if (Attaquant.type == "panzer" || Attaquant.type == "mech")
        {
            basePVToTakeObjectif = 10;

        }
        else if (Attaquant.type == "cav" || Attaquant.type == "corpRapid")
        {
            basePVToTakeObjectif = 5;
        }
        else
        {
            basePVToTakeObjectif = 2;
        }

        if (Operation.boue == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.fortificationsRank > 0)
        {
            basePVToTakeObjectif -= Operation.fortificationsRank;
        }

        if (Operation.riviere == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.fleuve == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 4;
        }

        if (Operation.pluie == true)
        {
            basePVToTakeObjectif -= 1;
        }

        if (Operation.neige == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.extremcold == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.nom == "MoscouNord" || Operation.nom == "MoscouSud" || Operation.nom == "BatailledeMoscou")
        {
            if (Attaquant.side == "axe")
            {
                if (Attaquant.type == "panzer" || Attaquant.type == "mech")
                {
                    basePVToTakeObjectif -= 5;
                }
                if(Attaquant.type == "corpRapid")
                {
                    basePVToTakeObjectif -= 2;
                }
            }
        }





        // Same truck need as in combat: 2 per panzer, 1 per gun and manpower.
        int manpowerNeeded = Attaquant.canons + Attaquant.panzers * 2 + Attaquant.manpower;
        if (Attaquant.type == "panzer" || Attaquant.type == "mech")
        {
            if (Attaquant.ravitaillementEssence <= 0)
            {
                basePVToTakeObjectif -= 8;
            }
            else
            {
                if (Attaquant.camions < manpowerNeeded)
                {
                    if (Attaquant.camions >= manpowerNeeded * 0.75)
                    {
                        basePVToTakeObjectif -= 1;
                    }
                    else
                    {
                        basePVToTakeObjectif -= 5;
                    }
                }
            }
        }
        else if (Attaquant.type == "corpRapid")
        {
            if (Attaquant.ravitaillementEssence <= 0)
            {
                basePVToTakeObjectif -= 2;
            }
            else
            {
                if (Attaquant.camions < manpowerNeeded)
                {
                    if (Attaquant.camions >= manpowerNeeded * 0.75)
                    {
                        basePVToTakeObjectif -= 1;
                    }
                    else
                    {
                        basePVToTakeObjectif -= 5;
                    }
                }
            }
        }
        else //Infanterie
        {
            if (Attaquant.camions < manpowerNeeded || Attaquant.ravitaillementEssence <= 0)
            {
                if (Attaquant.camions >= manpowerNeeded * 0.75)
                {
                    basePVToTakeObjectif -= 1;
                }
                else
                {
                    basePVToTakeObjectif -= 5;
                }
            }
        }




        if (Operation.ProfondeurFront == 0)
        {
            basePVToTakeObjectif += 2;
        }
        else if (Operation.ProfondeurFront == 1)
        {
            basePVToTakeObjectif += 0;
        }
        else if (Operation.ProfondeurFront == 2)
        {
            basePVToTakeObjectif -= 1;
        }
        else if (Operation.ProfondeurFront >= 3)
        {
            basePVToTakeObjectif -= 2;
        }

        if (basePVToTakeObjectif < 2)
        {
            basePVToTakeObjectif = 2;
        }

        

        if (Operation.riviere == true && Operation.extremcold == true || Operation.fleuve == true && Operation.extremcold == true)
        {
            resume += I18n.DisplayText("coursEauGeles");
        }

        // Counts enemy armies in reserve; any one of them blocks the second progress step.
        int nbreArmeesDef = 0;
        if (Attaquant.side == "axe")
        {
            nbreArmeesDef = Operation.GetNbreArmeesReserve("rus");
        }
        else
        {
            nbreArmeesDef = Operation.GetNbreArmeesReserve("axe");
        }

        

        resume += I18n.DisplayText("txtraidprofond1") + " " + leOUla + " " + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("txtraidprofond2");

        // Example: 6 points and no enemy reserve give 12 progression.
        UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);
        if (nbreArmeesDef > 0)
        {
            resume += I18n.DisplayText("txtraidprofond3");
        }
        else
        {
            UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);
        }

        // Breakdown losses are applied before the stage check, and their text is added to the
        // summary.
        resume += MatosEnRuine(Attaquant, Operation);
        resume += "\n" + checkEtapOperation(OperationProgressionStart, Operation.progression, Attaquant, Operation);

        int OperationProgressionEnd = Operation.progression;
        resume += "<b>" + I18n.DisplayText("ProgressionOperation") + " " + (OperationProgressionEnd - OperationProgressionStart).ToString() + "%</b>";

        // A first raid stretches the army; a later one, if it is still stretched, makes it
        // straggle.
        if (Attaquant.Etire == false)
        {
            Attaquant.Etire = true;

        }
        else
        {
            Attaquant.Trainard = true;

        }

        Attaquant.ravitaillementEssence -= 1;
        if(Attaquant.ravitaillementEssence < 0)
        {
            Attaquant.ravitaillementEssence = 0;
        }

        // The raider itself is included when it is infantry.
        List<ArmyStats> layerArmeesAttaquant = new List<ArmyStats>();
        layerArmeesAttaquant = Operation.GetListArmeesOperation(Attaquant.side);
        foreach (ArmyStats army in layerArmeesAttaquant)
        {
            if(army.type == "inf")
            {
                army.alatraine = true;
            }
        }


        Attaquant.GainExperienceGeneral(1);

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }
      


        addRapport("raidProfond", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRaidProfond, Attaquant);

        VisualAAR.GetComponent<AARraidprofond>().attaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARraidprofond>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("raidprofond") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARraidprofond>().ImageBtnAttaquant.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARraidprofond>().progression.text = (OperationProgressionEnd - OperationProgressionStart).ToString() + "%";
        VisualAAR.GetComponent<AARraidprofond>().Attaquant = Attaquant.nom;

        return resume;
    }


    /// <summary>
    /// Moves forward unopposed with larger steps: 30, 20 or 15 points by type, minus terrain and
    /// weather, ±6 by front depth, and +100 when the enemy has no army left in a city operation,
    /// which reaches the cap at once. Example: infantry at depth 0: 15 + 6 = 21. Afterwards pockets
    /// and isolation of friendly armies in the operation are lifted.
    /// </summary>
    public string ResolveProgresser(ArmyStats Attaquant, OperationStats Operation)
    {
        string titre = "";
        string resume = "";
        string leOUla = "";


        UpdateFatigue(Attaquant, Operation);


        if (Attaquant.type == "inf")
        {
            leOUla = I18n.DisplayText("dela");
        }
        else
        {
            leOUla = I18n.DisplayText("le");
        }


        titre = "<color=#CEE3FF>" + I18n.DisplayText("progresser") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;


        int OperationProgressionStart = Operation.progression;
        int basePVToTakeObjectif = 0;
        if (Attaquant.type == "panzer" || Attaquant.type == "mech")
        {
            basePVToTakeObjectif = 30;

        }
        else if (Attaquant.type == "cav" || Attaquant.type == "corpRapid")
        {
            basePVToTakeObjectif = 20;
        }
        else
        {
            basePVToTakeObjectif = 15;
        }

        if (Operation.boue == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.fortificationsRank > 0)
        {
            basePVToTakeObjectif -= Operation.fortificationsRank;
        }

        if (Operation.riviere == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.fleuve == true && Operation.extremcold == false)
        {
            basePVToTakeObjectif -= 4;
        }

        if (Operation.pluie == true)
        {
            basePVToTakeObjectif -= 1;
        }

        if (Operation.neige == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.extremcold == true)
        {
            basePVToTakeObjectif -= 2;
        }

        if (Operation.nom == "MoscouNord" || Operation.nom == "MoscouSud" || Operation.nom == "BatailledeMoscou")
        {
            if (Attaquant.side == "axe")
            {
                if (Attaquant.type == "panzer" || Attaquant.type == "mech")
                {
                    basePVToTakeObjectif -= 20;
                }
                if (Attaquant.type == "corpRapid")
                {
                    basePVToTakeObjectif -= 10;
                }
            }
        }



        int manpowerNeeded = Attaquant.canons + Attaquant.panzers * 2 + Attaquant.manpower;
       
        // A truck stock of at least 75% of the need subtracts one point.
        if (Attaquant.camions >= manpowerNeeded * 0.75)
        {
            basePVToTakeObjectif -= 1;

        }



        if (Operation.ProfondeurFront == 0)
        {
            basePVToTakeObjectif += 6;
        }
        else if (Operation.ProfondeurFront == 1)
        {
            basePVToTakeObjectif += 0;
        }
        else if (Operation.ProfondeurFront == 2)
        {
            basePVToTakeObjectif -= 3;
        }
        else if (Operation.ProfondeurFront >= 3)
        {
            basePVToTakeObjectif -= 6;
        }

        // Counts every enemy army in the operation, not only front-line ones.
        if(Attaquant.side == "axe" && Operation.GetNbreArmeesOperation("rus") == 0 && Operation.ville)
        {
            basePVToTakeObjectif += 100;
        }

        if (Attaquant.side == "rus" && Operation.GetNbreArmeesOperation("axe") == 0 && Operation.ville)
        {
            basePVToTakeObjectif += 100;
        }

        if (basePVToTakeObjectif < 2)
        {
            basePVToTakeObjectif = 2;
        }



        if (Operation.riviere == true && Operation.extremcold == true || Operation.fleuve == true && Operation.extremcold == true)
        {
            resume += I18n.DisplayText("coursEauGeles");
        }

        int nbreArmeesDef = 0;
        if (Attaquant.side == "axe")
        {
            nbreArmeesDef = Operation.GetNbreArmeesReserve("rus");
        }
        else
        {
            nbreArmeesDef = Operation.GetNbreArmeesReserve("axe");
        }

        resume += I18n.DisplayText("txtraidprofond1") + " " + leOUla + " " + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("txtraidprofond2");

        UpdateProgress(Operation, Attaquant, basePVToTakeObjectif);

        resume += "\n" + checkEtapOperation(OperationProgressionStart, Operation.progression, Attaquant, Operation);

        int OperationProgressionEnd = Operation.progression;
        resume += "<b>" + I18n.DisplayText("ProgressionOperation") + " " + (OperationProgressionEnd - OperationProgressionStart).ToString() + "%</b>";


        
        // The mover is released from alatraine and any posture, then stretched or straggling as in
        // a raid.
        Attaquant.alatraine = false;
        Attaquant.retranchement = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;

        if (Attaquant.Etire == false)
        {
            Attaquant.Etire = true;

        }
        else
        {
            Attaquant.Trainard = true;

        }

        Attaquant.ravitaillementEssence -= 1;
        if (Attaquant.ravitaillementEssence < 0)
        {
            Attaquant.ravitaillementEssence = 0;
        }

        List<ArmyStats> layerArmeesAttaquant = new List<ArmyStats>();
        layerArmeesAttaquant = Operation.GetListArmeesOperation(Attaquant.side);
        // Every friendly army in the operation loses kessel and isole, and the other infantry get
        // alatraine.
        foreach (ArmyStats army in layerArmeesAttaquant)
        {
            if (army.type == "inf" && army.nom != Attaquant.nom)
            {
                army.alatraine = true;
            }
            if (army.kessel == true)
            {
                army.kessel = false;
            }
            if (army.isole == true)
            {
                army.isole = false;
            }
        }



        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }



        addRapport("progresser", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRaidProfond, Attaquant);

        VisualAAR.GetComponent<AARraidprofond>().attaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARraidprofond>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("progresser") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARraidprofond>().ImageBtnAttaquant.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARraidprofond>().progression.text = (OperationProgressionEnd - OperationProgressionStart).ToString() + "%";

        return resume;
    }

    /// <summary>
    /// Adds komsomol recruits: +2 cohesion capped at 6, one more manpower and manpower maximum, and
    /// -0.5 on the quality average.
    /// </summary>
    public string ResolveKomsomols(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";
       

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("komsomols") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtkomsomols");
        Attaquant.komsomols = true;
        Attaquant.cohesion += 2;
        Attaquant.manpower++;
        Attaquant.manpowerMax++;
        Attaquant.qualitemoyenne -= 0.5f;
        // AjustQualiteTroupe works on this instance, so Attaquant's tier is recomputed here only
        // when both are the same army.
        AjustQualiteTroupe();

        if (Attaquant.cohesion > 6)
        {
            Attaquant.cohesion = 6;
        }

        RefreshPanel(Attaquant, Operation);

        addRapport("komsomol", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("komsomols") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Each call adds 1 to Barbarie. A 0..9 roll: 0 to 6 (7 in 10) costs 1 cohesion and resets
    /// command; 7 or 8 costs 1 cohesion and sets command to 1 or 2 with 3 or 6 experience; 9 costs
    /// 2 cohesion and resets command. Cohesion is floored at 0.
    /// </summary>
    public string ResolveFusillerGeneral(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";
        Univers.univers.Barbarie += 1;
        

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("GeneralFusille") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtGeneralFusille");

        int d10 = UnityEngine.Random.Range(0, 10);

        if(d10 <= 6)
        {
            Attaquant.cohesion--;
            Attaquant.expCommandement = 0;
            Attaquant.experience = 0;

            resume += I18n.DisplayText("txtGeneralFusille1");
        }
        else if(d10 <= 8)
        {
            // Random.Range(1, 3) returns only 1 or 2.
            int d6 = UnityEngine.Random.Range(1, 3);
            Attaquant.cohesion--;
            Attaquant.expCommandement = d6;
            Attaquant.experience = d6 * 3;
            resume += I18n.DisplayText("txtGeneralFusille2") + d6.ToString();
        }

        else
        {
            Attaquant.cohesion -= 2;
            Attaquant.expCommandement = 0;
            Attaquant.experience = 0;
            resume += I18n.DisplayText("txtGeneralFusille3");
        }

        if(Attaquant.cohesion < 0)
        {
            Attaquant.cohesion = 0;
        }

        RefreshPanel(Attaquant, Operation);

        addRapport("fusiller", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("GeneralFusille") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// +2 cohesion capped at 6 and -2 manpower floored at 0.
    /// </summary>
    public string ResolveEpurationNationale(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";


        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("PurgesNationalistes") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtPurgesNationalistes");
        Attaquant.purgeNationalites = true;
        Attaquant.cohesion += 2;
        if (Attaquant.cohesion > 6)
        {
            Attaquant.cohesion = 6;
        }
        Attaquant.manpower -= 2;
        if (Attaquant.manpower < 0)
        {
            Attaquant.manpower = 0;
        }

        RefreshPanel(Attaquant, Operation);

        addRapport("epurationNationale", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("PurgesNationalistes") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Only sets the flag; ResolveCombat applies its effects on every later attack by this army.
    /// </summary>
    public string ResolveBataillonsArret(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";


        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("BataillonsArret") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtBataillonsArret");
        Attaquant.brigadesArret = true;

        RefreshPanel(Attaquant, Operation);

        addRapport("bataillonArret", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("BataillonsArret") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Entrenches without clearing any other flag and gives one command point.
    /// </summary>
    public string ResolveRetranchement(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";
        

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("retranchement") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtretranchementAction");
        Attaquant.retranchement = true;

        Attaquant.GainExperienceGeneral(1);

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }


        addRapport("retranchement", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRetranchement, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText("retranchement") + " - " + I18n.DisplayText(Attaquant.nom);
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Sends the army to reserve and clears postures and negative movement flags; isole and kessel
    /// are kept.
    /// </summary>
    public string ResolveReserve(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";


        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("reserve") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtreserve");
        Attaquant.reserve = true;
        Attaquant.retranchement = false;
        Attaquant.Trainard = false;
        Attaquant.flancsExposes = false;
        Attaquant.Etire = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Reserve.SetActive(true);
                btnarmy.setButton(Attaquant);
            }

        }

        addRapport("reserve", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReserve, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reserve") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = Attaquant.nom;

        return resume;
    }

    /// <summary>
    /// Moves the army to the operation named after its army group (GAaxe.nom or GArus.nom). By rail
    /// it spends one local and one group rail capacity, each floored at 0, and clears straggling
    /// and stretch. By road, panzer and rapid armies risk a traffic jam and lose a fuel level,
    /// others gain fatigue, and all are pinned, stretched and straggling. The panels are then
    /// rebuilt.
    /// </summary>
    public string ResolveReserveStrategique(ArmyStats Attaquant, OperationStats Operation, bool parRail = true)
    {
        String resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtreservestrategique");


        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, Attaquant);

        VisualAAR.GetComponent<AARaffecterFront>().AttaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARaffecterFront>().AttaquantFullName = Attaquant.nom;
        VisualAAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = this.illustration;

        

       

        if (Attaquant.side == "axe")
        {
            Attaquant.operation = Operation.GAaxe.nom;
        }
        else
        {
            Attaquant.operation = Operation.GArus.nom;
        }

        VisualAAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(Attaquant.operation);

        if (parRail)
        {
            if (Attaquant.side == "axe")
            {
                Operation.CurrentMaxRavitalLocalAxe -= 1;
                if (Operation.CurrentMaxRavitalLocalAxe < 0)
                {
                    Operation.CurrentMaxRavitalLocalAxe = 0;
                }

                Operation.GAaxe.CurrentRavitailAxe -= 1;
                if (Operation.GAaxe.CurrentRavitailAxe < 0)
                {
                    Operation.GAaxe.CurrentRavitailAxe = 0;
                }


            }
            else
            {
                Operation.CurrentMaxRavitalLocalRus -= 1;
                if (Operation.CurrentMaxRavitalLocalRus < 0)
                {
                    Operation.CurrentMaxRavitalLocalRus = 0;
                }

                Operation.GArus.CurrentRavitailRus -= 1;
                if (Operation.GArus.CurrentRavitailRus < 0)
                {
                    Operation.GArus.CurrentRavitailRus = 0;
                }

            }
            Attaquant.Trainard = false;
            Attaquant.Etire = false;
        }
        else
        {
           
            if (Attaquant.type == "panzer" || Attaquant.type == "corpRapid" )
            {
                // Here trucks count toward the jam chance along with combat units.
                int manpowerNeeded = Attaquant.panzers + Attaquant.canons + Attaquant.manpower + Attaquant.camions;
                resume +=TestTrafficJam(Attaquant, Operation, manpowerNeeded);
                Attaquant.ravitaillementEssence -= 1;
                if (Attaquant.ravitaillementEssence < 0)
                {
                    Attaquant.ravitaillementEssence = 0;
                }
                Attaquant.pinned = true;
            }
            else
            {
                Attaquant.fatigue++;
                // Road moves of other types: +1 fatigue, +2 for mud or snow, and +2 more for
                // extreme cold or heat.
                if(Operation.boue || Operation.neige)
                {
                    Attaquant.fatigue += 2;
                }
                if(Operation.extremcold || Operation.extremheat)
                {
                    Attaquant.fatigue += 2;
                }
                Attaquant.pinned = true;

            }
            Attaquant.Trainard = true;
            Attaquant.Etire = true;
        }
        Attaquant.retranchement = false;
        Attaquant.flancsExposes = false;
        Attaquant.reserve = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;

        // Panel rebuild: gather the armies under both side roots, destroy the tagged icons, then
        // recreate the icons with the same arguments used elsewhere in this file.
        ArmyStats[] layerArmeesAxe = OperationPanelConfiguration.manager.AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] layerArmeesRus = OperationPanelConfiguration.manager.RusOb.GetComponentsInChildren<ArmyStats>();
        GameObject[] layerIconesArmees = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject icon in layerIconesArmees)
        {
            Destroy(icon);
        }

        OperationPanelConfiguration.manager.SupprimerIconesArmees();
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesAxe, 10, 350);
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesRus, 10, 140);


        // The command point is charged to the Operation passed in, not to the destination.
        RefreshPanel(Attaquant, Operation);

        

        addRapport("reserveStrategique", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);


        return resume;
    }


    /// <summary>
    /// Brings a reserve army forward: clears reserve and postures, and motorized types spend a fuel
    /// level floored at 0.
    /// </summary>
    public string ResolveMonterAuFront(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("monterAuFront") + "</color>";

        resume += I18n.DisplayText("txtmonteraufront");
        Attaquant.reserve = false;
        Attaquant.herisson = false;
        Attaquant.retranchement = false;
        Attaquant.defenseProfondeur = false;

        if(Attaquant.type == "corpRapid" || Attaquant.type =="panzer" || Attaquant.type =="mech")
        {
            Attaquant.ravitaillementEssence -= 1;
            if (Attaquant.ravitaillementEssence < 0)
            {
                Attaquant.ravitaillementEssence = 0;
            }
        }

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Reserve.SetActive(false);
                btnarmy.setButton(Attaquant);
            }

        }

        addRapport("monterAuFront", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARMonterFront, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("monterAuFront");
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

       


        return resume;
    }

    /// <summary>
    /// Retreat: progression moves 5 in the enemy's favour whichever side retreats, because
    /// UpdateProgress reverses the sign for the defending side. Example: at 40, an attacking-side
    /// army leaves 35, a defending-side army 45. The army sheds stretch, isolation and postures and
    /// regains 1 cohesion if below 4.
    /// </summary>
    public string RepliDefensif(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " - " + I18n.DisplayText("repliDefensif") + "</color>" ;

        resume += I18n.DisplayText("textrepliDefensif");

        int OperationProgressionStart = Operation.progression;

        if(Attaquant.side == Operation.AttackingSide)
        {
            UpdateProgress(Operation, Attaquant, -5);
            resume += I18n.DisplayText("textrepliDefensif2") ;
        }
        else
        {
            UpdateProgress(Operation, Attaquant, -5);
            resume += I18n.DisplayText("textrepliDefensif3") ;
        }

        Attaquant.isole = false;
        Attaquant.Etire = false;
        Attaquant.flancsExposes = false;
        Attaquant.retranchement = false;
        Attaquant.herisson = false;
        Attaquant.Trainard = false;
        Attaquant.defenseProfondeur = false;

        Attaquant.GainExperienceGeneral(1);
        if(Attaquant.cohesion < 4)
        {
            Attaquant.cohesion += 1;
        }

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Reserve.SetActive(false);
                btnarmy.setButton(Attaquant);
            }
        }

        resume += "\n" + checkEtapOperation(OperationProgressionStart, Operation.progression, Attaquant, Operation);

        addRapport("repliDefensif", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreplidefensif, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " - " + I18n.DisplayText("repliDefensif") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Sets cohesion to exactly 1, which also lowers any higher value.
    /// </summary>
    public string ResolveRetablirCommunications(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " - " + I18n.DisplayText("retablircommunications") + "</color>";

        resume += I18n.DisplayText("textretablircommunications");

       

        Attaquant.cohesion = 1;
        

        Attaquant.GainExperienceGeneral(1);

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }

        addRapport("retablirCommunications", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARretablircommunications, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " - " + I18n.DisplayText("retablircommunications") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }


    /// <summary>
    /// Restores an army. Fatigue is capped at 20 then reduced by 15, and units are refilled toward
    /// their maxima from the group's reinforcement pools. By rail it costs rail capacity; by road
    /// it pays three supply costs in trucks, takes weather and partisan losses, clears the negative
    /// traits of this instance, may jam traffic and gets no panzers. Cohesion +2 capped at 6;
    /// ammunition and fuel +1 when at 1 or less.
    /// </summary>
    public string ResolveRefit(ArmyStats Attaquant, OperationStats Operation, bool parRail = true)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("restauration") + "</color>";

        resume += I18n.DisplayText("txtrestauration");

        // Total quality points before refilling, taken from this instance's counts: 10 units at
        // 2.0 give 20.
        float totalbaseforqualitemoyenne = (this.panzers + this.canons + this.manpower) * this.qualitemoyenne;

        if(Attaquant.fatigue > 20)
        {
            Attaquant.fatigue = 20;
        }
        // Example: fatigue 27 is capped to 20 and ends at 5; fatigue 12 ends at 0.
        Attaquant.fatigue -= 15; 
        if(Attaquant.fatigue < 0)
        {
            Attaquant.fatigue = 0;
        }

        if (parRail) //param par defaut true
        {
            if (Attaquant.side == "axe")
            {
                Operation.CurrentMaxRavitalLocalAxe -= 1;
                if (Operation.CurrentMaxRavitalLocalAxe < 0)
                {
                    Operation.CurrentMaxRavitalLocalAxe = 0;
                }

                Operation.GAaxe.CurrentRavitailAxe -= 1;
                if (Operation.GAaxe.CurrentRavitailAxe < 0)
                {
                    Operation.GAaxe.CurrentRavitailAxe = 0;
                }


            }
            else if (Attaquant.side == "rus")
            {
                Operation.CurrentMaxRavitalLocalRus -= 1;
                if (Operation.CurrentMaxRavitalLocalRus < 0)
                {
                    Operation.CurrentMaxRavitalLocalRus = 0;
                }

                Operation.GArus.CurrentRavitailRus -= 1;
                if (Operation.GArus.CurrentRavitailRus < 0)
                {
                    Operation.GArus.CurrentRavitailRus = 0;
                }

            }
        }
        else
        {
            int PertesSupplyProgression = 0;
            int PertesCamionsProgression = 0;

            // Three supply costs: 27 becomes 81 trucks taken from the group's remaining pool.
            int coutSupply = Attaquant.CostToSuply(Attaquant, Operation) * 3;
            if(Attaquant.side == "axe")
            {
                Operation.GAaxe.CamionsAxeRestants -= coutSupply;
            }
            else if (Attaquant.side == "rus")
            {
                Operation.GArus.CamionsRusRestants -= coutSupply;
            }

           

            // Weather losses: mud or else rain, plus extreme cold or else snow. Example: cost 40
            // in mud with 12 trucks: 4 pool trucks and ceil(1.2) = 2 army trucks.
            if (Operation.boue)
            {
                resume += I18n.DisplayText("txtravitaillementBoue");
                PertesSupplyProgression += (int)(coutSupply * 0.1f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }
            else if (Operation.pluie)
            {
                resume += I18n.DisplayText("txtravitaillementPluie");
                PertesSupplyProgression += (int)(coutSupply * 0.05f);
            }
            if (Operation.extremcold)
            {
                resume += I18n.DisplayText("txtravitaillementXtremWinter");
                PertesSupplyProgression += (int)(coutSupply * 0.2f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.2f);
            }
            else if (Operation.neige)
            {
                resume += I18n.DisplayText("txtravitaillementNeige");
                PertesSupplyProgression += (int)(coutSupply * 0.15f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
            }

            if (Attaquant.isole)
            {
                PertesSupplyProgression += (int)(coutSupply * 0.1f);
                resume += I18n.DisplayText("txtravitaillementTerritoireEnnemi");
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }

            if (Attaquant.side == "rus" && Operation.partisansBaltes)
            {
                resume += I18n.DisplayText("txtravitaillementPartisans");
                PertesSupplyProgression += (int)(coutSupply * 0.15f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
            }

            if (Attaquant.side == "axe" && Operation.partisans)
            {
                resume += I18n.DisplayText("txtravitaillementBrigands");
                PertesSupplyProgression += (int)(coutSupply * 0.15f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
            }
            else if (Attaquant.side == "axe" && Operation.brigands)
            {
                resume += I18n.DisplayText("txtravitaillementBrigands");
                PertesSupplyProgression += (int)(coutSupply * 0.05f);
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.05f);
            }

            if (Attaquant.fatigue >= 20)
            {
                PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.3f);
            }

            if (Attaquant.side == "axe" && Univers.univers.camionskaput)
            {
                resume += I18n.DisplayText("txtravitaillementCamionsRuine");
                PertesSupplyProgression += (int)Mathf.Ceil(coutSupply * 0.3f);
            }

            // The army cannot lose more trucks than it has.
            if (PertesCamionsProgression > Attaquant.camions)
            {
                PertesCamionsProgression = Attaquant.camions;
            }

            if (PertesCamionsProgression > 0)
            {
                Attaquant.camions -= PertesCamionsProgression;
                resume += "\n<b>- " + I18n.DisplayText("PerteCamionArmee") + " ==> " + PertesCamionsProgression.ToString() + "</b>";
            }
            
            // Pool losses come off both the remaining and the total pool, each floored at 0.
            if(PertesSupplyProgression > 0)
            {

                if (Attaquant.side == "axe")
                {
                    Operation.GAaxe.CamionsAxeRestants -= PertesSupplyProgression;
                    Operation.GAaxe.CamionsAxe -= PertesSupplyProgression;

                    if (Operation.GAaxe.CamionsAxeRestants < 0)
                    {
                        Operation.GAaxe.CamionsAxeRestants = 0;
                    }

                    if (Operation.GAaxe.CamionsAxe < 0)
                    {
                        Operation.GAaxe.CamionsAxe = 0;
                    }

                }
                else if (Attaquant.side == "rus")
                {
                    Operation.GArus.CamionsRusRestants -= PertesSupplyProgression;
                    Operation.GArus.CamionsRus -= PertesSupplyProgression;

                    if (Operation.GArus.CamionsRusRestants < 0)
                    {
                        Operation.GArus.CamionsRusRestants = 0;
                    }

                    if (Operation.GArus.CamionsRus < 0)
                    {
                        Operation.GArus.CamionsRus = 0;
                    }
                }

                resume += "\n<b>- " + I18n.DisplayText("PertesCamions") + " ==> " + PertesSupplyProgression.ToString() + "</b>";

            }
          
            unsetNegativeTraits();

        
            resume += TestTrafficJam(Attaquant, Operation, coutSupply);
        }


        int recuPanzers = 0;
        int recuCanons = 0;
        int recuMP = 0;
        int recuCamions = 0;

        // Each shortfall is the gap to the maximum; the pools below limit it.
        recuPanzers = Attaquant.panzersMax - Attaquant.panzers;
        recuCanons = Attaquant.canonsMax - Attaquant.canons;
        recuMP = Attaquant.manpowerMax - Attaquant.manpower;
        recuCamions = Attaquant.camionsMax - Attaquant.camions;

        // Road refits bring no panzers.
        if (!parRail)
        {
            recuPanzers = 0;
        }
      
        // Non-militia armies are capped by the pools and debit them; militia receive the full
        // shortfall with no pool debit.
        if (Attaquant.side == "axe" && !Attaquant.milice)
        {

            if(recuPanzers > Operation.GAaxe.RenfortsPanzers)
            {
                recuPanzers = Operation.GAaxe.RenfortsPanzers;
            }

            if (recuCanons > Operation.GAaxe.RenfortsCanons)
            {
                recuCanons = Operation.GAaxe.RenfortsCanons;
            }

            if (recuMP > Operation.GAaxe.RenfortsManpower)
            {
                recuMP = Operation.GAaxe.RenfortsManpower;
            }

            if (recuCamions > Operation.GAaxe.CamionsAxeRestants)
            {
                recuCamions = Operation.GAaxe.CamionsAxeRestants;
            }

            Operation.GAaxe.RenfortsPanzers -= recuPanzers;
            Operation.GAaxe.RenfortsCanons -= recuCanons;
            Operation.GAaxe.RenfortsManpower -= recuMP;
            Operation.GAaxe.CamionsAxeRestants -= recuCamions;
            Operation.GAaxe.CamionsAxe -= recuCamions;


        }
        else if (Attaquant.side == "rus" && !Attaquant.milice)
        {
            if (recuPanzers > Operation.GArus.RenfortsPanzers)
            {
                recuPanzers = Operation.GArus.RenfortsPanzers;
            }

            if (recuCanons > Operation.GArus.RenfortsCanons)
            {
                recuCanons = Operation.GArus.RenfortsCanons;
            }

            if (recuMP > Operation.GArus.RenfortsManpower)
            {
                recuMP = Operation.GArus.RenfortsManpower;
            }

            if (recuCamions > Operation.GArus.CamionsRusRestants)
            {
                recuCamions = Operation.GArus.CamionsRusRestants;
            }

            Operation.GArus.RenfortsPanzers -= recuPanzers;
            Operation.GArus.RenfortsCanons -= recuCanons;
            Operation.GArus.RenfortsManpower -= recuMP;
            Operation.GArus.CamionsRusRestants -= recuCamions;
            Operation.GArus.CamionsRus -= recuCamions;
        }

        // A rus militia receiving manpower replaces the whole text built so far.
        if(Attaquant.side == "rus" && Attaquant.milice && recuMP > 0)
        {
            resume = I18n.DisplayText("txtrestaurationDNO");
        }

        Attaquant.panzers += recuPanzers;
        Attaquant.canons += recuCanons;
        Attaquant.manpower += recuMP;
        Attaquant.camions += recuCamions;

        if (Attaquant.panzers < 0)
        {
            Attaquant.panzers = 0;
        }

        if (Attaquant.canons < 0)
        {
            Attaquant.canons = 0;
        }

        if (Attaquant.manpower < 0)
        {
            Attaquant.manpower = 0;
        }

        if (Attaquant.camions < 0)
        {
            Attaquant.camions = 0;
        }

        Attaquant.cohesion += 2;

        if (Attaquant.cohesion > 6)
        {
            Attaquant.cohesion = 6;
        }

        resume += "<b>" + I18n.DisplayText("Panzersrecus") + " " + recuPanzers.ToString();
        resume += I18n.DisplayText("Camionsrecus") + " " + recuCamions.ToString();
        resume += I18n.DisplayText("Canonsrecus") + " " + recuCanons.ToString();
        resume += I18n.DisplayText("Manpowerrecus") + " " + recuMP.ToString();
        resume += I18n.DisplayText("GainCohesion");

        // Ammunition is refilled unless a rus shortage event is active: event 1 covers turns 28
        // and 29, event 2 turns 28 to 30.
        if (Attaquant.ravitaillementMunitions <= 1)
        {
            bool NextToShipLimit = true;
            if(Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 29 && EventsManager.manager.penuriemunitions1 && Attaquant.side == "rus" )
            {
                NextToShipLimit = false;
            }else if (Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 30 && EventsManager.manager.penuriemunitions2 && Attaquant.side == "rus")
            {
                NextToShipLimit = false;
            }

            if (NextToShipLimit)
            {
                Attaquant.ravitaillementMunitions += 1;
                resume += I18n.DisplayText("GainMunitions");
            }
        }

        if (Attaquant.ravitaillementEssence <= 1 && Attaquant.type != "inf")
        {
            Attaquant.ravitaillementEssence += 1;
            resume += I18n.DisplayText("GainCarburant");
        }
        resume += "</b>";

        // New average = old total / new count: 20 points over 15 units give 1.33, so qualite falls
        // to 1.
        int newUnits = this.panzers + this.canons + this.manpower;
        this.qualitemoyenne = (totalbaseforqualitemoyenne) / newUnits;
        AjustQualiteTroupe();

        Attaquant.GainExperienceGeneral(1);

        RefreshPanel(Attaquant, Operation);

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.setButton(Attaquant);
            }

        }
        OperationPanelConfiguration.manager.RefreshOperationRailStatDisplay(Operation);


        addRapport("refit", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARrefit, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + " " + I18n.DisplayText("restauration") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Sends the army by rail to another operation. It arrives in reserve if its side already has
    /// front-line armies there, otherwise at the front. Rail capacity and the command point come
    /// from the current operation, and the panels are rebuilt.
    /// </summary>
    public string ResolveAffecterFrontRail(ArmyStats Attaquant, OperationStats Operation, string nvelleOpe)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("monterAuFront") + "</color>";

        resume += I18n.DisplayText("txtmonteraufrontRails");
        // nvelleOpe must name a GameObject carrying OperationStats.
        if (GameObject.Find(nvelleOpe).GetComponent<OperationStats>().GetNbreArmeesAuFront(Attaquant.side) > 0)
        {
            Attaquant.reserve = true;
        }
        else
        {
            Attaquant.reserve = false;
        }

        Attaquant.operation = nvelleOpe;

        if (Attaquant.side == "axe")
        {
            Operation.CurrentMaxRavitalLocalAxe -= 1;
            if (Operation.CurrentMaxRavitalLocalAxe < 0)
            {
                Operation.CurrentMaxRavitalLocalAxe = 0;
            }

            Operation.GAaxe.CurrentRavitailAxe -= 1;
            if (Operation.GAaxe.CurrentRavitailAxe < 0)
            {
                Operation.GAaxe.CurrentRavitailAxe = 0;
            }


        }
        else if (Attaquant.side == "rus")
        {
            Operation.CurrentMaxRavitalLocalRus -= 1;
            if (Operation.CurrentMaxRavitalLocalRus < 0)
            {
                Operation.CurrentMaxRavitalLocalRus = 0;
            }

            Operation.GArus.CurrentRavitailRus -= 1;
            if (Operation.GArus.CurrentRavitailRus < 0)
            {
                Operation.GArus.CurrentRavitailRus = 0;
            }

        }

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Reserve.SetActive(true);
                btnarmy.setButton(Attaquant);
            }


        }

        Attaquant.retranchement = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;

        ArmyStats[] layerArmeesAxe = OperationPanelConfiguration.manager.AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] layerArmeesRus = OperationPanelConfiguration.manager.RusOb.GetComponentsInChildren<ArmyStats>();
        GameObject[] layerIconesArmees = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject icon in layerIconesArmees)
        {
            Destroy(icon);
        }

        OperationPanelConfiguration.manager.SupprimerIconesArmees();
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesAxe, 10, 350);
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesRus, 10, 140);


        AdjustCommand(Attaquant, Operation);

        addRapport("affecterFrontRail", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARAffecterFrontRail, Attaquant);

        VisualAAR.GetComponent<AARaffecterFront>().AttaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARaffecterFront>().AttaquantFullName = Attaquant.nom;
        VisualAAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("monterAuFront") + "</color>";
        VisualAAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(Attaquant.operation);

        return resume;
    }

    /// <summary>
    /// Reassigns the army to another operation: postures and reserve cleared, infantry pinned, rail
    /// capacity and a command point taken from the current operation. A panzer or mech army leaving
    /// an operation where progression is higher than the destination's exposes the flanks of the
    /// first enemy front-line army there whose flanks were not yet exposed.
    /// </summary>
    public string ResolveChangerOperation(ArmyStats Attaquant, OperationStats Operation, string nvelleOpe)
    {
        
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(nvelleOpe) + "</color>";
        
        resume += I18n.DisplayText("txtaffecterAutreOpe");
        Attaquant.reserve = false;

        Attaquant.retranchement = false;
        Attaquant.herisson = false;
        Attaquant.defenseProfondeur = false;
        
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, Attaquant);

        VisualAAR.GetComponent<AARaffecterFront>().AttaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARaffecterFront>().AttaquantFullName = Attaquant.nom;
        VisualAAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(nvelleOpe) + "</color>";
        VisualAAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = this.illustration;


        Attaquant.operation = nvelleOpe;
        VisualAAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(nvelleOpe);

        if (Attaquant.side == "axe")
        {
            Operation.CurrentMaxRavitalLocalAxe -= 1;
            if (Operation.CurrentMaxRavitalLocalAxe < 0)
            {
                Operation.CurrentMaxRavitalLocalAxe = 0;
            }

            Operation.GAaxe.CurrentRavitailAxe -= 1;
            if (Operation.GAaxe.CurrentRavitailAxe < 0)
            {
                Operation.GAaxe.CurrentRavitailAxe = 0;
            }


        }
        else if (Attaquant.side == "rus")
        {
            Operation.CurrentMaxRavitalLocalRus -= 1;
            if (Operation.CurrentMaxRavitalLocalRus < 0)
            {
                Operation.CurrentMaxRavitalLocalRus = 0;
            }

            Operation.GArus.CurrentRavitailRus -= 1;
            if (Operation.GArus.CurrentRavitailRus < 0)
            {
                Operation.GArus.CurrentRavitailRus = 0;
            }

        }

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();
        

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Reserve.SetActive(true);
                btnarmy.setButton(Attaquant);
            }


        }


        if (Attaquant.type == "inf")
        {
            Attaquant.pinned = true;
        }

        if (Attaquant.type == "mech" || Attaquant.type == "panzer")
        {
            OperationStats newOperation = GameObject.Find(nvelleOpe).GetComponent<OperationStats>();
            bool hasFlanksExposes = false;

            // Only one enemy army is affected, guarded by hasFlanksExposes.
            if (Operation.progression > newOperation.progression)
            {
                List<ArmyStats> layerArmees = new List<ArmyStats>();
                if (Attaquant.side == "axe")
                {
                    layerArmees = newOperation.GetListArmeesAuFront("rus");
                }
                else if (Attaquant.side == "rus")
                {
                    layerArmees = newOperation.GetListArmeesAuFront("axe");
                }

                foreach (ArmyStats army in layerArmees)
                {
                    if (army.flancsExposes == false && !hasFlanksExposes)
                    {
                        army.flancsExposes = true;
                        hasFlanksExposes = true;
                        resume += I18n.DisplayText("txtdeboulersurFlancs") + " " +  I18n.DisplayText(army.nom)  + " " + I18n.DisplayText("txtgagneFlancsMenaces") ;
                    }
                }
            }
        }
        

        ArmyStats[] layerArmeesAxe = OperationPanelConfiguration.manager.AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] layerArmeesRus = OperationPanelConfiguration.manager.RusOb.GetComponentsInChildren<ArmyStats>();
        GameObject[] layerIconesArmees = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject icon in layerIconesArmees)
        {
            Destroy(icon);
        }

        // Fatigue is added before the icons are rebuilt.
        UpdateFatigue(Attaquant, Operation);
        OperationPanelConfiguration.manager.SupprimerIconesArmees();
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesAxe, 10, 350);
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesRus, 10, 140);


        AdjustCommand(Attaquant, Operation);

        addRapport("changerOperation", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        

        return resume;
    }

    /// <summary>
    /// Ships the army to the Leningrad siege when Destination is "SiegeLeningrad", otherwise to
    /// Sebastopol. The flags below are set on this instance and the operation on Attaquant; the
    /// command point is charged to OperationEventManager.manager.SiegeOdessa, and the report is
    /// filed under this.
    /// </summary>
    public string FerryUnit(ArmyStats Attaquant, string Destination)
    {
        string resume = "";

        if(Destination == "SiegeLeningrad")
        {
            OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("FerryLeningrad") + "</color>";

            resume += I18n.DisplayText("txtFerryLeningrad");
        }
        else
        {
            OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("FerrySebastopol") + "</color>";
            resume += I18n.DisplayText("txtFerrySebastopol");
        }
        
        reserve = false;
        retranchement = false;
        herisson = false;
        defenseProfondeur = false;
        isole = false;
        flancsExposes = false;
        reconnu = false;
        alatraine = false;
        Trainard = false;
        Etire = false;
        pinned = true;

        


        Attaquant.operation = Destination;
        
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, Attaquant);

        VisualAAR.GetComponent<AARaffecterFront>().AttaquantName.text = Attaquant.nomCourtCartouche;
        VisualAAR.GetComponent<AARaffecterFront>().AttaquantFullName = Attaquant.nom;
        VisualAAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = this.illustration;
        if(Destination == "SiegeLeningrad")
        {
            VisualAAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText("SiegeLeningrad") + " </color>";
            VisualAAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText("SiegeLeningrad");
        }
        else
        {
            VisualAAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText("Sebastopol") + " </color>";
            VisualAAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText("Sebastopol");
        }
      

        ArmyStats[] layerArmeesAxe = OperationPanelConfiguration.manager.AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] layerArmeesRus = OperationPanelConfiguration.manager.RusOb.GetComponentsInChildren<ArmyStats>();
        GameObject[] layerIconesArmees = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject icon in layerIconesArmees)
        {
            Destroy(icon);
        }

        OperationPanelConfiguration.manager.SupprimerIconesArmees();
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesAxe, 10, 350);
        OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesRus, 10, 140);

        AdjustCommand(Attaquant, OperationEventManager.manager.SiegeOdessa);

        addRapport("changerOperation", OperationPanelConfiguration.manager.Titre.text, resume, this);
        return resume; 
    }

    /// <summary>
    /// Cleans the rear. Finnish armies clear partisans and bandits outright. An axe army facing
    /// partisans succeeds when a 1..99 roll is at or below (manpower + panzers) × (qualite + 5),
    /// and bandits are removed without a roll; both axe cases add 1 to Barbarie. Example: 3
    /// manpower and qualite 1 give 18, so 18 chances in 99. Rus armies get only the base text.
    /// </summary>
    public string ResolveNettoyage(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";

        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + ": " + I18n.DisplayText("nettoyage") + "</color>";

        resume += I18n.DisplayText("txtnettoyage");
        if(Attaquant.finlandais)
        {
            Operation.brigands = false;
            Operation.partisans = false;
            resume = I18n.DisplayText("txtnettoyagepartisansEnFinlande");

        }
        else if (Operation.partisans == true && Attaquant.side == "axe")
        {
            int valeurNettoyage = (Attaquant.manpower + Attaquant.panzers) * (Attaquant.qualite + 5);
            int randD100 = UnityEngine.Random.Range(1, 100);
            if (randD100 <= valeurNettoyage)
            {
                Operation.partisans = false;
                resume = I18n.DisplayText("txtnettoyagepartisans");
            }
            else
            {
                resume = I18n.DisplayText("txtnettoyagepartisansfalse");
            }
            Univers.univers.Barbarie += 1;
        }
        else if (Operation.brigands == true && Attaquant.side == "axe")
        {
            Operation.brigands = false;
            resume += I18n.DisplayText("txtnettoyagebrigands");
            Univers.univers.Barbarie += 1;
        }

        AdjustCommand(Attaquant, Operation);

        addRapport("nettoyage", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARnettoyage, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(Attaquant.nom) + ": " + I18n.DisplayText("nettoyage") + "</color>";
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Two strike passes on the target, each a 0..9 roll with modifiers against a random unit
    /// including trucks; 4 or more removes the unit and adds 1 to the morale modifier. The striking
    /// side, opposite Defenseur, then loses a plane when the defender holds the air and another
    /// when it has more than 5 guns, and spends 2 remaining planes. The target is pinned unless the
    /// air is the defender's or contested.
    /// </summary>
    public string ResolveBombardementAerien(ArmyStats Defenseur, OperationStats Operation)
    {
        int DefPanzersAvant = Defenseur.panzers;
        int DefCanonsAvant = Defenseur.canons;
        int DefMPAvant = Defenseur.manpower;
        int DefCamionsAvant = Defenseur.camions;
        int DefCohesionAvant = Defenseur.cohesion;

        string titre = "";
        string resume = "";
        titre = "<color=#CEE3FF>" + I18n.DisplayText("bombardementaerien") + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;

        

        resume += I18n.DisplayText("txtbombardementaerien");

        int nbrePertesAvionDef = 0;


        List<string> targetList = new List<string>();
        string testvs = "";
        int resultat = 0;
        int cohesionMalus = 0;
        for (int i =2; i > 0; i--)
        {
            resultat = UnityEngine.Random.Range(0, 10); 
            // Rebuilt every pass, so a unit lost in the first pass no longer weighs in the second.
            targetList = Defenseur.GetHitList(Defenseur);
            testvs = Defenseur.PickTargetFromHitList(targetList);


            if (Operation.aerialSuperiority == Defenseur.side)
            {
                resultat -= 2;
            }

            if(Operation.aerialSuperiority == "contested")
            {
                resultat -= 1;
            }

            if (testvs == "panzers")
            {
                resultat += 2;
            }
            if(Defenseur.reconnu)
            {
                resultat += 2;
            }

            // Trucks are the easiest target (+4), panzers +2. Example: a roll of 3 on trucks gives
            // 7, a hit.
            if (testvs == "camions")
            {
                resultat += 4;
            }

            

            if (Defenseur.Etire)
            {
                resultat -= 2;
            }

            if (Defenseur.retranchement)
            {
                resultat -= 2;
            }

            if (Operation.boue)
            {
                resultat -= 1;
            }

            if (Operation.neige)
            {
                resultat -= 1;
            }

            if (Operation.pluie)
            {
                resultat -= 1;
            }

            if(Defenseur.canons > 5)
            {
                resultat -= 2;
            }

            if(resultat >= 4)
            {
                cohesionMalus += 1;
                if (testvs == "panzers")
                {
                    Defenseur.panzers--;
                }
                else if (testvs == "camions")
                {
                    Defenseur.camions--;
                }
                else if (testvs == "canons")
                {
                    Defenseur.canons--;
                }
                else if (testvs == "manpower")
                {
                    Defenseur.manpower--;
                }
               
                
            }
                
        }

        if(Operation.boue)
        {
            resume += I18n.DisplayText("txtbombardementaerienboue");
        }
        else if (Operation.pluie || Operation.neige)
        {
            resume += I18n.DisplayText("txtbombardementaerienpluie");
        }

        if (Operation.aerialSuperiority == Defenseur.side)
        {
            nbrePertesAvionDef += 1;
            resume += I18n.DisplayText("txtbombardementaerien2");
        }

        if(Defenseur.canons > 5)
        {
            nbrePertesAvionDef += 1;
            resume += I18n.DisplayText("txtbombardementaerien3");
        }
        
        

        // The modifier raises the roll, so each hit makes failing more likely.
        Defenseur.CheckMoral(cohesionMalus);

        if (Defenseur.panzers < 0)
        {
            Defenseur.panzers = 0;
        }

        if (Defenseur.canons < 0)
        {
            Defenseur.canons = 0;
        }

        if (Defenseur.manpower < 0)
        {
            Defenseur.manpower = 0;
        }

        if (Defenseur.camions < 0)
        {
            Defenseur.camions = 0;
        }

        //Bilan


        int DefPanzersApres = Defenseur.panzers;
        int DefCanonsApres = Defenseur.canons;
        int DefMPApres = Defenseur.manpower;
        int DefCamionsApres = Defenseur.camions;
        int DefCohesionApres = Defenseur.cohesion;

        string bilan = "";
        if (DefPanzersApres - DefPanzersAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Chars") + " ==> " + (DefPanzersApres - DefPanzersAvant).ToString() + "</b>";
        }
        if (DefCanonsApres - DefCanonsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Canons") + " ==> " + (DefCanonsApres - DefCanonsAvant).ToString() + "</b>"; ;
        }
        if (DefMPApres - DefMPAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Manpower") + " ==> " + (DefMPApres - DefMPAvant).ToString() + "</b>"; ;
        }
        if (DefCamionsApres - DefCamionsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Camions") + " ==> " + (DefCamionsApres - DefCamionsAvant).ToString() + "</b>";
        }
        if (DefCohesionApres - DefCohesionAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Cohesion") + " ==> " + (DefCohesionApres - DefCohesionAvant).ToString() + "</b>";
        }

        // Any air superiority value other than the defender's side or "contested" pins the target.
        if (Operation.aerialSuperiority != Defenseur.side && Operation.aerialSuperiority != "contested")
        {
            Defenseur.pinned = true;
            bilan += I18n.DisplayText("DefenseurCloue");
        }

        if (bilan != "")
        {
            if (Defenseur.side == "axe")
            {
                bilan = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + bilan + "</b></color>";
            }
            else
            {
                bilan = "<color=#FF6B42><b>" + I18n.DisplayText("PertesRus") + bilan + "</b></color>";
            }


        }

        if(Defenseur.side == "axe")
        {
            bilan += "\n\n<color=#FF6B42><b>" + I18n.DisplayText("PertesAvionsRus") + nbrePertesAvionDef.ToString() + "</b></color>";
            Operation.GArus.AvionsRus -= nbrePertesAvionDef;
            Operation.GArus.AvionsRusRestants -= 2;
            if(Operation.GArus.AvionsRus < 0)
            {
                Operation.GArus.AvionsRus = 0;
            }
        }
        else
        {
            bilan += "\n\n<color=#CEE3FF><b>" + I18n.DisplayText("PertesAvionsAxe") + nbrePertesAvionDef.ToString() + "</b></color>";
            Operation.GAaxe.AvionsAxe -= nbrePertesAvionDef;
            Operation.GAaxe.AvionsAxeRestants -= 2;
            if (Operation.GAaxe.AvionsAxe < 0)
            {
                Operation.GAaxe.AvionsAxe = 0;
            }
        }
            

        if (bilan != "")
        {
            resume += bilan;
        }

        // Elimination ignores trucks.
        if (Defenseur.panzers + Defenseur.canons + Defenseur.manpower <= 0)
        {
            Defenseur.operation = ""; //Removes broken Defenseur from Army list. Sends Defenseur into enclaves if broken. Treatlist army after / foreach !
            ScoreUniteEliminee(Defenseur);
        }

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }

        }

        RefreshPanel(Defenseur, Operation, true);

        addRapport("bombaerien", OperationPanelConfiguration.manager.Titre.text, resume, null, Defenseur);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardementaerien, Defenseur);

        VisualAAR.GetComponent<AARbombardementaerien>().Defenseur = Defenseur;

        VisualAAR.GetComponent<AARbombardementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombardementaerien") + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";
        VisualAAR.GetComponent<AARbombardementaerien>().pertesmanpower.text = (DefMPApres - DefMPAvant).ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().pertespanzers.text = (DefPanzersApres - DefPanzersAvant).ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().pertescanons.text = (DefCanonsApres - DefCanonsAvant).ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().pertescamions.text = (DefCamionsApres - DefCamionsAvant).ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().pertecohesion.text = (DefCohesionApres - DefCohesionAvant).ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().perteavion.text = "-" + nbrePertesAvionDef.ToString();
        VisualAAR.GetComponent<AARbombardementaerien>().NomDefenseur = Defenseur.nom;
        VisualAAR.GetComponent<AARbombardementaerien>().setSprites();

        return resume;
    }

    /// <summary>
    /// Artillery fire. A 0..99 roll below the defender's command level negates it (level 3: 3 in
    /// 100). Otherwise each gun rolls 0..9 with modifiers and hits on 8 or more, removing a unit of
    /// the drawn type and adding to the morale modifier; from turn 18 rus guns add qualite to both.
    /// The defender gains 1 to 3 fatigue and the attacker spends one ammunition level.
    /// </summary>
    public string ResolveBombarder(ArmyStats Attaquant, ArmyStats Defenseur, OperationStats Operation)
    {
        int DefPanzersAvant = Defenseur.panzers;
        int DefCanonsAvant = Defenseur.canons;
        int DefMPAvant = Defenseur.manpower;
        int DefCamionsAvant = Defenseur.camions;
        int DefCohesionAvant = Defenseur.cohesion;
        
        string titre = "";
        string resume = "";
        titre = "<color=#CEE3FF>" + I18n.DisplayText("bombarder") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        OperationPanelConfiguration.manager.Titre.text = titre;


        resume += I18n.DisplayText("txtbombardement");
        
        if (Attaquant.ravitaillementMunitions >= 2 && Attaquant.canons >= 4)
        {
            resume += I18n.DisplayText("txtbombardementRavitaill");
        }

        int canonsgrosbill = Attaquant.canons;




        List<string> targetList = new List<string>();
        // Drawn once before firing, so the list does not shrink with losses; a type already at 0
        // can be hit again, and the clamps below return such counts to 0.
        targetList = Defenseur.GetHitList(Defenseur);
        string testvs = "";

        int jetDefCdt = UnityEngine.Random.Range(0, 100);
        int cohesionMalus = 0;
        if (jetDefCdt < Defenseur.expCommandement)
        {
            resume += I18n.DisplayText("txtbombardementcleverdef");
            
        }
        else
        {

            int resultat = 0;
            for (; canonsgrosbill > 0; canonsgrosbill--)
            {
                resultat = UnityEngine.Random.Range(0, 10);
                testvs = Defenseur.PickTargetFromHitList(targetList);
                if (Attaquant.side == "rus" && Univers.univers.turnNumber >= 18)
                {
                    resultat += Attaquant.qualite;
                    cohesionMalus += Attaquant.qualite;
                }

                if (testvs == "panzers")
                {
                    resultat -= 2;
                }

                // A last remaining manpower unit is harder to hit.
                if (testvs == "manpower" && Defenseur.manpower == 1)
                {
                    resultat -= 2;
                }

                if (Defenseur.Etire)
                {
                    resultat -= 2;
                }

                if (Defenseur.reconnu)
                {
                    resultat += 2;
                }

                if (Attaquant.ravitaillementMunitions >= 2)
                {
                    resultat += 2;
                }

                if (Attaquant.expCommandement <= 0)
                {
                    resultat -= 2;
                }

                if (Attaquant.expCommandement >= 5)
                {
                    resultat += 1;
                }

                if (Defenseur.retranchement)
                {
                    resultat -= 2;
                }

                if (Operation.boue)
                {
                    resultat -= 1;
                }

                if (Operation.neige)
                {
                    resultat -= 1;
                }



                if (resultat >= 8)
                {
                    cohesionMalus += 1;
                    if (testvs == "panzers")
                    {
                        Defenseur.panzers--;
                    }
                    else if (testvs == "camions")
                    {
                        Defenseur.camions--;
                    }
                    else if (testvs == "canons")
                    {
                        Defenseur.canons--;
                    }
                    else if (testvs == "manpower")
                    {
                        Defenseur.manpower--;
                    }
                }
            }

            Defenseur.CheckMoral(cohesionMalus);
        }




        // Shelling tires the target whether or not the defence roll succeeded: +1, +1 when the
        // attacker has 5 or more guns, +1 when it is fully supplied.
        Defenseur.fatigue++;
        if (Attaquant.canons >= 5)
        {
            Defenseur.fatigue++;
        }

        if(Attaquant.ravitaillementMunitions >= 2)
        {
            Defenseur.fatigue++;
        }

        // No floor here: an attacker at 0 ammunition ends at -1, which combat still treats as
        // empty.
        Attaquant.ravitaillementMunitions -= 1;

        if (Defenseur.panzers < 0)
        {
            Defenseur.panzers = 0;
        }

        if (Defenseur.canons < 0)
        {
            Defenseur.canons = 0;
        }

        if (Defenseur.manpower < 0)
        {
            Defenseur.manpower = 0;
        }

        if (Defenseur.camions < 0)
        {
            Defenseur.camions = 0;
        }

        if (Defenseur.cohesion < 0)
        {
            Defenseur.cohesion = 0;
        }

        //Bilan
        int DefPanzersApres = Defenseur.panzers;
        // Compared with the start snapshots so only falling counts are listed.
        int DefCanonsApres = Defenseur.canons;
        int DefMPApres = Defenseur.manpower;
        int DefCamionsApres = Defenseur.camions;
        int DefCohesionApres = Defenseur.cohesion;

        string bilan = "";
        if (DefPanzersApres - DefPanzersAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Chars") + " ==> " + (DefPanzersApres - DefPanzersAvant).ToString() + "</b>";
        }
        if (DefCanonsApres - DefCanonsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Canons") + " ==> " + (DefCanonsApres - DefCanonsAvant).ToString() + "</b>"; ;
        }
        if (DefMPApres - DefMPAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Manpower") + " ==> " + (DefMPApres - DefMPAvant).ToString() + "</b>"; ;
        }
        if (DefCamionsApres - DefCamionsAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Camions") + " ==> " + (DefCamionsApres - DefCamionsAvant).ToString() + "</b>";
        }
        if (DefCohesionApres - DefCohesionAvant < 0)
        {
            bilan += "\n<b>- " + I18n.DisplayText("Cohesion") + " ==> " + (DefCohesionApres - DefCohesionAvant).ToString() + "</b>";
        }


        if (bilan != "")
        {
            if (Defenseur.side == "axe")
            {
                bilan = "<color=#CEE3FF><b>" + I18n.DisplayText("PertesAxe") + bilan + "</b></color>";
            }
            else
            {
                bilan = "<color=#FF6B42><b>" + I18n.DisplayText("PertesRus") + bilan + "</b></color>";
            }


        }


        if (bilan != "")
        {
            resume += bilan;
        }


        if (Defenseur.panzers + Defenseur.canons + Defenseur.manpower <= 0)
        {
            Defenseur.operation = ""; //Removes broken Defenseur from Army list. Sends Defenseur into enclaves if broken. Treatlist army after / foreach !
            ScoreUniteEliminee(Defenseur);
        }


        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }
            if (Defenseur == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Defenseur);
            }

        }

        RefreshPanel(Attaquant, Operation);

        addRapport("bombarder", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant, Defenseur);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardement, Attaquant);

        VisualAAR.GetComponent<AARbombardement>().Attaquant = Attaquant;
        VisualAAR.GetComponent<AARbombardement>().Defenseur = Defenseur;
        VisualAAR.GetComponent<AARbombardement>().setSprites();
        VisualAAR.GetComponent<AARbombardement>().pertesmanpower.text = (DefMPApres - DefMPAvant).ToString();
        VisualAAR.GetComponent<AARbombardement>().pertespanzers.text = (DefPanzersApres - DefPanzersAvant).ToString();
        VisualAAR.GetComponent<AARbombardement>().pertescanons.text = (DefCanonsApres - DefCanonsAvant).ToString();
        VisualAAR.GetComponent<AARbombardement>().pertescamions.text = (DefCamionsApres - DefCamionsAvant).ToString();
        VisualAAR.GetComponent<AARbombardement>().pertecohesion.text = (DefCohesionApres - DefCohesionAvant).ToString();
        VisualAAR.GetComponent<AARbombardement>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombarder") + "-" + I18n.DisplayText(Attaquant.nom) + " vs. " + I18n.DisplayText(Defenseur.nom) + "</color>";

        return resume;
    }


    /// <summary>
    /// Air drop: fuel and ammunition each rise one level to a maximum of 2, and a pocketed army
    /// with cohesion 3 or less regains 1. The side spends planes equal to the army's size. When it
    /// does not hold the air and the enemy has planes, losses are roll + enemy remaining planes +
    /// size, minus its own remaining unless the enemy holds the air, floored at 0, +1 in rain,
    /// capped at size and total planes.
    /// </summary>
    public string ResolveRavitaillementAerien(ArmyStats Attaquant, OperationStats Operation)
    {
        string resume = "";
        int pertes = 0;
        OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementAerien") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";

        resume += I18n.DisplayText("txtravitaillementAerien");
        if (Attaquant.ravitaillementEssence < 2)
        {
            Attaquant.ravitaillementEssence += 1;
        }

        if (Attaquant.ravitaillementMunitions < 2)
        {
            Attaquant.ravitaillementMunitions += 1;
        }


        
        

        if (Attaquant.kessel && Attaquant.cohesion <= 3)
        {
            Attaquant.cohesion += 1;
            resume += I18n.DisplayText("txtravitaillementAerienPocket");
        }

        if (Attaquant.side == "axe")
        {
            Operation.GAaxe.AvionsAxeRestants -= Attaquant.size;
            if(Operation.aerialSuperiority != "axe" && Operation.GArus.AvionsRus > 0)
            {
                // Example for axe: roll -2, 3 rus remaining, size 2, 1 axe remaining: -2+3+2-1 =
                // 2, capped at size 2. The axe roll runs -5..0, the rus roll -3..0.
                pertes = UnityEngine.Random.Range(-5, 1);
                pertes += Operation.GArus.AvionsRusRestants;
                pertes += Attaquant.size;
                if (Operation.aerialSuperiority != "rus")
                {
                    pertes -= Operation.GAaxe.AvionsAxeRestants;
                }
                if (pertes < 0)
                {
                    pertes = 0;
                }
                if (Operation.pluie)
                {
                    pertes += 1;
                }

                if (pertes > Attaquant.size)
                {
                    pertes = Attaquant.size;
                }

                if (pertes > Operation.GAaxe.AvionsAxe)
                {
                    pertes = Operation.GAaxe.AvionsAxe;
                }
                Operation.GAaxe.AvionsAxe -= pertes;
                resume += I18n.DisplayText("txtravitaillementAerienAvionsAbattus") + pertes.ToString();

            }
            
            // Snow or rain costs drops by armies larger than a division one more plane.
            if(( Operation.neige || Operation.pluie) && Attaquant.size > 1)
            {
                Operation.GAaxe.AvionsAxe -= 1;
                resume += I18n.DisplayText("txtravitaillementAerienTempsPourri");
            }
        }
        else
        {
            Operation.GArus.AvionsRusRestants -= Attaquant.size;
            if (Operation.aerialSuperiority != "rus" && Operation.GAaxe.AvionsAxe > 0)
            {
                pertes = UnityEngine.Random.Range(-3, 1);
                pertes += Operation.GAaxe.AvionsAxeRestants;
                pertes += Attaquant.size;
                if (Operation.aerialSuperiority != "axe")
                {
                    pertes -= Operation.GArus.AvionsRusRestants;
                }
                if (pertes < 0)
                {
                    pertes = 0;
                }
                if (Operation.pluie)
                {
                    pertes += 1;
                }

                if (pertes > Attaquant.size)
                {
                    pertes = Attaquant.size;
                }

                if (pertes > Operation.GArus.AvionsRus)
                {
                    pertes = Operation.GArus.AvionsRus;
                }

                Operation.GArus.AvionsRus -= pertes;
                resume += I18n.DisplayText("txtravitaillementAerienAvionsAbattus") + pertes.ToString();

            }
            if(Operation.neige || Operation.pluie)
            {
                if(Attaquant.size > 1)
                {
                    Operation.GArus.AvionsRus -= 1;
                    resume += I18n.DisplayText("txtravitaillementAerienTempsPourri");
                }
            }
        }


        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }


        }

        RefreshPanel(Attaquant, Operation);

        addRapport("ravitaillementAerien", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARairsupply, Attaquant);

        VisualAAR.GetComponent<AARravitaillementaerien>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARravitaillementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementAerien") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
        VisualAAR.GetComponent<AARravitaillementaerien>().ImageBtn.sprite = Attaquant.illustration;
        VisualAAR.GetComponent<AARravitaillementaerien>().Attaquant = Attaquant;
        VisualAAR.GetComponent<AARravitaillementaerien>().pertesavions.text = "-" + pertes.ToString();
        VisualAAR.GetComponent<AARravitaillementaerien>().SetUp();

        return resume;
    }

    /// <summary>
    /// Raises fuel or ammunition by one level with no cap at 2, chosen by typeRavitail
    /// ("RavitaillementEssence" or "RavitaillementMunitions"). It then pays one supply cost from
    /// the truck pool, takes the same weather, isolation, partisan and fatigue losses as a road
    /// refit, and ends with a traffic jam test.
    /// </summary>
    public string ResolveRavitaillementEssence(ArmyStats Attaquant, OperationStats Operation, string typeRavitail)
    {
        string resume = "";

        if (typeRavitail == "RavitaillementEssence")
        {
            OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementEscence") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
            resume += I18n.DisplayText("txtravitaillementEscence");
            Attaquant.ravitaillementEssence += 1;
        }

        if (typeRavitail == "RavitaillementMunitions")
        {
            OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementMunitions") + " - " + I18n.DisplayText(Attaquant.nom) + "</color>";
            resume += I18n.DisplayText("txtravitaillementMunitions");
            Attaquant.ravitaillementMunitions += 1;
        }

        int PertesSupplyProgression = 0;
        int PertesCamionsProgression = 0; 

        // One supply cost here, against three in a road refit.
        int coutSupply = Attaquant.CostToSuply(Attaquant, Operation);
        if (Attaquant.side == "axe")
        {
            Operation.GAaxe.CamionsAxeRestants -= coutSupply;
        }
        else if (Attaquant.side == "rus")
        {
            Operation.GArus.CamionsRusRestants -= coutSupply;
        }



        if (Operation.boue)
        {
            resume += I18n.DisplayText("txtravitaillementBoue");
            PertesSupplyProgression += (int)(coutSupply * 0.1f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
        }
        else if (Operation.pluie)
        {
            resume += I18n.DisplayText("txtravitaillementPluie");
            PertesSupplyProgression += (int)(coutSupply * 0.05f);
        }
        if (Operation.extremcold)
        {
            resume += I18n.DisplayText("txtravitaillementXtremWinter");
            PertesSupplyProgression += (int)(coutSupply * 0.2f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.2f);
        }
        else if (Operation.neige)
        {
            resume += I18n.DisplayText("txtravitaillementNeige");
            PertesSupplyProgression += (int)(coutSupply * 0.15f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
        }

        if (Attaquant.isole)
        {
            PertesSupplyProgression += (int)(coutSupply * 0.1f);
            resume += I18n.DisplayText("txtravitaillementTerritoireEnnemi");
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
        }

        if (Attaquant.side == "rus" && Operation.partisansBaltes)
        {
            resume += I18n.DisplayText("txtravitaillementPartisans");
            PertesSupplyProgression += (int)(coutSupply * 0.15f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
        }

        if (Attaquant.side == "axe" && Operation.partisans)
        {
            resume += I18n.DisplayText("txtravitaillementBrigands");
            PertesSupplyProgression += (int)(coutSupply * 0.15f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.15f);
        }
        else if (Attaquant.side == "axe" && Operation.brigands)
        {
            resume += I18n.DisplayText("txtravitaillementBrigands");
            PertesSupplyProgression += (int)(coutSupply * 0.05f);
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.05f);
        }

        if (Attaquant.fatigue >= 20)
        {
            PertesCamionsProgression += (int)Mathf.Ceil(Attaquant.camions * 0.3f);
        }

        if (Attaquant.side == "axe" && Univers.univers.camionskaput)
        {
            resume += I18n.DisplayText("txtravitaillementCamionsRuine");
            PertesSupplyProgression += (int)Mathf.Ceil(coutSupply * 0.3f);
        }

        if (PertesCamionsProgression > Attaquant.camions)
        {
            PertesCamionsProgression = Attaquant.camions;
        }

        if (PertesCamionsProgression > 0)
        {
            Attaquant.camions -= PertesCamionsProgression;
            resume += "\n<b>- " + I18n.DisplayText("PerteCamionArmee") + " ==> " + PertesCamionsProgression.ToString() + "</b>";
        }

        if (PertesSupplyProgression > 0)
        {

            if (Attaquant.side == "axe")
            {
                Operation.GAaxe.CamionsAxeRestants -= PertesSupplyProgression;
                Operation.GAaxe.CamionsAxe -= PertesSupplyProgression;

                if (Operation.GAaxe.CamionsAxeRestants < 0)
                {
                    Operation.GAaxe.CamionsAxeRestants = 0;
                }

                if (Operation.GAaxe.CamionsAxe < 0)
                {
                    Operation.GAaxe.CamionsAxe = 0;
                }

            }
            else if (Attaquant.side == "rus")
            {
                Operation.GArus.CamionsRusRestants -= PertesSupplyProgression;
                Operation.GArus.CamionsRus -= PertesSupplyProgression;

                if (Operation.GArus.CamionsRusRestants < 0)
                {
                    Operation.GArus.CamionsRusRestants = 0;
                }

                if (Operation.GArus.CamionsRus < 0)
                {
                    Operation.GArus.CamionsRus = 0;
                }
            }

            resume += "\n<b>- " + I18n.DisplayText("PertesCamions") + " ==> " + PertesSupplyProgression.ToString() + "</b>";

        }

        // The first time an axe player's Nord, Centre or Sud group is at 20 trucks or fewer, the
        // panjewagen event is queued and the group stored.
        if (EventsManager.manager.panjewagen == false && Univers.univers.campJoueur == "axe")
        {
            if (Operation.GAaxe.CamionsAxe <= 20)
            {
                if (Operation.GAaxe.nom == "GANord" || Operation.GAaxe.nom == "GACentre" || Operation.GAaxe.nom == "GASud")
                {
                    EventsManager.manager.ListEventsAxe.Add("PANJEWAGEN");
                    EventsManager.manager.panjewagen = true;
                    EventsManager.manager.PanjewagenGA = Operation.GAaxe;
                }
            }
        }
    

        

        BtnArmy[] layerArmeesBouttons = GameObject.Find("PanelOperation").GetComponentsInChildren<BtnArmy>();

        foreach (BtnArmy btnarmy in layerArmeesBouttons)
        {
            if (Attaquant == btnarmy.statsArmee)
            {
                btnarmy.Flash.SetActive(true);
                btnarmy.setButton(Attaquant);
            }


        }

        resume += TestTrafficJam(Attaquant, Operation, coutSupply);
        RefreshPanel(Attaquant, Operation);

        addRapport("ravitaillement", OperationPanelConfiguration.manager.Titre.text, resume, Attaquant);
        GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARrefit, Attaquant);

        VisualAAR.GetComponent<AARRetranchementDatas>().armyName.text = this.nomCourtCartouche;
        VisualAAR.GetComponent<AARRetranchementDatas>().title.text = OperationPanelConfiguration.manager.Titre.text;
        VisualAAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = this.illustration;
        VisualAAR.GetComponent<AARRetranchementDatas>().Attaquant = this.nom;

        return resume;
    }

    /// <summary>
    /// Asks OperationEventManager for the stage at the start and end progression; only a change of
    /// stage calls MajEtaps and returns its text, otherwise the result is the empty string.
    /// </summary>
    public string checkEtapOperation(int progressionDepart, int progressionArrivee, ArmyStats army, OperationStats operation)
    {
        string chainetoadd = "";
        int etapDepart = 0;
        int etapArrivee = 0;

        etapDepart = OperationEventManager.manager.CheckEtapOperation(progressionDepart, army.side, operation);
        etapArrivee = OperationEventManager.manager.CheckEtapOperation(progressionArrivee, army.side, operation);

        if (etapDepart != etapArrivee)
        {
            chainetoadd += OperationEventManager.manager.MajEtaps(etapArrivee, army, operation);
        }

        return chainetoadd;
    }

    /// <summary>
    /// Adds a random gain spread over the army's size: Random.Range(0.1, longevite) / units. Armies
    /// at qualite 0 draw up to 1.5, others exactly 0.1. Example: 10 units at qualite 0 gain 0.01 to
    /// 0.15; at qualite 1, exactly 0.01.
    /// </summary>
    public void GainExperienceTroupe()
    {
        //basé sur experience champ de bataille
        float longevite = 1.5f;
        if (this.qualite >= 1)
        {
            longevite = 0.1f;
        };
        int TailleArmee = this.panzers + this.canons + this.manpower;
        float gain = (UnityEngine.Random.Range(0.1f, longevite)) / TailleArmee;
        this.qualitemoyenne += gain;

        AjustQualiteTroupe();
    }

    /// <summary>
    /// Below 1.0 is tier 0, from 1.0 up to 2.0 is tier 1, and 2.0 or more is tier 2.
    /// </summary>
    public void AjustQualiteTroupe()
    {
        if (this.qualitemoyenne < 1f)
        {
            this.qualite = 0;
        }
        else if (this.qualitemoyenne >= 1f && this.qualitemoyenne < 2f)
        {
            this.qualite = 1;
        }
        else
        {
            this.qualite = 2;
        }
    }

    /// <summary>
    /// Adds experience, then raises command by at most one level per call: level 0 at 5, 1 at 10, 2
    /// at 20, 3 at 40, 4 at 80. Example: level 0 with 4 points plus 1 reaches 5 and becomes level
    /// 1.
    /// </summary>
    public void GainExperienceGeneral(int gainxp = 1) //by default 1 experience on actions
    {
        //basé sur experience Points acquis des actions 
        this.experience += gainxp;
        if (this.expCommandement == 0 && this.experience >= 5)
        {
            this.expCommandement = 1;
        }
        else if (this.expCommandement == 1 && this.experience >= 10)
        {
            this.expCommandement = 2;
        }
        else if (this.expCommandement == 2 && this.experience >= 20)
        {
            this.expCommandement = 3;
        }
        else if (this.expCommandement == 3 && this.experience >= 40)
        {
            this.expCommandement = 4;
        }
        else if (this.expCommandement == 4 && this.experience >= 80)
        {
            this.expCommandement = 5;
        }
    }

    /// <summary>
    /// Breaks the army into its child armies. Up to 10 passes, counted by ah, move one manpower,
    /// gun, truck and panzer to each child with room, stopping early when every child is full.
    /// Children take this army's state, leftover axe units return to the group pools, and this
    /// army's operation is cleared before the panels are rebuilt. Returns the names of children
    /// that got combat units; does nothing when splitable is false.
    /// </summary>
    public string SplitUnit(bool allinkessel = true)
    {
        string chainetoadd = "";
        if (this.splitable == true)
        {
            OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" +  I18n.DisplayText("splitUnite") + " - " + I18n.DisplayText(this.nom) + "</color>";

            chainetoadd += I18n.DisplayText("txtsplitUnite");

            GameObject VisualAAR = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARsplit, this);

            VisualAAR.GetComponent<AARsplit>().SetupSprites(this.illustration);
            VisualAAR.GetComponent<AARsplit>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("splitUnite") + " - " + I18n.DisplayText(this.nom) + "</color>";
            VisualAAR.GetComponent<AARsplit>().nomarmy.text = I18n.DisplayText(this.nom);
            VisualAAR.GetComponent<AARsplit>().Attaquant = this.nom;

            int ah = 10;
            bool hasSplit = false;
            int capaciteFull;
            int nbreArmees = ListeArmeesSplitees.Count();

            // Example: 25 manpower and two children with room for 8 each: after 8 passes each
            // holds 8, and the loop runs on until every child is full in all four types or the 10
            // passes end, leaving 9 behind.
            while (this.manpower + this.canons + this.camions + this.panzers > 0 && ah > 0)
            {
                capaciteFull = 0;
                ah--;
                foreach (ArmyStats armee in ListeArmeesSplitees)
                {
                    if (this.manpower > 0 && armee.manpower < armee.manpowerMax)
                    {
                        this.manpower--;
                        armee.manpower++;
                    }

                    if (this.canons > 0 && armee.canons < armee.canonsMax)
                    {
                        this.canons--;
                        armee.canons++;
                    }

                    if (this.camions > 0 && armee.camions < armee.camionsMax)
                    {
                        this.camions--;
                        armee.camions++;
                    }

                    if (this.panzers > 0 && armee.panzers < armee.panzersMax)
                    {
                        this.panzers--;
                        armee.panzers++;
                    }

                    // A child counts as full only when its combined counts equal its combined
                    // maxima.
                    if (armee.manpower + armee.canons + armee.camions + armee.panzers == armee.manpowerMax + armee.canonsMax + armee.camionsMax + armee.panzersMax)
                    {
                        capaciteFull += 1;
                    }
                }
                if (capaciteFull == nbreArmees)
                {
                    ah = 0;//exit while loop
                }

            }

            foreach (ArmyStats armee in ListeArmeesSplitees)
            {
                // Children that received no panzers, guns or manpower stay out of the operation
                // and are scored as eliminated.
                if (armee.manpower + armee.canons + armee.panzers > 0)
                {
                    armee.operation = this.operation;
                    chainetoadd += "* " + I18n.DisplayText(armee.nom) + "\n";
                }
                else
                {
                    ScoreUniteEliminee(armee);
                }
                armee.cohesion = this.cohesion;
                armee.experience = this.experience;
                armee.expCommandement = this.expCommandement;
                armee.qualitemoyenne = this.qualitemoyenne;
                armee.qualite = this.qualite;
                armee.ravitaillementMunitions = this.ravitaillementMunitions;
                armee.ravitaillementEssence = this.ravitaillementEssence;
                //status
                armee.alatraine = this.alatraine;
                armee.pinned = this.pinned;
                armee.reserve = this.reserve;
                armee.Trainard = this.Trainard;
                armee.Etire = this.Etire;
                armee.isole = this.isole;
                //traits negatifs
                armee.fatigue = this.fatigue;
                // The first child inherits the pocket; the others do only when allinkessel is
                // true.
                if (!hasSplit && this.kessel) //Une seule section de l'armée splittée peut rester dans le kessel
                {
                    hasSplit = true;
                    armee.kessel = this.kessel;
                }
                else if (allinkessel && this.kessel)
                {
                    armee.kessel = this.kessel;
                }
                armee.flancsExposes = this.flancsExposes;
                armee.herisson = this.herisson;
                armee.defenseProfondeur = this.defenseProfondeur;
                armee.retranchement = this.retranchement;

                // Assigns the same List references, so the children and this army share one
                // journal.
                armee.ListeTitresActions = this.ListeTitresActions;
                armee.ListeTexteActions = this.ListeTexteActions;
                armee.ListeImagesActions = this.ListeImagesActions;


            }

            // Leftover axe units go back into the reinforcement and truck pools of this army's
            // operation group; rus leftovers are not returned to a pool.
            if(this.side == "axe" && GameObject.Find(this.operation).GetComponent<OperationStats>() != null)
            {
                if(this.manpower > 0)
                {
                    GameObject.Find(this.operation).GetComponent<OperationStats>().GAaxe.RenfortsManpower += this.manpower;
                }

                if (this.canons > 0)
                {
                    GameObject.Find(this.operation).GetComponent<OperationStats>().GAaxe.RenfortsCanons += this.canons;
                }

                if (this.camions > 0)
                {
                    GameObject.Find(this.operation).GetComponent<OperationStats>().GAaxe.CamionsAxe += this.camions;
                }

                if (this.panzers > 0)
                {
                    GameObject.Find(this.operation).GetComponent<OperationStats>().GAaxe.RenfortsPanzers += this.panzers;
                }
                
            }

            // Clearing the name takes the emptied army off the panel.
            this.operation = ""; //Eliminate Obsolete army (splitted ones)

            
            ArmyStats[] layerArmeesAxe = OperationPanelConfiguration.manager.AxeOb.GetComponentsInChildren<ArmyStats>();
            ArmyStats[] layerArmeesRus = OperationPanelConfiguration.manager.RusOb.GetComponentsInChildren<ArmyStats>();
            GameObject[] layerIconesArmees = GameObject.FindGameObjectsWithTag("IconesToClean");
            foreach (GameObject icon in layerIconesArmees)
            {
                Destroy(icon);
            }

            OperationPanelConfiguration.manager.SupprimerIconesArmees();
            OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesAxe, 10, 350);
            OperationPanelConfiguration.manager.InstantiateArmies(layerArmeesRus, 10, 140);
        }

        return chainetoadd;
    }

    /// <summary>
    /// Breakdown happens only with fatigue 20+ or extreme cold. Each condition adds a share of the
    /// trucks, rounded up, to both truck and panzer losses: fatigue 30%, and cold, no fuel,
    /// straggling, isolation and stretch 10% each. Losses are capped by current counts. Example: 10
    /// trucks, fatigue 20 and isolated: 3 + 1 = 4 trucks and up to 4 panzers. Returns the loss
    /// text.
    /// </summary>
    public string MatosEnRuine(ArmyStats Attaquant, OperationStats operation)
    {
        string resume = "";

        int pertecam = 0;
        int pertepz = 0;

        if (Attaquant.fatigue >= 20 || operation.extremcold)
        {
            if (Attaquant.fatigue >= 20)
            {
                
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.3f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.3f);
            }

            if (operation.extremcold)
            {
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.1f);

                // The first extreme-cold breakdown for an axe player outside the Finnish group
                // queues the frozen carcasses event.
                if (EventsManager.manager.Evts_carcassesgelees == false && Univers.univers.campJoueur == "axe" && operation.GAaxe != OperationEventManager.manager.GA_FINLANDE)
                {
                    EventsManager.manager.Evts_carcassesgelees = true;
                    EventsManager.manager.ListEventsAxe.Add("CARCASSESGELEES");
                }
            }

            if(Attaquant.ravitaillementEssence == 0)
            {
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }

            if (Attaquant.Trainard == true)
            {
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }

            if (Attaquant.isole == true)
            {
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }

            if (Attaquant.Etire == true)
            {
                pertecam += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
                pertepz += (int)Mathf.Ceil(Attaquant.camions * 0.1f);
            }

        }

        if(pertecam > 0 || pertepz > 0)
        {
            resume += I18n.DisplayText("txtravitaillementCamionsRuine");

            if(pertecam > Attaquant.camions)
            {
                pertecam = Attaquant.camions;
            }

            if (pertepz > Attaquant.panzers)
            {
                pertepz = Attaquant.panzers;
            }

            Attaquant.camions -= pertecam;
            Attaquant.panzers -= pertepz;

            resume += "\n<b>" + I18n.DisplayText("PerteCamionArmee") + ": " + pertecam.ToString() + "</b>";
            resume += "\n<b>" + I18n.DisplayText("PertePanzerArmee") +": " + pertepz.ToString() + "</b>";
        }

        // Clearing operation removes an army with no combat units left.
        if (Attaquant.canons + Attaquant.panzers + Attaquant.manpower <= 0)
        {
            Attaquant.operation = ""; //remove army from Panel 
        }

        return resume;
    }


    /// <summary>
    /// Jam chance is 50 on a front of width 1, 10 on width 2 and 0 otherwise, plus the truck cost;
    /// a 1..99 roll below it sets the side's jam flag, which adds 30 to later supply costs.
    /// Example: width 2 and cost 25 give 35, so 34 chances in 99; a total of 100 or more always
    /// jams.
    /// </summary>
    public string TestTrafficJam(ArmyStats Attaquant, OperationStats Operation, int coutcamions)
    {

        string resume = "";
        int d100 = UnityEngine.Random.Range(1, 100);
        int trafficJamChange = 0; 

        switch (Operation.LargeurFront)
        {
            case 1:
                trafficJamChange = 50;
                break;

            case 2:
                trafficJamChange = 10;
                break;

            default:
                trafficJamChange = 0;
                break;
        }
        trafficJamChange += coutcamions;

        if (d100 < trafficJamChange)
        {

            if (Attaquant.side == "axe")
            {
                Operation.EmbouteillageAxe = true;
            }
            else
            {
                Operation.EmbouteillageRus = true;
            }

            resume += I18n.DisplayText("Embouteillages");
        }

        return resume;

    }

    /// <summary>
    /// Appends rapport, titre and this instance's GrandeImage to the journals of each non-null
    /// army, keeping the three lists aligned. In PBEM or hot-seat games it also stores the entry in
    /// the player camp's list on the attacker's operation, or on the defender's when there is no
    /// attacker; an empty operation name adds nothing there.
    /// </summary>
    public void addRapport(string action, string titre, string rapport, ArmyStats Attaquant, ArmyStats Defenseur = null)
    {
        Sprite image = this.GrandeImage;

        if (Attaquant != null)
        {
            Attaquant.ListeTexteActions.Add(rapport);
            Attaquant.ListeTitresActions.Add(titre);
            Attaquant.ListeImagesActions.Add(image);
        }

        if (Defenseur != null)
        {
            Defenseur.ListeTexteActions.Add(rapport);
            Defenseur.ListeTitresActions.Add(titre);
            Defenseur.ListeImagesActions.Add(image);
        }

        if (Univers.univers.isPBEM || Univers.univers.HotSeat)
        {
            if (Univers.univers.campJoueur == "axe")
            {
                if (Attaquant != null || Defenseur != null)
                {
                    if (Attaquant != null)
                    {
                        if (Attaquant.operation != "")
                        {
                            GameObject operationStats = GameObject.Find(Attaquant.operation);
                            operationStats.GetComponent<OperationStats>().ListeTextePBEMAxe.Add(rapport);
                            operationStats.GetComponent<OperationStats>().ListeTitresPBEMAxe.Add(titre);
                            operationStats.GetComponent<OperationStats>().ListeImagesPBEMAxe.Add(Attaquant.GrandeImage);
                        }
                    }
                    else if (Defenseur.operation != "")
                    {
                        GameObject operationStats = GameObject.Find(Defenseur.operation);
                        operationStats.GetComponent<OperationStats>().ListeTextePBEMAxe.Add(rapport);
                        operationStats.GetComponent<OperationStats>().ListeTitresPBEMAxe.Add(titre);
                        operationStats.GetComponent<OperationStats>().ListeImagesPBEMAxe.Add(Defenseur.GrandeImage);
                    }
                }
            }
        }

        if (Univers.univers.isPBEM || Univers.univers.HotSeat)
        {
            if (Univers.univers.campJoueur == "rus")
            {
                if (Attaquant != null || Defenseur != null)
                {
                    if (Attaquant != null)
                    {
                        if (Attaquant.operation != "")
                        {
                            GameObject operationStats = GameObject.Find(Attaquant.operation);
                            operationStats.GetComponent<OperationStats>().ListeTextePBEMRus.Add(rapport);
                            operationStats.GetComponent<OperationStats>().ListeTitresPBEMRus.Add(titre);
                            operationStats.GetComponent<OperationStats>().ListeImagesPBEMRus.Add(Attaquant.GrandeImage);
                        }
                    }
                    else if (Defenseur.operation != "")
                    {
                        GameObject operationStats = GameObject.Find(Defenseur.operation);
                        operationStats.GetComponent<OperationStats>().ListeTextePBEMRus.Add(rapport);
                        operationStats.GetComponent<OperationStats>().ListeTitresPBEMRus.Add(titre);
                        operationStats.GetComponent<OperationStats>().ListeImagesPBEMRus.Add(Defenseur.GrandeImage);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Clears old icons and creates one report button per journal entry, reading titles, images and
    /// texts at the same index, so the three lists must stay the same length. Buttons step down 55
    /// units on screens 1620 pixels wide or less, 40 otherwise.
    /// </summary>
    public void ResolveJournal()
    {
        OperationPanelConfiguration.manager.SupprimerIconesToClean();
        int titleCount = 0;
        int anchorPositionnement = -55;
        foreach (string titre in ListeTitresActions)
        {
            GameObject btn = Instantiate(OperationPanelConfiguration.manager.BtnAAR, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            btn.transform.SetParent(OperationPanelConfiguration.manager.Panel.transform);
            
            btn.GetComponent<RectTransform>().localPosition = new Vector3(250f, anchorPositionnement, 0f);

            btn.GetComponent<ShowAAR>().BtnLabel.text = ListeTitresActions[titleCount];
            btn.GetComponent<ShowAAR>().AARImage = ListeImagesActions[titleCount];
            btn.GetComponent<ShowAAR>().AARTitre = ListeTitresActions[titleCount];
            btn.GetComponent<ShowAAR>().AARTexte = ListeTexteActions[titleCount];
            btn.GetComponent<ShowAAR>().SupportImage = OperationPanelConfiguration.manager.illustration;
            btn.GetComponent<ShowAAR>().Titre = OperationPanelConfiguration.manager.Titre;
            btn.GetComponent<ShowAAR>().Description = OperationPanelConfiguration.manager.ResultatActions;

            if(Screen.width <= 1620)
            {
                anchorPositionnement -= 55;
            }
            else
            {
                anchorPositionnement -= 40;
            }
            
           
            titleCount++;
        }
    }

    /// <summary>
    /// Instantiates the report prefab off screen at x = -1000 and parents it under its side's
    /// report root. It is filed in one of the operation's two lists: with loadPBEM, the list of the
    /// player's opponent; otherwise, for an axe or rus player, the player's own list when no AI is
    /// playing and the other list when it is. It is always added to this instance's
    /// ListeRapportsVisuels.
    /// </summary>
    public GameObject GeneratedVisualAAR(GameObject BtnGO, ArmyStats army, bool loadPBEM = false)
    {
        GameObject VisualAAR = Instantiate(BtnGO, new Vector3(-1000, 0, 0), Quaternion.identity) as GameObject;

        if(army.side == "axe")
        {
            VisualAAR.transform.SetParent(OperationPanelConfiguration.manager.AARAxeArmies.transform);
        }
        else
        {
            VisualAAR.transform.SetParent(OperationPanelConfiguration.manager.AARRusArmies.transform);
        }

        if(GameObject.Find(army.operation) != null)
        {
            GameObject oper = GameObject.Find(army.operation);
            if (Univers.univers.campJoueur == "axe" && loadPBEM != false)
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsRus.Add(VisualAAR);
            }
            else if (Univers.univers.campJoueur == "rus" && loadPBEM != false)
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsAxe.Add(VisualAAR);
            }
            else if (Univers.univers.campJoueur == "axe" && !Univers.univers.IAPlaying)
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsAxe.Add(VisualAAR);
            }
            else if (Univers.univers.campJoueur == "axe" && Univers.univers.IAPlaying)
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsRus.Add(VisualAAR);
            }
            else if (Univers.univers.campJoueur == "rus" && !Univers.univers.IAPlaying)
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsRus.Add(VisualAAR);
            }
            else
            {
                oper.GetComponent<OperationStats>().ListeRapportsVisuelsAxe.Add(VisualAAR);
            }
        }
        else
        {
            Debug.Log("ARMY OPERATION == NULL   =====>" + army.operation);
        }

        ListeRapportsVisuels.Add(VisualAAR);
        return VisualAAR;
    }


    private void UpdateTuto()
    {
        _ = Univers.univers.Tutoriel;

    }

    /// <summary>
    /// Clears the movement, posture, pocket and scouting flags of this instance; pinned, reserve
    /// and alatraine are kept.
    /// </summary>
    public void unsetNegativeTraits()
    {
        Trainard = false;
        Etire = false;
        isole = false;
        kessel = false;
        flancsExposes = false;
        herisson = false;
        defenseProfondeur = false;
        corpsSapeurs = false;
        retranchement = false;
        reconnu = false;
    }


    /// <summary>
    /// Parallel journal lists written by addRapport and read by index in ResolveJournal; SplitUnit
    /// shares them with child armies.
    /// </summary>
    [Header("Journaux et AARs")]
    [Space(10)]
    public List <string> ListeTitresActions = new List<string>();
    public List<string> ListeTexteActions = new List<string>();
    public List<Sprite> ListeImagesActions = new List<Sprite>();
    /// <summary>
    /// Every visual report created through this instance.
    /// </summary>
    public List<GameObject> ListeRapportsVisuels = new List<GameObject>();
}
