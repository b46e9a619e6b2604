using UnityEngine;

/// <summary>
/// Build indices of the cashier game's scenes.
/// </summary>
public class Scene
{
    public enum ScenesName
    {
        MainMenu = 0,
        LevelSelection = 6,
        Gameplay = 7,
        Store = 8,
        Car = 9
    }
}
