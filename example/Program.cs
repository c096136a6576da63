using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host.Boot(GameScene.Load);
        Host.Frame();
        System.Console.WriteLine("menu: " + MenuManager.menuManager.PlayGermanTmp.text);
    }
}
