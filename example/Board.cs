// The board of the scene that Unity would load: the army groups and fronts, the operations and the armies.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the campaign board at run time from the tables below. HQs come first, then operations,
/// and both are registered by name in one dictionary. Neighbours and HQ pairs are linked only once
/// both exist, since links look names up in that dictionary. Armies and splits follow, and the
/// finished dictionary then feeds the name-to-field links of two managers.
/// </summary>
public static class Board
{
    /// <summary>
    /// One row per army group or front. side is "axe" or "rus" and picks both the parent list and
    /// which side's command, supply, plane and truck fields get the numbers. partner is the
    /// opposing HQ, which Link pairs with this one as GAaxe and GArus. voisines is a
    /// single-space-separated list of board names, either HQs or operations (GAFinland lists the
    /// operation Svir), of which Link keeps at most five.
    /// </summary>
    static readonly (string nom, string side, string partner, string zone, bool active, int command, int ravitail, int avions, int camions, string voisines)[] HQs =
    {
        ("GANord", "axe", "FRONTNordOuest", "nord", true, 3, 4, 4, 60, "GACentre GAFinland"),
        ("GACentre", "axe", "FRONTOuest", "centre", true, 4, 5, 6, 100, "GANord GASud"),
        ("GASud", "axe", "FRONTSouthWest", "sud", true, 3, 4, 4, 80, "GACentre GARoum"),
        ("GARoum", "axe", "FRONTSouth", "sud", true, 2, 2, 2, 20, "GASud"),
        ("GAFinland", "axe", "FRONTNord", "carelie", false, 2, 2, 2, 10, "GANord Svir GANorvege"),
        ("GANorvege", "axe", "FRONTMourmansk", "carelie", false, 1, 1, 1, 10, "GAFinland"),
        ("FRONTNord", "rus", "GAFinland", "nord", false, 2, 3, 2, 20, "FRONTMourmansk FRONTNordOuest FRONTVolkhov"),
        ("FRONTNordOuest", "rus", "GANord", "nord", true, 3, 3, 4, 30, "FRONTNord FRONTOuest FRONTKalinine"),
        ("FRONTOuest", "rus", "GACentre", "centre", true, 3, 4, 4, 40, "FRONTNordOuest FRONTSouthWest FRONTBriansk FRONTKalinine"),
        ("FRONTSouthWest", "rus", "GASud", "sud", true, 3, 4, 8, 40, "FRONTOuest FRONTSouth FRONTBriansk"),
        ("FRONTSouth", "rus", "GARoum", "sud", true, 2, 3, 2, 20, "FRONTSouthWest"),
        ("FRONTMourmansk", "rus", "GANorvege", "carelie", false, 1, 1, 1, 5, "FRONTNord"),
        ("FRONTBriansk", "rus", "GACentre", "centre", false, 2, 2, 2, 20, "FRONTOuest FRONTSouthWest"),
        ("FRONTKalinine", "rus", "GACentre", "centre", false, 2, 2, 2, 20, "FRONTNordOuest FRONTOuest"),
        ("FRONTVolkhov", "rus", "GANord", "nord", false, 2, 2, 1, 15, "FRONTNord FRONTNordOuest"),
    };

    /// <summary>
    /// Operations named here start with their GameObject active and the rest start inactive; Build
    /// splits this on single spaces and needs an exact name match.
    /// </summary>
    const string OpenAtStart = "BalticOffensive1 RouteDeMinsk RouteDeKiev AcrossThePrut";

