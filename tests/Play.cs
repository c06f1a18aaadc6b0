using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's scene is one for the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new scene of the example for each test, played as the player does.</summary>
public abstract class Play
{
    protected readonly GameScene Scene = new GameScene();

    protected string Run(params string[] commands)
    {
        var output = "";
        foreach (var command in commands)
            output += Scene.Execute(command);
        return output;
    }

    /// <summary>Spawns a Water and a Fire with the buttons and drops the Fire on the Water.</summary>
    protected void DropFireOnWater()
    {
        Run("move 800 300", "click WaterAdd", "move 1000 300", "click FireAdd", "move 1000 400", "down", "move 820 400", "up");
    }

    /// <summary>Lays a card of the element on the table at the screen point, as ItemData spawns one.</summary>
    protected void Place(string element, float x, float y)
    {
        var prefab = (Transform)typeof(ItemData).GetField(element).GetValue(Scene.Item);
        Object.Instantiate(prefab, Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10f)), prefab.rotation, Scene.Table.transform);
    }

    protected List<string> Sounds()
    {
        var sounds = new List<string>();
        foreach (var clip in Scene.Item.Main.Played)
            sounds.Add(clip.name);
        return sounds;
    }
}
