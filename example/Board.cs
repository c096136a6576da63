// The board of the game's scene: armies and operations (to be written).
using UnityEngine;

public static class Board
{
    public static void Build(Transform armeesAxe, Transform armeesRusses, GameObject operationList, OperationEventManager oem, EventsManager events, NextTurn nextTurn)
    {
    }
}