    /// <summary>
    /// One row per operation. ga and front name the HQs that Link sets as GAaxe and GArus, and ga
    /// also picks the parent group, for example "OperationsGANord". side becomes AttackingSide and
    /// the side of the starting text key. largeur is the front width and sets the local supply cap
    /// to largeur + 1. voisines are board names, of which at most five are kept.
    /// </summary>
    static readonly (string nom, string ga, string front, string side, string type, string zone, int largeur, string voisines)[] Operations =
    {
        ("BalticOffensive1", "GANord", "FRONTNordOuest", "axe", "percee", "nord", 2, "RoadToLuga CampagneEstonie41 RouteDeMinsk"),
        ("RoadToLuga", "GANord", "FRONTNordOuest", "axe", "lignefront", "nord", 2, "BalticOffensive1 CampagneEstonie41 EncerclementLeningrad Demiansk"),
        ("CampagneEstonie41", "GANord", "FRONTNordOuest", "axe", "lignefront", "nord", 2, "BalticOffensive1 RoadToLuga"),
        ("EncerclementLeningrad", "GANord", "FRONTNord", "axe", "lignefront", "nord", 2, "RoadToLuga SiegeLeningrad Orianenbaum TikhvineSvir"),
        ("SiegeLeningrad", "GANord", "FRONTNord", "axe", "lignefront", "nord", 1, "EncerclementLeningrad Orianenbaum LeningradNord"),
        ("Orianenbaum", "GANord", "FRONTNord", "axe", "lignefront", "nord", 1, "SiegeLeningrad EncerclementLeningrad"),
        ("TikhvineSvir", "GANord", "FRONTNord", "axe", "lignefront", "nord", 2, "EncerclementLeningrad Svir"),
        ("Demiansk", "GANord", "FRONTNordOuest", "axe", "lignefront", "nord", 2, "RoadToLuga VichnyVolotchiok"),
        ("CounterStrikeBaltic", "GANord", "FRONTNordOuest", "rus", "lignefront", "nord", 2, "BalticOffensive1 RoadToLuga"),
        ("DownTheLouga", "GANord", "FRONTNord", "rus", "lignefront", "nord", 2, "RoadToLuga EncerclementLeningrad"),
        ("DegagementLeningrad", "GANord", "FRONTNord", "rus", "lignefront", "nord", 2, "SiegeLeningrad TikhvineSvir"),
        ("CounterStrikeTikhvine", "GANord", "FRONTNord", "rus", "lignefront", "nord", 2, "TikhvineSvir Svir"),
        ("ContreOffensiveDemiansk", "GANord", "FRONTNordOuest", "rus", "lignefront", "nord", 2, "Demiansk"),
        ("IstmusCarelie", "GAFinland", "FRONTNord", "axe", "lignefront", "nord", 1, "LeningradNord Carelie"),
        ("LeningradNord", "GAFinland", "FRONTNord", "axe", "lignefront", "nord", 1, "IstmusCarelie SiegeLeningrad"),
        ("Carelie", "GAFinland", "FRONTNord", "axe", "lignefront", "carelie", 2, "IstmusCarelie Svir"),
        ("Svir", "GAFinland", "FRONTNord", "axe", "lignefront", "carelie", 1, "Carelie TikhvineSvir"),
        ("Platinfuchs", "GANorvege", "FRONTMourmansk", "axe", "lignefront", "carelie", 1, "Polarfuchs"),
        ("Polarfuchs", "GANorvege", "FRONTMourmansk", "axe", "lignefront", "carelie", 1, "Platinfuchs"),
        ("RouteDeMinsk", "GACentre", "FRONTOuest", "axe", "kessel", "centre", 3, "RouteDeSmolensk BalticOffensive1 RouteDeKiev"),
        ("RouteDeSmolensk", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 3, "RouteDeMinsk RoutedeViazma RouteDeDesna Gomel"),
        ("RouteDeBrest", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RouteDeMinsk RouteDeLvov"),
        ("Gomel", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RouteDeSmolensk RouteDeDesna"),
        ("RouteDeDesna", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RouteDeSmolensk AcrossDesna VersOrel"),
        ("AcrossDesna", "GACentre", "FRONTSouthWest", "axe", "lignefront", "centre", 2, "RouteDeDesna PrisedeKiev ToLubny"),
        ("RoutedeViazma", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 3, "RouteDeSmolensk RoutedeMojaisk Kalinine"),
        ("RoutedeMojaisk", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RoutedeViazma MoscouNord MoscouSud Kalinine"),
        ("MoscouNord", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RoutedeMojaisk BatailledeMoscou Kalinine"),
        ("MoscouSud", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 2, "RoutedeMojaisk BatailledeMoscou Toula"),
        ("BatailledeMoscou", "GACentre", "FRONTOuest", "axe", "lignefront", "centre", 3, "MoscouNord MoscouSud"),
        ("VersOrel", "GACentre", "FRONTBriansk", "axe", "lignefront", "centre", 2, "RouteDeDesna Toula ToulaParSud"),
        ("Toula", "GACentre", "FRONTBriansk", "axe", "lignefront", "centre", 2, "VersOrel MoscouSud ToulaParSud"),
        ("ToulaParSud", "GACentre", "FRONTBriansk", "axe", "lignefront", "centre", 2, "VersOrel Toula"),
        ("Kalinine", "GACentre", "FRONTKalinine", "axe", "lignefront", "centre", 2, "RoutedeMojaisk MoscouNord VichnyVolotchiok"),
        ("VichnyVolotchiok", "GACentre", "FRONTKalinine", "axe", "lignefront", "centre", 2, "Kalinine Demiansk"),
        ("ContreOffensiveSmolensk", "GACentre", "FRONTOuest", "rus", "lignefront", "centre", 2, "RouteDeSmolensk"),
        ("PushGomel", "GACentre", "FRONTOuest", "rus", "lignefront", "centre", 2, "Gomel RouteDeSmolensk"),
        ("PushKievDesna", "GACentre", "FRONTSouthWest", "rus", "lignefront", "centre", 2, "RouteDeDesna AcrossDesna"),
        ("PushViazma", "GACentre", "FRONTOuest", "rus", "lignefront", "centre", 2, "RoutedeViazma PushMojaisk"),
        ("PushMojaisk", "GACentre", "FRONTOuest", "rus", "lignefront", "centre", 2, "RoutedeMojaisk PushViazma PushMoscou"),
        ("PushMoscou", "GACentre", "FRONTOuest", "rus", "lignefront", "centre", 3, "BatailledeMoscou PushMojaisk"),
        ("ContreOffensiveOrel", "GACentre", "FRONTBriansk", "rus", "lignefront", "centre", 2, "VersOrel ContreOffensiveOkaDon"),
        ("ContreOffensiveOkaDon", "GACentre", "FRONTBriansk", "rus", "lignefront", "centre", 2, "Toula ToulaParSud ContreOffensiveOrel"),
        ("RouteDeKiev", "GASud", "FRONTSouthWest", "axe", "percee", "sud", 3, "PrisedeKiev RouteDeMinsk AcrossThePrut"),
        ("PrisedeKiev", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "RouteDeKiev OumanPocket AcrossDesna ToLubny"),
        ("RouteDeLvov", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "RouteDeKrakovie PrisedeKiev"),
        ("RouteDeKrakovie", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "RouteDeLvov PolandKrakow RouteDeKiev"),
        ("PolandKrakow", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "RouteDeKrakovie"),
        ("OumanPocket", "GASud", "FRONTSouthWest", "axe", "kessel", "sud", 2, "RouteDeKiev PrisedeKiev AcrossThePrut"),
        ("ToLubny", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "PrisedeKiev AcrossDesna BatailleKharkhov"),
        ("ToTheDniepr", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 2, "AcrossThePrut SiegeOdessa PrisedeDniepropetrovsk"),
        ("PrisedeDniepropetrovsk", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 2, "ToTheDniepr Crimee Rostov"),
        ("BatailleKharkhov", "GASud", "FRONTSouthWest", "axe", "lignefront", "sud", 2, "ToLubny RostovFromKharkov"),
        ("Rostov", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 2, "PrisedeDniepropetrovsk RostovFromKharkov"),
        ("RostovFromKharkov", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 2, "BatailleKharkhov Rostov"),
        ("Crimee", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 1, "PrisedeDniepropetrovsk Sebastopol"),
        ("Sebastopol", "GASud", "FRONTSouth", "axe", "lignefront", "sud", 1, "Crimee"),
        ("LiberationKiev", "GASud", "FRONTSouthWest", "rus", "lignefront", "sud", 2, "PrisedeKiev"),
        ("ContreOffensiveKharkov", "GASud", "FRONTSouthWest", "rus", "lignefront", "sud", 2, "BatailleKharkhov"),
        ("RollBackFromRostov", "GASud", "FRONTSouth", "rus", "lignefront", "sud", 2, "Rostov"),
        ("ReconqueteCrimee", "GASud", "FRONTSouth", "rus", "lignefront", "sud", 1, "Crimee Sebastopol"),
        ("FromDnieprToDnestr", "GASud", "FRONTSouth", "rus", "lignefront", "sud", 2, "ToTheDniepr"),
        ("AcrossThePrut", "GARoum", "FRONTSouth", "axe", "lignefront", "sud", 2, "ToTheDniepr SiegeOdessa RouteDeKiev"),
        ("SiegeOdessa", "GARoum", "FRONTSouth", "axe", "lignefront", "sud", 1, "AcrossThePrut ToTheDniepr"),
        ("RollBacktoPrut", "GARoum", "FRONTSouth", "rus", "lignefront", "sud", 2, "AcrossThePrut"),
    };

    /// <summary>
    /// Each row expands to one army per space-separated name in noms, all with identical stats.
    /// operation is stored as given and may name an operation, an HQ, or be empty. traits is tested
    /// by substring: "fort" replaces the type-based forces, "empty" zeroes current forces,
    /// "milice", "minor" and "elite" choose the profile, and "finn", "minor", "milice" and "para"
    /// set flags. Every name must be unique across HQs, operations and armies.
    /// </summary>
    static readonly (string side, string type, int size, string operation, string traits, string noms)[] Armies =
    {
        ("axe", "inf", 3, "BalticOffensive1", "", "18e 16e"),
        ("axe", "panzer", 3, "BalticOffensive1", "", "Pz4"),
        ("axe", "inf", 2, "GANord", "", "XXIIIe"),
        ("axe", "inf", 1, "GANord", "", "SD101 SSpolNord"),
        ("axe", "panzer", 3, "RouteDeMinsk", "", "Pz3 Pz2"),
        ("axe", "inf", 3, "RouteDeMinsk", "", "9e 4e"),
        ("axe", "inf", 2, "GACentre", "", "42ecorps"),
        ("axe", "inf", 1, "GACentre", "", "SD102"),
        ("axe", "inf", 3, "RouteDeKiev", "", "6e 17e"),
        ("axe", "panzer", 3, "RouteDeKiev", "", "Pz1"),
        ("axe", "inf", 2, "RouteDeKiev", "minor", "SLOV"),
        ("axe", "corpRapid", 2, "GASud", "minor", "CRhun"),
        ("axe", "inf", 1, "GASud", "", "SD103 SSpolSud"),
        ("axe", "mech", 1, "GASud", "", "25divPzgr 16divPzgr"),
        ("axe", "inf", 3, "AcrossThePrut", "", "11e"),
        ("axe", "inf", 3, "AcrossThePrut", "minor", "Roum_3 Roum_4"),
        ("axe", "inf", 2, "AcrossThePrut", "minor", "2ecorpsroum"),
        ("axe", "inf", 2, "IstmusCarelie", "finn", "1eCorps_Fin 4eCorps_Fin"),
        ("axe", "inf", 3, "Carelie", "finn", "Army_of_Karelia_Fin"),
        ("axe", "inf", 2, "Polarfuchs", "finn", "3eCorps_Fin"),
        ("axe", "inf", 1, "Polarfuchs", "", "SSnord 169div"),
        ("axe", "inf", 1, "Platinfuchs", "", "2eGebirdiv 3eGebirdiv"),
        ("axe", "inf", 2, "GAFinland", "finn", "2eCorps_Fin"),
        ("axe", "inf", 3, "", "", "2e 2eSept41 4eSept41 6eSept41 9eSept41 11eSept41 17eSept41"),
        ("axe", "panzer", 3, "", "", "Pz2Sept41 Pz3Sept41 Pz4Sept41"),
        ("axe", "panzer", 2, "", "", "Pz39corps Pz57corps"),
        ("axe", "inf", 2, "", "", "1ecorpsSept41 26ecorpsDec41 28ecorpsSept41 36ecorps 50ecorps"),
        ("axe", "inf", 1, "", "", "6eGebirdiv"),
        ("axe", "inf", 1, "", "para", "FJ1"),
        ("axe", "inf", 1, "", "minor", "AZUL"),
        ("axe", "corpRapid", 2, "", "minor", "IEC"),
        ("axe", "corpRapid", 1, "", "minor", "IEC2"),
        ("axe", "inf", 1, "", "milice", "POUK1 LAF"),
        ("axe", "panzer", 2, "", "empty", "Pz3corps Pz14corps Pz48corps"),
        ("axe", "mech", 1, "", "empty", "SSwiking"),
        ("rus", "inf", 3, "BalticOffensive1", "", "ru8 ru27 ru11"),
        ("rus", "inf", 1, "BalticOffensive1", "", "DMB"),
        ("rus", "inf", 1, "BalticOffensive1", "fort", "forteressBaltique"),
        ("rus", "mech", 2, "BalticOffensive1", "", "mech12 mech3"),
        ("rus", "inf", 3, "RouteDeMinsk", "", "ru3 ru10 ru4"),
        ("rus", "inf", 1, "RouteDeMinsk", "", "nkvdouest"),
        ("rus", "inf", 1, "RouteDeMinsk", "fort", "forteressouest"),
        ("rus", "cav", 2, "RouteDeMinsk", "", "cav6"),
        ("rus", "mech", 2, "RouteDeMinsk", "", "mech20 mech17 mech11 mech6 mech14"),
        ("rus", "inf", 3, "RouteDeKiev", "", "ru5 ru6 ru26 ru12"),
        ("rus", "inf", 1, "RouteDeKiev", "fort", "forteressSudOuest"),
        ("rus", "cav", 2, "RouteDeKiev", "", "cav5"),
        ("rus", "mech", 2, "RouteDeKiev", "", "mech22 mech15 mech4 mech8 mech9 mech19 mech24"),
        ("rus", "inf", 3, "AcrossThePrut", "", "ru18 ru9"),
        ("rus", "cav", 2, "AcrossThePrut", "", "cav2"),
        ("rus", "mech", 2, "AcrossThePrut", "", "mech16 mech2 mech18"),
        ("rus", "inf", 3, "IstmusCarelie", "", "ru23"),
        ("rus", "inf", 1, "IstmusCarelie", "fort", "forteressIsthme"),
        ("rus", "inf", 3, "Carelie", "", "ru7"),
        ("rus", "inf", 1, "Carelie", "fort", "forteressNord"),
        ("rus", "inf", 1, "Polarfuchs", "", "ru122div ru104div ru54div"),
        ("rus", "mech", 1, "Polarfuchs", "", "ru1tankdiv"),
        ("rus", "inf", 1, "Platinfuchs", "", "ru14div ru52div"),
        ("rus", "mech", 2, "FRONTNord", "", "mech10 mech1"),
        ("rus", "inf", 3, "FRONTOuest", "", "ru13"),
        ("rus", "inf", 2, "FRONTOuest", "", "ru47corp"),
        ("rus", "mech", 2, "FRONTOuest", "", "mech13"),
        ("rus", "inf", 3, "FRONTNordOuest", "", "ru22"),
        ("rus", "inf", 2, "FRONTSouthWest", "", "ru31corp ru36corp ru49corp ru55corp"),
        ("rus", "inf", 3, "FRONTSouth", "", "ru2"),
        ("rus", "inf", 1, "SiegeOdessa", "fort", "forteressOdessa"),
        ("rus", "inf", 1, "SiegeOdessa", "", "MarinsOdessa"),
        ("rus", "inf", 3, "VersOrel", "", "ru33"),
        ("rus", "inf", 1, "Kalinine", "milice", "Kalininragtag"),
        ("rus", "inf", 2, "FRONTKalinine", "", "GOVatoutine"),
        ("rus", "cav", 1, "MoscouNord", "", "cav16"),
        ("rus", "inf", 1, "MoscouNord", "", "ru78div"),
        ("rus", "inf", 2, "BatailledeMoscou", "milice", "MilicesMoscou"),
        ("rus", "inf", 2, "MoscouSud", "milice", "MilicesMoscouSud"),
        ("rus", "inf", 1, "Sebastopol", "", "MarinsSebastopol"),
        ("rus", "inf", 1, "Orianenbaum", "", "MarinsOranienbaum"),
        ("rus", "inf", 1, "SiegeLeningrad", "", "MarinsLeningrad"),
        ("rus", "inf", 1, "SiegeLeningrad", "milice", "LANO4"),
        ("rus", "inf", 1, "FRONTMourmansk", "", "ru88div MarinsMourmansk"),
        ("rus", "inf", 3, "", "", "ru16 ru19 ru20 ru21 ru24 ru28 ru29 ru30 ru31 ru32 ru34 ru37 ru38 ru39 ru40 ru42 ru43 ru44 ru47 ru48 ru49 ru50 ru51 ru52 ru54 ru55 ru56 ru57 ru59 ru61"),
        ("rus", "inf", 3, "", "", "ru4R ru5R ru6R ru10R ru16R ru20R ru26R ru28R ru10T ru26T Armeecotiere"),
        ("rus", "inf", 3, "", "elite", "ru1S ru2S ru3S ru4S"),
        ("rus", "inf", 2, "", "", "Gol CrimeanRifles"),
        ("rus", "inf", 2, "", "para", "ru4Airborn"),
        ("rus", "inf", 1, "", "", "ru289div ru81div"),
        ("rus", "inf", 1, "", "milice", "LANO1 LANO2 LANO3 ru1polar MilicesKharkov MilicesRostov DefToula"),
        ("rus", "mech", 2, "", "", "mech5 mech7 mech25"),
        ("rus", "cav", 2, "", "elite", "cav1G cav3G"),
        ("rus", "cav", 1, "", "", "cav10T cav51 cav56"),
    };

    /// <summary>
    /// For each row, the listed armies go into the ArmyStats fields ArmeeSplitee1, ArmeeSplitee2
    /// and so on, in order. Each name must already be an army on the board, and the target type
    /// needs as many numbered fields as there are names.
    /// </summary>
    static readonly (string army, string splits)[] Splits =
    {
        ("Pz1", "Pz3corps Pz14corps Pz48corps SSwiking"),
    };

    /// <summary>
    /// Space-separated entries, each either "field=boardName" or a bare name used as both. Assign
    /// reads the part before '=' as a public field of OperationEventManager and the last part as a
    /// board key. So "FRONT_NW=FRONTNordOuest" fills FRONT_NW from FRONTNordOuest, and "GANord"
    /// fills GANord from GANord. Several fields may point at one board object, as they do for
    /// RouteDeKrakovie and AcrossThePrut.
    /// </summary>
    const string OperationEventManagerLinks =
        "BaltiqueOffensive=BalticOffensive1 RouteDeLuga=RoadToLuga CampagneEstonie41 RouteSmolensk=RouteDeSmolensk PrisedeKiev " +
        "RoutedeMinsk=RouteDeMinsk RoutedeCracovie=RouteDeKrakovie RoutedeLvov=RouteDeLvov RoutedeKrakovie=RouteDeKrakovie " +
        "RoutedeKiev=RouteDeKiev RoutedeBrest=RouteDeBrest AuDelaDuPrut=AcrossThePrut ToTheDniepr SiegeOdessa RouteDesna=RouteDeDesna " +
        "AcrossDesna Gomel ToLubny LeningradNord EncerclementLeningrad SiegeLeningrad Crimee Dniepropetrovsk=PrisedeDniepropetrovsk " +
        "Rostov RostovFromKharkov Sebastopol BatailleKharkov=BatailleKharkhov TikhvineSvir Svir Viazma=RoutedeViazma " +
        "Mojaisk=RoutedeMojaisk MoscouNord MoscouSud BatailleMoscou=BatailledeMoscou Demiansk Orel=VersOrel Toula " +
        "IsthmusKarelia=IstmusCarelie Karelia=Carelie FRONT_NW=FRONTNordOuest FRONT_NORD=FRONTNord FRONT_BRIANSK=FRONTBriansk " +
        "FRONT_VOLKHOV=FRONTVolkhov GA_FINLANDE=GAFinland GA_NORVEGE=GANorvege GACentre GANord GASud Oranienbaum=Orianenbaum " +
        "Vichny=VichnyVolotchiok Kalinine ToulaParSud Ouman=OumanPocket PolandKrakow Polarfuchs Platinfuchs " +
        "FRONT_MOURMANSK=FRONTMourmansk FRONT_KALININE=FRONTKalinine FRONT_SUD=FRONTSouth FRONT_SW=FRONTSouthWest " +
        "FRONT_WEST=FRONTOuest GARoum ReconqueteCrimee CounterStrikeBaltic DownTheLouga DegagementLeningrad ContreOffensiveDemiansk " +
        "ContreOffensiveSmolensk PushKievDesna PushGomel PushViazma PushMojaisk ContreOffensiveKharkov ContreOffensiveOrel " +
        "ContreOffensiveOkaDon RollBacktoPrut FromDnieprToDnestr RollBackFromRostov CounterStrikeTikhvine LiberationKiev PushMoscou " +
        "HQFinlande=GAFinland ObjetPrut=AcrossThePrut ObjetPriseKiev=PrisedeKiev ObjetToDniepr=ToTheDniepr " +
        "ObjetSiegeOdessa=SiegeOdessa ObjetRouteSmolensk=RouteDeSmolensk PocheOuman=OumanPocket HQNord=FRONTNord " +
        "HQNordOuest=FRONTNordOuest HQOuest=FRONTOuest HQGASUD=GASud HQGASUDWEST=FRONTSouthWest HQBRIANSK=FRONTBriansk " +
        "HQFRONTSUD=FRONTSouth HQKALININE=FRONTKalinine";

    /// <summary>
    /// Same format as above, for EventsManager. Because armies share the board dictionary, entries
    /// can also name armies, such as "CorpsRapidItalien=IEC" or "NinethArmy=ru9".
    /// </summary>
    const string EventsManagerLinks =
        "Baltique1=BalticOffensive1 PrisedeKiev KesselUman=OumanPocket operationGomel=Gomel operationDesna=RouteDeDesna " +
        "operationSmolensk=RouteDeSmolensk operationSiegeLeningrad=SiegeLeningrad FrontBriansk=FRONTBriansk OSGAcentre=GACentre " +
        "GANord GASud GARoum FrontNW=FRONTNordOuest FrontSW=FRONTSouthWest FrontWest=FRONTOuest FrontNord=FRONTNord " +
        "FrontSud=FRONTSouth BatailleKharkhov Mojaisk=RoutedeMojaisk Kalinine TikhvineSvir LAF CorpsRapidItalien=IEC " +
        "CorpsRapidItalien2=IEC2 OpeCarelie=Carelie OpeIsthme=IstmusCarelie OpePlatinfuchs=Platinfuchs OpePolarfuchs=Polarfuchs " +
        "GAFinlande=GAFinland GANorvege GAMourmansk=FRONTMourmansk NinethArmy=ru9 CoastalArmy=Armeecotiere SecondDivcav=cav2 " +
        "QuatrevingtUnRifleDiv=ru81div Panzer3=Pz3 Panzer39=Pz39corps Panzer57=Pz57corps ArmyAzul=AZUL GOVAT=GOVatoutine " +
        "PanjewagenGA=GACentre HQKalinine=FRONTKalinine HQFrontNord=FRONTNord";

    /// <summary>
    /// The order of the passes matters: Link needs every HQ and operation registered, Splits needs
    /// every army, and the two Assign calls need the whole board. A name used twice anywhere makes
    /// Dictionary.Add throw, and a name missing from the board makes a lookup throw; either aborts
    /// the build partway.
    /// </summary>
    public static void Build(Transform armeesAxe, Transform armeesRusses, GameObject operationList, OperationEventManager oem, EventsManager events, NextTurn nextTurn)
    {
        // Maps each name to its GameObject for every HQ, operation and army, and is shared by all
        // passes.
        var board = new Dictionary<string, GameObject>();
        // The two HQ parents are created at the scene root and active, and are keyed by side, so
        // an HQ row with a side other than "axe" or "rus" throws here.
        var lists = new Dictionary<string, Transform> { ["axe"] = Child("GAList", null, true).transform, ["rus"] = Child("FrontList", null, true).transform };
        foreach (var h in HQs)
        {
            // HQs get the same setup as operations (stage thresholds, texts, AttackingSide set to
            // the HQ's own side) and then their HQ values.
            var o = Operation(h.nom, lists[h.side], h.active, h.side, board);
            o.type = "groupeArmee";
            o.isGa = h.side == "axe";
            o.isfront = h.side == "rus";
            o.zoneMeteo = h.zone;
            // HQ rows carry no width column, so every HQ gets a front width of 1.
            o.LargeurFront = 1;
            if (o.isGa)
            {
                // Only the HQ's own side's fields are set; the other side's keep their defaults.
                // Base and current command start equal, for example 4 for GACentre.
                o.BaseCommandAxe = o.CommandAxe = h.command;
                // All four supply values start at the row's ravitail, for example 5 for GACentre
                // or 3 for FRONTNord.
                o.RavitailAxe = o.CurrentRavitailAxe = o.MaxRavitalLocalAxe = o.CurrentMaxRavitalLocalAxe = h.ravitail;
                // Planes and trucks start fully available: GACentre gets 6 of each plane value and
                // 100 of each truck value.
                o.AvionsAxe = o.AvionsAxeRestants = h.avions;
                o.CamionsAxe = o.CamionsAxeRestants = h.camions;
            }
            else
            {
                o.BaseCommandRus = o.CommandRus = h.command;
                o.RavitailRus = o.CurrentRavitailRus = o.MaxRavitalLocalRus = o.CurrentMaxRavitalLocalRus = h.ravitail;
                o.AvionsRus = o.AvionsRusRestants = h.avions;
                o.CamionsRus = o.CamionsRusRestants = h.camions;
            }
        }

        // One parent per army group, all under operationList, made the first time an operation
        // names it and reused afterwards. The groups start active even when their operations do
        // not.
        var groups = new Dictionary<string, Transform>();
        foreach (var p in Operations)
        {
            if (!groups.TryGetValue(p.ga, out var group))
                groups[p.ga] = group = Child("Operations" + p.ga, operationList.transform, true).transform;
            // The start list is split again for each row, and an operation absent from it starts
            // inactive.
            var o = Operation(p.nom, group, OpenAtStart.Split(' ').Contains(p.nom), p.side, board);
            o.gameObject.tag = "OperationOnMap";
            o.type = p.type;
            o.zoneMeteo = p.zone;
            o.LargeurFront = p.largeur;
            // Both sides get the same local supply cap, one more than the front width:
            // RouteDeMinsk (width 3) gets 4 and SiegeOdessa (width 1) gets 2. HQs instead took
            // theirs from the ravitail column.
            o.MaxRavitalLocalAxe = o.CurrentMaxRavitalLocalAxe = o.MaxRavitalLocalRus = o.CurrentMaxRavitalLocalRus = p.largeur + 1;
        }

        // An axis HQ is its own GAaxe with its partner as GArus, and a Soviet front is the
        // reverse. So FRONTBriansk gets GAaxe GACentre and GArus itself, while GACentre gets GAaxe
        // itself and GArus FRONTOuest.
        foreach (var h in HQs)
            Link(board, h.nom, h.side == "axe" ? h.nom : h.partner, h.side == "axe" ? h.partner : h.nom, h.voisines);
        // Operations link to the HQs named in their row, which need not be partners: AcrossDesna
        // pairs GACentre with FRONTSouthWest.
        foreach (var p in Operations)
            Link(board, p.nom, p.ga, p.front, p.voisines);

        foreach (var g in Armies)
        {
            // One GameObject per name, so "Pz3 Pz2" gives two armies with the same values.
            foreach (var nom in g.noms.Split(' '))
            {
                // Only "axe" goes to armeesAxe; any other side goes to armeesRusses.
                var go = Child(nom, g.side == "axe" ? armeesAxe : armeesRusses, true);
                board.Add(nom, go);
                var a = go.AddComponent<ArmyStats>();
                // Fortress rows ignore type and size and get 2 manpower, 3 guns and nothing else;
                // all other rows take their forces from the Forces table.
                var forces = g.traits.Contains("fort") ? (manpower: 2, panzers: 0, canons: 3, camions: 0) : Forces(g.type, g.size);
                // A multiplier for current forces: an "empty" army keeps its maxima but starts at
                // zero. Pz3corps, a size-2 panzer, gets maxima 2, 3, 1, 3 and current values 0, 0,
                // 0, 0.
                int full = g.traits.Contains("empty") ? 0 : 1;
                var profile = Profile(g.side, g.traits);
                a.nom = a.nomCourtCartouche = nom;
                a.description = "";
                a.side = g.side;
                a.type = g.type;
                a.size = g.size;
                // Kept as the raw table string; nothing here checks that it names something on the
                // board.
                a.operation = g.operation;
                a.manpowerMax = forces.manpower;
                a.panzersMax = forces.panzers;
                a.canonsMax = forces.canons;
                a.camionsMax = forces.camions;
                a.manpower = forces.manpower * full;
                a.panzers = forces.panzers * full;
                a.canons = forces.canons * full;
                a.camions = forces.camions * full;
                a.qualite = profile.qualite;
                // Average quality starts equal to quality.
                a.qualitemoyenne = profile.qualite;
                a.cohesion = profile.cohesion;
                a.experience = profile.experience;
                a.expCommandement = profile.expCommandement;
                // Ammunition, food and fuel supply all start at 2.
                a.ravitaillementMunitions = a.ravitaillementNourriture = a.ravitaillementEssence = 2;
                // These are substring tests, as in Profile: a trait string containing "finn"
                // anywhere sets the flag.
                a.finlandais = g.traits.Contains("finn");
                a.axisMinor = g.traits.Contains("minor");
                a.milice = g.traits.Contains("milice");
                a.parachutistes = g.traits.Contains("para");
            }
        }
        // Runs after every army exists, since both the split army and its parts are looked up on
        // the board.
        foreach (var s in Splits)
        {
            var splits = s.splits.Split(' ');
            // Field numbers are 1-based: Pz1 gets ArmeeSplitee1 = Pz3corps through ArmeeSplitee4 =
            // SSwiking. The three corps among them are "empty" armies, so they start with no
            // forces.
            for (int i = 0; i < splits.Length; i++)
                Set(board[s.army].GetComponent<ArmyStats>(), "ArmeeSplitee" + (i + 1), board[splits[i]].GetComponent<ArmyStats>());
        }

        // Each listed field is filled by reflection according to its type, as Assign describes.
        Assign(oem, OperationEventManagerLinks, board);
        Assign(events, EventsManagerLinks, board);
        // The remaining references are the roots passed in and the two HQ lists made above;
        // FrontBriansk is the one board object given to NextTurn by name here.
        events.OperationList = operationList;
        nextTurn.AxeOb = armeesAxe.gameObject;
        nextTurn.RusOb = armeesRusses.gameObject;
        nextTurn.GAList = lists["axe"].gameObject;
        nextTurn.FrontList = lists["rus"].gameObject;
        nextTurn.FrontBriansk = board["FRONTBriansk"];
    }

    /// <summary>
    /// Creates a named object, sets its active state, and parents it with worldPositionStays false
    /// so its local transform is kept. A null parent leaves it at the scene root.
    /// </summary>
    static GameObject Child(string nom, Transform parent, bool active)
    {
        var go = new GameObject(nom);
        go.SetActive(active);
        go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Creates and registers an operation or HQ object so that Link and Assign can find it;
    /// board.Add throws if the name is already taken.
    /// </summary>
    static OperationStats Operation(string nom, Transform parent, bool active, string side, Dictionary<string, GameObject> board)
    {
        var go = Child(nom, parent, active);
        board.Add(nom, go);
        var o = go.AddComponent<OperationStats>();
        o.nom = o.SHORTname = nom;
        o.AttackingSide = side;
        o.progression = 0;
        // k runs from 0 to 10. etap1 to etap10 get 20 * k capped at 100, so 20, 40, 60, 80, then
        // 100 from etap5 on, and etap0 is left untouched. Text keys are set for all eleven stages
        // on both sides, for example "RouteDeMinsk_etap3_axe".
        for (int k = 0; k <= 10; k++)
        {
            if (k > 0)
                Set(o, "etap" + k, Math.Min(20 * k, 100));
            Set(o, "txtEtap" + k + "_axe", nom + "_etap" + k + "_axe");
            Set(o, "txtEtap" + k + "_rus", nom + "_etap" + k + "_rus");
        }
        // The starting text uses the attacking side, for example "RoutedeViazma_etap0_axe", or
        // "FRONTOuest_etap0_rus" for a front.
        o.CurrentText = nom + "_etap0_" + side;
        return o;
    }

    /// <summary>
    /// Resolves each neighbour name and the two HQ names through the board and takes their
    /// OperationStats; an unknown name throws KeyNotFoundException.
    /// </summary>
    static void Link(Dictionary<string, GameObject> board, string nom, string ga, string front, string voisines)
    {
        var o = board[nom].GetComponent<OperationStats>();
        // Names must be separated by single spaces, because a double space produces an empty name
        // that is not on the board.
        var v = voisines.Split(' ').Select(n => board[n].GetComponent<OperationStats>()).ToArray();
        o.GAaxe = board[ga].GetComponent<OperationStats>();
        o.GArus = board[front].GetComponent<OperationStats>();
        // Unused slots get null: RouteDeMinsk has three neighbours, so slots 4 and 5 are null. A
        // sixth name would be resolved but not stored.
        o.operationVoisine1 = v.ElementAtOrDefault(0);
        o.operationVoisine2 = v.ElementAtOrDefault(1);
        o.operationVoisine3 = v.ElementAtOrDefault(2);
        o.operationVoisine4 = v.ElementAtOrDefault(3);
        o.operationVoisine5 = v.ElementAtOrDefault(4);
        // Called only after all five slots are set, so it reads their final values.
        o.populateListOpeVoisines();
    }

    /// <summary>
    /// Returns the maxima as (manpower, panzers, guns, trucks). Arms are tried top to bottom, so a
    /// type's size-specific arm beats its catch-all, and types without their own arms, such as
    /// "inf", fall to the size arms. For example, panzer 3 gives (4, 6, 3, 6), mech 1 gives (2, 1,
    /// 1, 2), inf 3 gives (8, 0, 4, 2), and inf 1 reaches the default (2, 0, 1, 0).
    /// </summary>
    static (int manpower, int panzers, int canons, int camions) Forces(string type, int size) => (type, size) switch
    {
        ("panzer", 3) => (4, 6, 3, 6),
        ("panzer", _) => (2, 3, 1, 3),
        ("mech", 2) => (2, 4, 1, 2),
        ("mech", _) => (2, 1, 1, 2),
        ("corpRapid", 2) => (3, 1, 1, 2),
        ("corpRapid", _) => (2, 0, 1, 1),
        ("cav", 2) => (3, 0, 1, 0),
        ("cav", _) => (2, 0, 0, 0),
        (_, 3) => (8, 0, 4, 2),
        (_, 2) => (4, 0, 2, 1),
        _ => (2, 0, 1, 0),
    };

    /// <summary>
    /// The first matching test wins, in the order milice, minor, elite, then side. SLOV, marked
    /// "minor", gets (1, 3, 2, 1); an axis army without those traits gets (2, 5, 5, 3) and a Soviet
    /// one gets (0, 3, 0, 1). Traits such as "finn", "para" or "fort" leave the profile at its side
    /// default.
    /// </summary>
    static (int qualite, int cohesion, int experience, int expCommandement) Profile(string side, string traits) =>
        traits.Contains("milice") ? (0, 2, 0, 0)
        : traits.Contains("minor") ? (1, 3, 2, 1)
        : traits.Contains("elite") ? (1, 4, 2, 2)
        : side == "axe" ? (2, 5, 5, 3)
        : (0, 3, 0, 1);

    /// <summary>
    /// Fills public fields of target by name from the board, one field for each entry in links.
    /// </summary>
    static void Assign(object target, string links, Dictionary<string, GameObject> board)
    {
        foreach (var link in links.Split(' '))
        {
            var parts = link.Split('=');
            // GetField with no flags finds public fields only, and an unknown name throws rather
            // than being skipped.
            var field = target.GetType().GetField(parts[0]) ?? throw new MissingFieldException(target.GetType().Name, parts[0]);
            // The last part of the split is the board key, so for a bare "GANord" it is the same
            // as the field name.
            var go = board[parts[parts.Length - 1]];
            // A GameObject field gets the object itself, a Transform field gets its transform, and
            // any other field type gets the component of that type on the object, which is null
            // when the object lacks it.
            field.SetValue(target, field.FieldType == typeof(GameObject) ? go : field.FieldType == typeof(Transform) ? go.transform : (object)go.GetComponent(field.FieldType));
        }
    }

    /// <summary>
    /// Sets a public field by name through reflection and throws MissingFieldException when the
    /// type has no such field; SetValue throws if the value does not fit the field's type.
    /// </summary>
    static void Set(object target, string field, object value) =>
        (target.GetType().GetField(field) ?? throw new MissingFieldException(target.GetType().Name, field)).SetValue(target, value);
}
