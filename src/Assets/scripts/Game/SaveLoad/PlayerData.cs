/*
 * Groups a large set of values into one object made only of public fields, with no constructor,
 * methods or logic, so the whole set can be handed to a serializer and rebuilt from it. Scalar
 * fields hold global flags, counters and strings. Parallel arrays prefixed ArmyRus_, ArmyAxe_ and
 * Ope_ hold one value per entry, and arrays of lists hold a variable-length list per entry.
 * Nothing here fills, sizes or checks the fields, so the code that writes and reads this object
 * must populate them and keep related arrays aligned.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The attribute marks the class as serializable for .NET and Unity serializers, which pick up its
/// public fields; without it, serializers that require the mark would reject or skip the object.
/// </summary>
[System.Serializable]
public class PlayerData
{

    /// <summary>
    /// Reference fields such as strings get no initializer, so on a freshly constructed instance
    /// they are null rather than empty.
    /// </summary>
    public string campJoueur;

    /// <summary>
    /// Every bool field defaults to false, so a new instance reads as all of these flags off until
    /// code sets them.
    /// </summary>
    public bool Tutoriel, HotSeat, isPBEM, IAPlaying;

    public bool rusDefense, axeDefense;

    /// <summary>
    /// Int fields default to zero, and nothing here bounds them, so negative or very large values
    /// are stored as given.
    /// </summary>
    public int turnNumber, Barbarie;

    public bool camionskaput, axeequiphivers, sabres, cocktails;

    /// <summary>
    /// Each flag is stored on its own; the class does not enforce any relation among them, such as
    /// only one being true.
    /// </summary>
    public bool VCOdessa, VCSebastopol, VCKiev, VCKharkov, VCRostov, VCMoscou, VCLeningrad, VCOranienbourg;
    public bool VCTallin;
    public bool VCSvir;
    public bool VCEvacuationIndustrie, VCIran, VCMourmansk, VCRailsMourmansk, VCKrakow;
    public bool SiegeLeningradActiveted;

    /// <summary>
    /// These counters are plain ints with no range checks; any increments or limits belong to the
    /// code that updates them.
    /// </summary>
    public int VCOpeFiniesRus, VCOpeFiniesAxe, VCPertesInfligeesRus, VCPertesInfligeesAxe;
    public int EliminatedRusArmyValue, EliminatedRusCorpsValue, EliminatedRusDivisionValue, EliminatedAxeArmyValue, EliminatedAxeCorpsValue, EliminatedAxeDivisionValue;

    public string ActiveView;

    public bool eventLitsa, eventGomel, eventKharkovEvac, eventKharkov, eventTyphoon;
    public bool eventToula, eventFinlandais, liberationKharkov;
    public bool batailleMoscouAxe;

    public int debutbataillekharkov;

    public bool eventbatailleSmolensk, eventchoixLeningrad, eventrappedLouga;

    public bool LAF_Kaunas;
    public bool Evts_prisonniersRusses;
    public bool Evts_prisonniersRussesPoped;
    public bool Evts_Leviathans;
    public bool Evts_LVIV;
    public bool barbarie1, barbarie2, barbarie3;
    public bool OumanOuKiev, PremiereNeige, evtKalinine, priseMoscouAxe, panjewagen, Evts_carcassesgelees;
    public bool haltbefehl;
    public bool ordurhin;
    /// <summary>
    /// This count and the ordurhin flag are separate fields, and nothing here keeps the two
    /// consistent with each other.
    /// </summary>
    public int totalOrdurhin;
    public bool DispersionAilesRouges;
    public string selectedScenario;
    public bool prioriteSmolensk;
    public bool penuriemunitions1;
    public bool penuriemunitions2;
    public bool saillantrjev;
    /// <summary>
    /// Both lists are null on a new instance, so code must assign a list before calling Add or
    /// reading Count.
    /// </summary>
    public List<string> ListEventsAxe;
    public List<string> ListEventsRus;

    /// <summary>
    /// These arrays are declared side by side with no shared size; code that treats index i across
    /// them as one entry must give every array the same length, or reads at a high index throw
    /// IndexOutOfRangeException.
    /// </summary>
    public string[] ArmyRus_nom, ArmyRus_operation;
    public int[] ArmyRus_expCommandement, ArmyRus_experience, ArmyRus_camionsMax, ArmyRus_panzersMax, ArmyRus_canonsMax, ArmyRus_manpowerMax;
    public int[] ArmyRus_camions, ArmyRus_panzers, ArmyRus_canons, ArmyRus_manpower, ArmyRus_qualite, ArmyRus_cohesion, ArmyRus_nbreAttaquesSubies, ArmyRus_fatigue;
    public int[] ArmyRus_ravitaillementMunitions, ArmyRus_ravitaillementNourriture, ArmyRus_ravitaillementEssence;
    public bool[] ArmyRus_alatraine, ArmyRus_pinned, ArmyRus_transfertStrategique, ArmyRus_reserve, ArmyRus_firebrigade, ArmyRus_brigadesArret, ArmyRus_komsomols, ArmyRus_purgeNationalites;
    public bool[] ArmyRus_Trainard, ArmyRus_Etire, ArmyRus_isole, ArmyRus_kessel, ArmyRus_flancsExposes, ArmyRus_herisson, ArmyRus_defenseProfondeur, ArmyRus_corpsSapeurs, ArmyRus_retranchement;
    public bool[] ArmyRus_reconnu, ArmyRus_masque, ArmyRus_finlandais, ArmyRus_milice, ArmyRus_parachutistes;

    /// <summary>
    /// Mirrors the ArmyRus_ set field for field, so a change to one side's layout usually needs the
    /// same change here.
    /// </summary>
    public string[] ArmyAxe_nom, ArmyAxe_operation;
    public int[] ArmyAxe_expCommandement, ArmyAxe_experience, ArmyAxe_camionsMax, ArmyAxe_panzersMax, ArmyAxe_canonsMax, ArmyAxe_manpowerMax;
    public int[] ArmyAxe_camions, ArmyAxe_panzers, ArmyAxe_canons, ArmyAxe_manpower, ArmyAxe_qualite, ArmyAxe_cohesion, ArmyAxe_nbreAttaquesSubies, ArmyAxe_fatigue;
    public int[] ArmyAxe_ravitaillementMunitions, ArmyAxe_ravitaillementNourriture, ArmyAxe_ravitaillementEssence;
    public bool[] ArmyAxe_alatraine, ArmyAxe_pinned, ArmyAxe_transfertStrategique, ArmyAxe_reserve, ArmyAxe_firebrigade, ArmyAxe_brigadesArret, ArmyAxe_komsomols, ArmyAxe_purgeNationalites;
    public bool[] ArmyAxe_Trainard, ArmyAxe_Etire, ArmyAxe_isole, ArmyAxe_kessel, ArmyAxe_flancsExposes, ArmyAxe_herisson, ArmyAxe_defenseProfondeur, ArmyAxe_corpsSapeurs, ArmyAxe_retranchement;
    public bool[] ArmyAxe_reconnu, ArmyAxe_masque, ArmyAxe_finlandais, ArmyAxe_milice, ArmyAxe_parachutistes;

    /// <summary>
    /// The Ope_ arrays follow the same parallel pattern: index i across them is only meaningful if
    /// all are sized alike.
    /// </summary>
    public string[] Ope_nom;
    public bool[] Ope_activeInHierarchy;
    public string[] Ope_type;
    public int[] Ope_LargeurFront;
    public string[] Ope_aerialSuperiority;
    public int[] Ope_BaseCommandRus, Ope_BaseCommandAxe, Ope_CommandRus, Ope_CommandAxe;
    public int[] Ope_RavitailRus, Ope_RavitailAxe, Ope_MaxRavitalLocalRus, Ope_MaxRavitalLocalAxe, Ope_CurrentMaxRavitalLocalRus, Ope_CurrentMaxRavitalLocalAxe, Ope_CurrentRavitailRus, Ope_CurrentRavitailAxe;
    public int[] Ope_AvionsAxe, Ope_AvionsRus, Ope_AvionsAxeRestants, Ope_AvionsRusRestants;
    public int[] Ope_CamionsAxe, Ope_CamionsRus, Ope_CamionsAxeRestants, Ope_CamionsRusRestants;
    public int[] Ope_RenfortsPanzers, Ope_RenfortsCanons, Ope_RenfortsManpower;
    public bool[] Ope_fortifications;
    public int[] Ope_fortificationsRank;
    public bool[] Ope_riviere, Ope_fleuve, Ope_pluie, Ope_boue, Ope_neige, Ope_extremcold, Ope_extremheat, Ope_combatsurbains, Ope_marais, Ope_partisansBaltes, Ope_flotteBaltique, Ope_flotteMerNoire, Ope_pripet, Ope_ladoga, Ope_brigands, Ope_partisans, Ope_ville, Ope_operationRusIsole, Ope_operationAxeIsole;
    public bool[] Ope_EmbouteillageAxe, Ope_EmbouteillageRus;
    public int[] Ope_DepotAvance, Ope_DepotInterrmediaire;
    public int[] Ope_progression, Ope_CurrentEtap;
    public string[] Ope_CurrentText;
    public int[] Ope_etapKessel;
    /// <summary>
    /// Positions are stored as float, so they keep single precision and nothing more after a round
    /// trip.
    /// </summary>
    public float[] Ope_Xpos, Ope_Ypos;

    /// <summary>
    /// Arrays of lists have two levels of null: the array itself and each element list must be
    /// created before use, for example new List&lt;string&gt;[n] followed by a new list in every
    /// slot.
    /// </summary>
    public List<string>[] TitresActionsIA, ListeTexteActionsIa;
    public List<string>[] ListeTitresPBEMAxe;
    public List<string>[] ListeTextePBEMAxe;
    public List<string>[] ListeTitresPBEMRus;
    public List<string>[] ListeTextePBEMRus;
    /// <summary>
    /// The AARTypeAxe_ fields are parallel at two levels, across the outer arrays and across each
    /// inner list, so entry j of list i in one field pairs with the same position in the others
    /// only when all are filled in step.
    /// </summary>
    public List<string>[] AARTypeAxe;
    public List<string>[] AARTypeAxe_AttaquantName;
    public List<string>[] AARTypeAxe_DefenseurName;
    public List<string>[] AARTypeAxeTitle;
    public List<bool>[] AARTypeAxe_AttaquantSkull;
    public List<bool>[] AARTypeAxe_DefenseurSkull;
    public List<bool>[] AARTypeAxe_AttaquantKessel;
    public List<bool>[] AARTypeAxe_DefenseurKessel;
    public List<string>[] AARTypeAxe_AttaquantManpower;
    public List<string>[] AARTypeAxe_DefenseurManpower;
    public List<string>[] AARTypeAxe_AttaquantCanons;
    public List<string>[] AARTypeAxe_DefenseurCanons;
    public List<string>[] AARTypeAxe_AttaquantPanzers;
    public List<string>[] AARTypeAxe_DefenseurPanzers;
    public List<string>[] AARTypeAxe_AttaquantCohesion;
    public List<string>[] AARTypeAxe_DefenseurCohesion;
    public List<string>[] AARTypeAxe_Progression;
    public List<string>[] AARTypeAxe_OperationDestination;
    public List<bool>[] AARTypeAxe_InfiltrationEchec;
    public List<string>[] AARTypeAxe_PertesAvionsAxe;
    public List<string>[] AARTypeAxe_PertesAvionsSovietiques;
    public List<string>[] AARTypeAxe_PertesCamions;

    /// <summary>
    /// Mirrors the AARTypeAxe_ block for the other side, with the same two-level alignment and null
    /// rules.
    /// </summary>
    public List<string>[] AARTypeRus;
    public List<string>[] AARTypeRus_AttaquantName;
    public List<string>[] AARTypeRus_DefenseurName;
    public List<string>[] AARTypeRusTitle;
    public List<bool>[] AARTypeRus_AttaquantSkull;
    public List<bool>[] AARTypeRus_DefenseurSkull;
    public List<bool>[] AARTypeRus_AttaquantKessel;
    public List<bool>[] AARTypeRus_DefenseurKessel;
    public List<string>[] AARTypeRus_AttaquantManpower;
    public List<string>[] AARTypeRus_DefenseurManpower;
    public List<string>[] AARTypeRus_AttaquantCanons;
    public List<string>[] AARTypeRus_DefenseurCanons;
    public List<string>[] AARTypeRus_AttaquantPanzers;
    public List<string>[] AARTypeRus_DefenseurPanzers;
    public List<string>[] AARTypeRus_AttaquantCohesion;
    public List<string>[] AARTypeRus_DefenseurCohesion;
    public List<string>[] AARTypeRus_Progression;
    public List<string>[] AARTypeRus_OperationDestination;
    public List<bool>[] AARTypeRus_InfiltrationEchec;
    public List<string>[] AARTypeRus_PertesAvionsAxe;
    public List<string>[] AARTypeRus_PertesAvionsSovietiques;
    public List<string>[] AARTypeRus_PertesCamions;
}
