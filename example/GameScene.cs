/*
 * Builds a whole game scene in code and lets a text script play it. The constructor makes the
 * camera, an ItemData holding money, stock, sounds and a card prefab per element, the sell area
 * with its tip, and the recipe book's slot grid. It then runs one frame so the behaviours in the
 * scene have started. Execute turns a command line into a pointer move, a button state, an
 * ItemData call or a wait, then advances frames of Step seconds. Show prints the state as text in
 * screen pixels, and Cards and Panels expose the same objects to tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code the scene that Unity would load, and plays the player's
/// commands on it, each followed by frames of the stand-in engine.
/// </summary>
public class GameScene
{
    public const float Step = 1f / 60;
    const int Width = 1600, Height = 600;
    /// <summary>
    /// Camera half-height in world units: the 600-pixel height spans 6 units, so one unit is 100
    /// pixels and world (0, 0) is pixel (800, 300).
    /// </summary>
    const float Size = 3;

    /// <summary>The base elements, then the recipe book's slots in CraftInfo's order.</summary>
    public static readonly Type[] Elements =
    {
        typeof(Water), typeof(Fire), typeof(Air), typeof(Dirt),
        typeof(Lake), typeof(Steam), typeof(Lava), typeof(Stone), typeof(Iron), typeof(Frost), typeof(Ice), typeof(Hill),
        typeof(Mountain), typeof(Sprout), typeof(Tree), typeof(Clay), typeof(Bush), typeof(Brick), typeof(Sand), typeof(Glass),
        typeof(Cloud), typeof(Snow), typeof(Rain), typeof(Storm), typeof(Energy), typeof(River), typeof(Volcano), typeof(Silicon),
        typeof(Sea), typeof(Block), typeof(Tool), typeof(Gold), typeof(Wood), typeof(Coal), typeof(Ocean), typeof(House),
        typeof(City), typeof(Bake), typeof(Board), typeof(Metal), typeof(Pickaxe), typeof(Copper), typeof(Life), typeof(Magnet),
        typeof(Axe)
    };

    public readonly ItemData Item;
    public readonly GameObject Table, Cursor, Tip;
    public readonly CraftInfo Book;
    public readonly GameObject[] Panels;
    readonly Dictionary<string, Action> buttons;

    public GameScene()
    {
        // Resets the engine's static scene and pointer, so objects, coroutines or a held button
        // from an earlier GameScene do not carry over.
        Engine.NewScene();
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0f, 0f, -10f);
        var view = camera.AddComponent<Camera>();
        view.orthographicSize = Size;
        view.pixelWidth = Width;
        view.pixelHeight = Height;
        Item = camera.AddComponent<ItemData>();
        Item.Cost = new float[] { 1, 1, 1, 1 };
        Item.Item = new bool[2];
        Item.Clip = new[] { new AudioClip { name = "sell" }, new AudioClip { name = "steam" }, new AudioClip { name = "stone" } };
        Item.Main = camera.AddComponent<AudioSource>();
        Item.txtMoney = Hud("Money");
        Item.txtSecMoney = Hud("Income");
        Item.ColWater = Hud("Water stock");
        Item.ColFire = Hud("Fire stock");
        Item.ColAir = Hud("Air stock");
        Item.ColDirt = Hud("Dirt stock");
        var bigTable = new GameObject("Big table");
        bigTable.SetActive(false);
        Item.Stol = new[] { new GameObject("Small table"), bigTable };
        Item.Shop = new GameObject("Shop");
        // Cards() reads only this object's children, so a card or burst counts once the game lays
        // it under this table.
        Table = new GameObject("Стол");
        Cursor = new GameObject("Cursor");
        Cursor.AddComponent<Cursor>();
        // A type with no matching ItemData field makes GetField return null and the constructor
        // throw.
        foreach (var type in Elements)
            typeof(ItemData).GetField(type.Name).SetValue(Item, Card(type).transform);
        var burst = new GameObject("Particle_01");
        // Del is how Cards tells a burst from a card, and copies of this prefab keep it.
        burst.AddComponent<Del>();
        Engine.MakePrefab(burst);
        Item.Particle_01 = burst.transform;

        var sell = new GameObject("SELL") { tag = "SELL" };
        // The 2 by 2 unit area centred at (-1, -2) covers pixels 600 to 800 across and 0 to 200
        // up, so a pointer at 700 150 is over it.
        sell.transform.position = new Vector3(-1f, -2f, 0f);
        sell.AddComponent<Collider2D>().size = new Vector2(2f, 2f);
        Tip = new GameObject("Sell tip");
        Tip.SetActive(false);
        var tip = sell.AddComponent<MouseOn>();
        tip.Text = Tip;
        tip.TextT = Tip.transform;
        tip.way_curs = Cursor.transform;

        var book = new GameObject("Recipe book");
        Book = book.AddComponent<CraftInfo>();
        Book.ID = Item;
        Book.Color = new[] { new Color(1f, 1f, 1f, 1f), new Color(0.3f, 0.3f, 0.3f, 1f) };
        int slots = Elements.Length - 4;
        Book.IcoElem = new GameObject[slots];
        Book.IcoClosed = new GameObject[slots];
        Book.Craft = new GameObject[slots];
        Book.Sp = new Image[slots];
        Panels = new GameObject[slots];
        for (int i = 0; i < slots; i++)
        {
            var name = Elements[i + 4].Name;
            var slot = new GameObject(name + " slot");
            // Slots fill rows of eight from the top left: slot 8, Mountain, sits at (0.5, 1.5),
            // which is pixel 850 450, and slot 40, Axe, sits alone on the sixth row at pixel 850
            // 50; the 0.8-unit colliders leave gaps where no slot is hovered.
            slot.transform.position = new Vector3(0.5f + i % 8, 2.5f - i / 8, 0f);
            slot.transform.parent = book.transform;
            slot.AddComponent<Collider2D>().size = new Vector2(0.8f, 0.8f);
            Book.Sp[i] = slot.AddComponent<Image>();
            Book.IcoElem[i] = Child(slot, name + " icon");
            Book.IcoClosed[i] = Child(slot, name + " locked");
            Panels[i] = Child(slot, name + " panel");
            Panels[i].SetActive(false);
            Book.Craft[i] = Child(Panels[i], name + " recipe");
            slot.AddComponent<CraftOn>().Craft = Panels[i];
        }

        buttons = new Dictionary<string, Action>
        {
            ["WaterAdd"] = Item.WaterAdd, ["FireAdd"] = Item.FireAdd, ["AirAdd"] = Item.AirAdd, ["DirtAdd"] = Item.DirtAdd,
            ["BuyWater"] = Item.BuyWater, ["BuyFire"] = Item.BuyFire, ["BuyAir"] = Item.BuyAir, ["BuyDirt"] = Item.BuyDirt,
            ["BuyStol"] = Item.BuyStol
        };
        // Behaviours start lazily on a frame, so this frame runs their Start before the first
        // command.
        Engine.Frame(Step);
    }

    /// <summary>Plays one command line and returns what it prints.</summary>
    public string Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The key is the first word plus the word count, so move 1000 200 becomes move3 and a
        // wrong count reports Unknown command; a blank line gives an empty key and returns without
        // a frame.
        var command = words.Length > 0 ? words[0] + words.Length : "";
        float x = 0, y = 0;
        int frames = 1;
        // The && short-circuits, so y is parsed only for move and only after x parsed.
        if ((command == "move3" || command == "wait2") && (!Number(words[1], out x) || command == "move3" && !Number(words[2], out y)))
            return "Bad number: " + line + "\n";
        if (command == "move3")
            Input.mousePosition = new Vector3(x, y, 0f);
        else if (command == "down1" || command == "up1")
            Input.LeftButton = command == "down1";
        else if (command == "click2" && buttons.ContainsKey(words[1]))
            buttons[words[1]]();
        else if (command == "wait2")
            frames = (int)Math.Round(x * 60);
        else if (command == "show1")
            return Show();
        else
            return command == "" ? "" : "Unknown command: " + line + "\n";
        // Accepted commands other than show run one frame, and wait runs round(seconds × 60)
        // frames: 0.05 gives 3, 0.02 gives 1, and a wait under 1/120 s runs none.
        for (; frames > 0; frames--)
            Engine.Frame(Step);
        return "";
    }

    string Show()
    {
        var screen = new StringBuilder();
        screen.AppendLine($"Money {Item.txtMoney.text} {Item.txtSecMoney.text}");
        screen.AppendLine($"Stock Water {Item.ColWater.text}, Fire {Item.ColFire.text}, Air {Item.ColAir.text}, Dirt {Item.ColDirt.text}");
        screen.AppendLine((Item.Stol[1].activeSelf ? "Big table" : "Small table") + (Item.Shop.activeSelf ? ", shop open" : ", shop closed"));
        // Child 0 is the name label that Card made, so shown means that label is active.
        foreach (var card in Cards())
            screen.AppendLine($"Card {card.tag} at {Pixels(card.transform.position)}, name " + (card.transform.GetChild(0).gameObject.activeSelf ? "shown" : "hidden"));
        screen.AppendLine($"Bursts {Cards(true).Count}");
        var open = new List<string>();
        for (int i = 0; i < Panels.Length; i++)
        {
            if (Book.IcoElem[i].activeSelf)
                open.Add(Elements[i + 4].Name);
            if (Panels[i].activeSelf)
                screen.AppendLine($"Recipe panel {Elements[i + 4].Name} at {Pixels(Panels[i].transform.position)}, recipe " + (Book.Craft[i].activeSelf ? "shown" : "locked"));
        }
        screen.AppendLine("Book " + (open.Count > 0 ? string.Join(", ", open) : "none open"));
        if (Tip.activeSelf)
            screen.AppendLine($"Sell tip at {Pixels(Tip.transform.position)}");
        var sounds = new List<string>();
        foreach (var clip in Item.Main.Played)
            sounds.Add(clip.name);
        // Because the list is cleared after reading, each show lists only the sounds played since
        // the previous one.
        Item.Main.Played.Clear();
        screen.AppendLine("Sounds " + (sounds.Count > 0 ? string.Join(", ", sounds) : "none"));
        return screen.ToString();
    }

    /// <summary>The cards on the table, or with bursts set the bursts, in the order they were laid.</summary>
    public List<GameObject> Cards(bool bursts = false)
    {
        var cards = new List<GameObject>();
        // The order is the table's child order, so the first card laid is Cards()[0].
        for (int i = 0; i < Table.transform.childCount; i++)
        {
            var card = Table.transform.GetChild(i).gameObject;
            if ((card.GetComponent<Del>() != null) == bursts)
                cards.Add(card);
        }
        return cards;
    }

    static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static string Pixels(Vector3 world)
    {
        // At 100 pixels per unit about the screen centre, world (2, -1) prints 1000 200, rounded
        // to whole pixels.
        return $"{Width / 2 + world.x * Height / (2 * Size):0} {Height / 2 + world.y * Height / (2 * Size):0}";
    }

    static Text Hud(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.position = parent.transform.position;
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Card(Type element)
    {
        // The card gets a collider for picking and a hidden name label, which the element
        // component receives as TextName. MakePrefab then takes the card out of the scene, so only
        // copies appear on the table.
        var card = new GameObject(element.Name) { tag = element.Name };
        card.AddComponent<Collider2D>();
        var label = Child(card, element.Name + " name");
        label.SetActive(false);
        element.GetField("TextName").SetValue(card.AddComponent(element), label);
        Engine.MakePrefab(card);
        return card;
    }
}
