/*
 * Shows the chosen side's events one per call, advancing a shared counter, and starts the
 * next-turn fade once none remain.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class EventsManager : MonoBehaviour
{
    public void checkEtDisplayEvents(string side) {
        List<string> ListEvents = new List<string>();
        string theEvent ="";

        // Any other side keeps the empty list, so it goes straight to the next-turn fade.
        if (side == "axe") {
            ListEvents = ListEventsAxe;
        } else if (side == "rus") {
            ListEvents = ListEventsRus;
        }
        
    if (eventnbre >= 0 && eventnbre < ListEvents.Count && ListEvents.Count != 0) {
            theEvent = ListEvents[eventnbre];
            eventnbre = eventnbre + 1;
            DisplayEvent(theEvent);
        }
        else {
            coroutine = NextTurn.nexturn.FonduNextTurnDisappear(0.25f);
            StartCoroutine(coroutine);
        }
    }

}
