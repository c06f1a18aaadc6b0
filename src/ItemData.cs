/*
 * Tracks the player's money, income per second, stock of the four base elements, and the prefabs
 * for every element. The Buy methods spend money (checked against Cost) to raise a stock count.
 * The Add methods spend one unit of stock to spawn that element one unit above the Cursor object,
 * parented under the object found by name in Start. The Profit coroutine turns SecMoney into
 * money, and Update copies the values into the UI texts every frame. Element scripts such as Water
 * and Wood look up this component on Main Camera to spawn prefabs, set flags and raise SecMoney.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemData : MonoBehaviour
{
    public float Money, SecMoney;
    /// <summary>
    /// Entries 0 to 3 are the prices used by BuyWater, BuyFire, BuyAir and BuyDirt in that order.
    /// </summary>
    public float[] Cost;
    public Transform way_curs, Me;
    public GameObject Canvas;
    public Transform Water, Fire, Air, Dirt, Sprout, Steam, Frost, Ice, Tree, Cloud, Snow, Hill, Mountain, Lava, Lake, Clay,
        Stone, Sand, Iron, Glass, Bush, Brick, Rain, Storm, Energy, River, Volcano, Silicon, Sea, Block, Tool, Gold, Wood, Coal, 
        Ocean, House, City, Bake, Board, Metal, Pickaxe, Copper, Life,Magnet, Axe;
    public bool bSprout, bSteam, bFrost, bIce, bTree, bCloud, bSnow, bHill, bMountain, bLava, bLake, bClay,
        bStone, bSand, bIron, bGlass, bBush, bBrick, bRain, bStorm, bEnergy, bRiver, bVolcano, bSilicon, bSea, bBlock, bTool, bGold, bWood, bCoal, 
        bOcean, bHouse, bCity, bBake, bBoard, bMetal, bPickaxe, bCopper, bLife, bMagnet, bAxe;
    /// <summary>
    /// Index 0 is set by Water when it makes a Lake.
    /// </summary>
    public bool[] Item;
    public GameObject[] RED;
    /// <summary>
    /// Stock left for each base element; Start sets each to 10, Add methods take one and Buy
    /// methods give one.
    /// </summary>
    public int AddWater, AddFire, AddAir, AddDirt;
    public Text txtMoney, txtSecMoney,ColWater, ColFire, ColAir, ColDirt;
    public Transform Particle_01;
    public AudioClip[] Clip;
    public AudioSource Main;
    /// <summary>
    /// BuyStol hides entry 0 and shows entry 1, so the array needs at least two entries.
    /// </summary>
    public GameObject[] Stol;
    public GameObject Shop;
    void Start()
    {
        AddWater = 10;
        AddFire = 10;
        AddAir = 10;
        AddDirt = 10;
        // Every spawned element is parented under this object, so it must exist when Start runs or
        // the Add methods will fail.
        Canvas = GameObject.Find("Стол");
        Me = gameObject.transform;
        way_curs = GameObject.Find("Cursor").transform;
        StartCoroutine(Profit());
    }
    void Update()
    {
        ColWater.text = AddWater.ToString();
        ColFire.text = AddFire.ToString();
        ColAir.text = AddAir.ToString();
        ColDirt.text = AddDirt.ToString();
        // N1 gives one decimal place with the current culture's group separators, for example
        // 1234.56 shows as "§1,234.6" in an English culture.
        txtMoney.text = "§" + Money.ToString("N1");
        txtSecMoney.text = "+" + SecMoney.ToString("N1") + "/sec";
    }
    public void BuyStol()
    {
        // Fixed price of 500; with 620 money the player is left with 120, while with 499 nothing
        // happens.
        if (Money >= 500)
        {
            Money = Money - 500;
            Stol[0].gameObject.SetActive(false);
            Stol[1].gameObject.SetActive(true);
            Shop.gameObject.SetActive(false);
            Main.PlayOneShot(Clip[0]);
        }
    }
    public void SellSFX()
    {
        Main.PlayOneShot(Clip[0]);
    }
    public void SteamSFX()
    {
        Main.PlayOneShot(Clip[1]);
    }
    public void StoneSFX()
    {
        Main.PlayOneShot(Clip[2]);
    }
    public void BuyWater()
    {
        // The check uses >=, so a player holding exactly the price can buy and ends at zero.
        if (Money >= Cost[0])
        {
            SellSFX();
            AddWater = AddWater + 1;
            Money = Money - Cost[0];
        }
    }
    public void BuyFire()
    {
        if (Money >= Cost[1])
        {
            SellSFX();
            AddFire = AddFire + 1;
            Money = Money - Cost[1];
        }
    }
    public void BuyAir()
    {
        if (Money >= Cost[2])
        {
            SellSFX();
            AddAir = AddAir + 1;
            Money = Money - Cost[2];
        }
    }
    public void BuyDirt()
    {
        if (Money >= Cost[3])
        {
            SellSFX();
            AddDirt = AddDirt + 1;
            Money = Money - Cost[3];
        }
    }
    public void WaterAdd()
    {
        // The guard stops the stock from going negative; when the count is zero the click does
        // nothing.
        if (AddWater > 0)
        {
            Instantiate(Water, way_curs.position + new Vector3(0f, 1f, 0f), way_curs.rotation, Canvas.transform);
            AddWater--;
        }
    }
    public void FireAdd()
    {
        if (AddFire > 0)
        {
            Instantiate(Fire, way_curs.position + new Vector3(0f, 1f, 0f), way_curs.rotation, Canvas.transform);
            AddFire--;
        }
    }
    public void AirAdd()
    {
        if (AddAir > 0)
        {
            Instantiate(Air, way_curs.position + new Vector3(0f, 1f, 0f), way_curs.rotation, Canvas.transform);
            AddAir--;
        }
    }
    public void DirtAdd()
    {
        if (AddDirt > 0)
        {
            Instantiate(Dirt, way_curs.position + new Vector3(0f, 1f, 0f), way_curs.rotation, Canvas.transform);
            AddDirt--;
        }
    }
    IEnumerator Profit()
    {
        while (true)
        {
            // Each tick adds a tenth of SecMoney, so SecMoney 3 yields 0.3 per tick, about 3 per
            // second. WaitForSeconds uses scaled time and resumes on a frame, so the real rate can
            // be slightly lower.
            yield return new WaitForSeconds(0.1f);
            Money = Money + (SecMoney / 10);
        }
    }
}
