/*
 * Keeps the discovery panel in step with the unlock flags on ID. Every frame Update reads 41 bool
 * flags and, for each one, sets the matching slot of four parallel arrays. An unlocked flag shows
 * IcoElem[i] and Craft[i], hides IcoClosed[i] and tints Sp[i] with Color[0]; a locked flag does
 * the reverse and uses Color[1]. Because the whole state is rewritten each frame, the panel
 * follows any change to a flag, including a change back to false, within one frame. Nothing here
 * assigns ID, so it must be set before the first Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraftInfo : MonoBehaviour
{
    //Вещи которые показывают открыта вода или нет и Рецепты КРАФТА//////////////
    public ItemData ID;
    /// <summary>
    /// Icons for unlocked entries. Slot i must belong to the same element as slot i of IcoClosed,
    /// Craft and Sp, and the array needs at least 41 slots (0 to 40), or Update throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] IcoElem;
    /// <summary>
    /// Placeholder icons shown instead of IcoElem while an entry is locked; they use the same slot
    /// layout and count.
    /// </summary>
    public GameObject[] IcoClosed;
    /// <summary>
    /// Recipe objects, visible only for unlocked entries and indexed like IcoElem.
    /// </summary>
    public GameObject[] Craft;
    /// <summary>
    /// Images recoloured every frame, one per entry, so any tint set elsewhere is overwritten on
    /// the next Update.
    /// </summary>
    public Image[] Sp;
    /// <summary>
    /// Only slots 0 and 1 are read, 0 for unlocked and 1 for locked, so at least two colours are
    /// needed.
    /// </summary>
    public Color[] Color;

    /// <summary>
    /// Each pair of ifs tests one flag for true and then for false. A bool is always one or the
    /// other, so exactly one branch runs per entry, giving 4 writes × 41 entries = 164 property
    /// writes per frame even when nothing changed.
    /// </summary>
    private void Update()
    {
        if(ID.bLake == true)
        {
            // Slot 0 belongs to bLake. The flag-to-index pairing exists only in this method, so
            // reordering the Inspector arrays without editing here shows the wrong icons.
            IcoElem[0].gameObject.SetActive(true);
            IcoClosed[0].gameObject.SetActive(false);
            Craft[0].gameObject.SetActive(true);
            Sp[0].color = Color[0];
        }

        if(ID.bLake == false)
        {
            // Locked state: the closed icon replaces the element icon, the recipe hides, and Sp[0]
            // takes Color[1].
            IcoElem[0].gameObject.SetActive(false);
            IcoClosed[0].gameObject.SetActive(true);
            Craft[0].gameObject.SetActive(false);
            Sp[0].color = Color[1];
        }
    /// STEAM
        if(ID.bSteam == true)
        {
            // Slot 1 follows bSteam. Both branches must touch the same four objects, or one would
            // keep a stale state after the flag flips.
            IcoElem[1].gameObject.SetActive(true);
            IcoClosed[1].gameObject.SetActive(false);
            Craft[1].gameObject.SetActive(true);
            Sp[1].color = Color[0];
        }

        if(ID.bSteam == false)
        {
            IcoElem[1].gameObject.SetActive(false);
            IcoClosed[1].gameObject.SetActive(true);
            Craft[1].gameObject.SetActive(false);
            Sp[1].color = Color[1];
        }

    /// LAVA

        if(ID.bLava == true)
        {
            // Slot 2 follows bLava.
            IcoElem[2].gameObject.SetActive(true);
            IcoClosed[2].gameObject.SetActive(false);
            Craft[2].gameObject.SetActive(true);
            Sp[2].color = Color[0];
        }

        if(ID.bLava == false)
        {
            IcoElem[2].gameObject.SetActive(false);
            IcoClosed[2].gameObject.SetActive(true);
            Craft[2].gameObject.SetActive(false);
            Sp[2].color = Color[1];
        }

    /// STONE
        if(ID.bStone == true)
        {
            // Slot 3 is bStone. Every entry uses one slot number across all arrays, e.g. Craft[3]
            // and Sp[3] both belong to stone.
            IcoElem[3].gameObject.SetActive(true);
            IcoClosed[3].gameObject.SetActive(false);
            Craft[3].gameObject.SetActive(true);
            Sp[3].color = Color[0];
        }

        if(ID.bStone == false)
        {
            IcoElem[3].gameObject.SetActive(false);
            IcoClosed[3].gameObject.SetActive(true);
            Craft[3].gameObject.SetActive(false);
            Sp[3].color = Color[1];
        }

    /// IRON

        if(ID.bIron == true)
        {
            // Slot 4 follows bIron; Bake looks for the Iron tag when making Metal.
            IcoElem[4].gameObject.SetActive(true);
            IcoClosed[4].gameObject.SetActive(false);
            Craft[4].gameObject.SetActive(true);
            Sp[4].color = Color[0];
        }

        if(ID.bIron == false)
        {
            IcoElem[4].gameObject.SetActive(false);
            IcoClosed[4].gameObject.SetActive(true);
            Craft[4].gameObject.SetActive(false);
            Sp[4].color = Color[1];
        }
    
    /// FROST
    
        if(ID.bFrost == true)
        {
            // Slot 5 follows bFrost, which Air sets when two Air cards merge, so this entry
            // unlocks on the next frame.
            IcoElem[5].gameObject.SetActive(true);
            IcoClosed[5].gameObject.SetActive(false);
            Craft[5].gameObject.SetActive(true);
            Sp[5].color = Color[0];
        }

        if(ID.bFrost == false)
        {
            IcoElem[5].gameObject.SetActive(false);
            IcoClosed[5].gameObject.SetActive(true);
            Craft[5].gameObject.SetActive(false);
            Sp[5].color = Color[1];
        }

    /// ICE
        if(ID.bIce == true)
        {
            // Slot 6 follows bIce.
            IcoElem[6].gameObject.SetActive(true);
            IcoClosed[6].gameObject.SetActive(false);
            Craft[6].gameObject.SetActive(true);
            Sp[6].color = Color[0];
        }

        if(ID.bIce == false)
        {
            IcoElem[6].gameObject.SetActive(false);
            IcoClosed[6].gameObject.SetActive(true);
            Craft[6].gameObject.SetActive(false);
            Sp[6].color = Color[1];
        }

    /// HILL
        if(ID.bHill == true)
        {
            // Slot 7 follows bHill.
            IcoElem[7].gameObject.SetActive(true);
            IcoClosed[7].gameObject.SetActive(false);
            Craft[7].gameObject.SetActive(true);
            Sp[7].color = Color[0];
        }

        if(ID.bHill == false)
        {
            IcoElem[7].gameObject.SetActive(false);
            IcoClosed[7].gameObject.SetActive(true);
            Craft[7].gameObject.SetActive(false);
            Sp[7].color = Color[1];
        }

    /// MOUNTAIN

        if(ID.bMountain == true)
        {
            // Slot 8 follows bMountain.
            IcoElem[8].gameObject.SetActive(true);
            IcoClosed[8].gameObject.SetActive(false);
            Craft[8].gameObject.SetActive(true);
            Sp[8].color = Color[0];
        }

        if(ID.bMountain == false)
        {
            IcoElem[8].gameObject.SetActive(false);
            IcoClosed[8].gameObject.SetActive(true);
            Craft[8].gameObject.SetActive(false);
            Sp[8].color = Color[1];
        }

    /// SPROUT

        if(ID.bSprout == true)
        {
            // Slot 9 follows bSprout.
            IcoElem[9].gameObject.SetActive(true);
            IcoClosed[9].gameObject.SetActive(false);
            Craft[9].gameObject.SetActive(true);
            Sp[9].color = Color[0];
        }

        if(ID.bSprout == false)
        {
            IcoElem[9].gameObject.SetActive(false);
            IcoClosed[9].gameObject.SetActive(true);
            Craft[9].gameObject.SetActive(false);
            Sp[9].color = Color[1];
        }


    /// TREE

        if(ID.bTree == true)
        {
            // Slot 10 follows bTree.
            IcoElem[10].gameObject.SetActive(true);
            IcoClosed[10].gameObject.SetActive(false);
            Craft[10].gameObject.SetActive(true);
            Sp[10].color = Color[0];
        }

        if(ID.bTree == false)
        {
            IcoElem[10].gameObject.SetActive(false);
            IcoClosed[10].gameObject.SetActive(true);
            Craft[10].gameObject.SetActive(false);
            Sp[10].color = Color[1];
        }

    /// CLAY

        if(ID.bClay == true)
        {
            // Slot 11 follows bClay.
            IcoElem[11].gameObject.SetActive(true);
            IcoClosed[11].gameObject.SetActive(false);
            Craft[11].gameObject.SetActive(true);
            Sp[11].color = Color[0];
        }

        if(ID.bClay == false)
        {
            IcoElem[11].gameObject.SetActive(false);
            IcoClosed[11].gameObject.SetActive(true);
            Craft[11].gameObject.SetActive(false);
            Sp[11].color = Color[1];
        }

    /// BUSH

        if(ID.bBush == true)
        {
            // Slot 12 follows bBush.
            IcoElem[12].gameObject.SetActive(true);
            IcoClosed[12].gameObject.SetActive(false);
            Craft[12].gameObject.SetActive(true);
            Sp[12].color = Color[0];
        }

        if(ID.bBush == false)
        {
            IcoElem[12].gameObject.SetActive(false);
            IcoClosed[12].gameObject.SetActive(true);
            Craft[12].gameObject.SetActive(false);
            Sp[12].color = Color[1];
        }


    /// BRICK

        if(ID.bBrick == true)
        {
            // Slot 13 follows bBrick.
            IcoElem[13].gameObject.SetActive(true);
            IcoClosed[13].gameObject.SetActive(false);
            Craft[13].gameObject.SetActive(true);
            Sp[13].color = Color[0];
        }

        if(ID.bBrick == false)
        {
            IcoElem[13].gameObject.SetActive(false);
            IcoClosed[13].gameObject.SetActive(true);
            Craft[13].gameObject.SetActive(false);
            Sp[13].color = Color[1];
        }


    /// SAND

        if(ID.bSand == true)
        {
            // Slot 14 follows bSand.
            IcoElem[14].gameObject.SetActive(true);
            IcoClosed[14].gameObject.SetActive(false);
            Craft[14].gameObject.SetActive(true);
            Sp[14].color = Color[0];
        }

        if(ID.bSand == false)
        {
            IcoElem[14].gameObject.SetActive(false);
            IcoClosed[14].gameObject.SetActive(true);
            Craft[14].gameObject.SetActive(false);
            Sp[14].color = Color[1];
        }

    /// GLASS

        if(ID.bGlass == true)
        {
            // Slot 15 follows bGlass; Block merges with a Glass-tagged card to make House.
            IcoElem[15].gameObject.SetActive(true);
            IcoClosed[15].gameObject.SetActive(false);
            Craft[15].gameObject.SetActive(true);
            Sp[15].color = Color[0];
        }

        if(ID.bGlass == false)
        {
            IcoElem[15].gameObject.SetActive(false);
            IcoClosed[15].gameObject.SetActive(true);
            Craft[15].gameObject.SetActive(false);
            Sp[15].color = Color[1];
        }

/// CLOUD

        if(ID.bCloud == true)
        {
            // Slot 16 follows bCloud.
            IcoElem[16].gameObject.SetActive(true);
            IcoClosed[16].gameObject.SetActive(false);
            Craft[16].gameObject.SetActive(true);
            Sp[16].color = Color[0];
        }

        if(ID.bCloud == false)
        {
            IcoElem[16].gameObject.SetActive(false);
            IcoClosed[16].gameObject.SetActive(true);
            Craft[16].gameObject.SetActive(false);
            Sp[16].color = Color[1];
        }

    /// SNOW

        if(ID.bSnow == true)
        {
            // Slot 17 follows bSnow.
            IcoElem[17].gameObject.SetActive(true);
            IcoClosed[17].gameObject.SetActive(false);
            Craft[17].gameObject.SetActive(true);
            Sp[17].color = Color[0];
        }

        if(ID.bSnow == false)
        {
            IcoElem[17].gameObject.SetActive(false);
            IcoClosed[17].gameObject.SetActive(true);
            Craft[17].gameObject.SetActive(false);
            Sp[17].color = Color[1];
        }
    
    /// RAIN

        if(ID.bRain == true)
        {
            // Slot 18 follows bRain.
            IcoElem[18].gameObject.SetActive(true);
            IcoClosed[18].gameObject.SetActive(false);
            Craft[18].gameObject.SetActive(true);
            Sp[18].color = Color[0];
        }

        if(ID.bRain == false)
        {
            IcoElem[18].gameObject.SetActive(false);
            IcoClosed[18].gameObject.SetActive(true);
            Craft[18].gameObject.SetActive(false);
            Sp[18].color = Color[1];
        }

    /// STORM
        if(ID.bStorm == true)
        {
            // Slot 19 follows bStorm.
            IcoElem[19].gameObject.SetActive(true);
            IcoClosed[19].gameObject.SetActive(false);
            Craft[19].gameObject.SetActive(true);
            Sp[19].color = Color[0];
        }

        if(ID.bStorm == false)
        {
            IcoElem[19].gameObject.SetActive(false);
            IcoClosed[19].gameObject.SetActive(true);
            Craft[19].gameObject.SetActive(false);
            Sp[19].color = Color[1];
        }

    /// ENERGY

        if(ID.bEnergy == true)
        {
            // Slot 20 follows bEnergy.
            IcoElem[20].gameObject.SetActive(true);
            IcoClosed[20].gameObject.SetActive(false);
            Craft[20].gameObject.SetActive(true);
            Sp[20].color = Color[0];
        }

        if(ID.bEnergy == false)
        {
            IcoElem[20].gameObject.SetActive(false);
            IcoClosed[20].gameObject.SetActive(true);
            Craft[20].gameObject.SetActive(false);
            Sp[20].color = Color[1];
        }

    /// RIVER


        if(ID.bRiver == true)
        {
            // Slot 21 follows bRiver.
            IcoElem[21].gameObject.SetActive(true);
            IcoClosed[21].gameObject.SetActive(false);
            Craft[21].gameObject.SetActive(true);
            Sp[21].color = Color[0];
        }

        if(ID.bRiver == false)
        {
            IcoElem[21].gameObject.SetActive(false);
            IcoClosed[21].gameObject.SetActive(true);
            Craft[21].gameObject.SetActive(false);
            Sp[21].color = Color[1];
        }

    /// VOLCANO

        if(ID.bVolcano == true)
        {
            // Slot 22 follows bVolcano.
            IcoElem[22].gameObject.SetActive(true);
            IcoClosed[22].gameObject.SetActive(false);
            Craft[22].gameObject.SetActive(true);
            Sp[22].color = Color[0];
        }

        if(ID.bVolcano == false)
        {
            IcoElem[22].gameObject.SetActive(false);
            IcoClosed[22].gameObject.SetActive(true);
            Craft[22].gameObject.SetActive(false);
            Sp[22].color = Color[1];
        }

    /// SILICON

        if(ID.bSilicon == true)
        {
            // Slot 23 follows bSilicon.
            IcoElem[23].gameObject.SetActive(true);
            IcoClosed[23].gameObject.SetActive(false);
            Craft[23].gameObject.SetActive(true);
            Sp[23].color = Color[0];
        }

        if(ID.bSilicon == false)
        {
            IcoElem[23].gameObject.SetActive(false);
            IcoClosed[23].gameObject.SetActive(true);
            Craft[23].gameObject.SetActive(false);
            Sp[23].color = Color[1];
        }
    /// SEA

        if(ID.bSea == true)
        {
            // Slot 24 follows bSea.
            IcoElem[24].gameObject.SetActive(true);
            IcoClosed[24].gameObject.SetActive(false);
            Craft[24].gameObject.SetActive(true);
            Sp[24].color = Color[0];
        }

        if(ID.bSea == false)
        {
            IcoElem[24].gameObject.SetActive(false);
            IcoClosed[24].gameObject.SetActive(true);
            Craft[24].gameObject.SetActive(false);
            Sp[24].color = Color[1];
        }

    /// BLOCK

        if(ID.bBlock == true)
        {
            // Slot 25 follows bBlock.
            IcoElem[25].gameObject.SetActive(true);
            IcoClosed[25].gameObject.SetActive(false);
            Craft[25].gameObject.SetActive(true);
            Sp[25].color = Color[0];
        }

        if(ID.bBlock == false)
        {
            IcoElem[25].gameObject.SetActive(false);
            IcoClosed[25].gameObject.SetActive(true);
            Craft[25].gameObject.SetActive(false);
            Sp[25].color = Color[1];
        }

    /// TOOL

        if(ID.bTool == true)
        {
            // Slot 26 follows bTool.
            IcoElem[26].gameObject.SetActive(true);
            IcoClosed[26].gameObject.SetActive(false);
            Craft[26].gameObject.SetActive(true);
            Sp[26].color = Color[0];
        }

        if(ID.bTool == false)
        {
            IcoElem[26].gameObject.SetActive(false);
            IcoClosed[26].gameObject.SetActive(true);
            Craft[26].gameObject.SetActive(false);
            Sp[26].color = Color[1];
        }

    /// GOLD

        if(ID.bGold == true)
        {
            // Slot 27 follows bGold.
            IcoElem[27].gameObject.SetActive(true);
            IcoClosed[27].gameObject.SetActive(false);
            Craft[27].gameObject.SetActive(true);
            Sp[27].color = Color[0];
        }

        if(ID.bGold == false)
        {
            IcoElem[27].gameObject.SetActive(false);
            IcoClosed[27].gameObject.SetActive(true);
            Craft[27].gameObject.SetActive(false);
            Sp[27].color = Color[1];
        }

    /// WOOD

        if(ID.bWood == true)
        {
            // Slot 28 follows bWood.
            IcoElem[28].gameObject.SetActive(true);
            IcoClosed[28].gameObject.SetActive(false);
            Craft[28].gameObject.SetActive(true);
            Sp[28].color = Color[0];
        }

        if(ID.bWood == false)
        {
            IcoElem[28].gameObject.SetActive(false);
            IcoClosed[28].gameObject.SetActive(true);
            Craft[28].gameObject.SetActive(false);
            Sp[28].color = Color[1];
        }

    /// COAL


        if(ID.bCoal == true)
        {
            // Slot 29 follows bCoal; Block merges with a Coal-tagged card to make Bake.
            IcoElem[29].gameObject.SetActive(true);
            IcoClosed[29].gameObject.SetActive(false);
            Craft[29].gameObject.SetActive(true);
            Sp[29].color = Color[0];
        }

        if(ID.bCoal == false)
        {
            IcoElem[29].gameObject.SetActive(false);
            IcoClosed[29].gameObject.SetActive(true);
            Craft[29].gameObject.SetActive(false);
            Sp[29].color = Color[1];
        }
    /// OCEAN

        if(ID.bOcean == true)
        {
            // Slot 30 follows bOcean.
            IcoElem[30].gameObject.SetActive(true);
            IcoClosed[30].gameObject.SetActive(false);
            Craft[30].gameObject.SetActive(true);
            Sp[30].color = Color[0];
        }

        if(ID.bOcean == false)
        {
            IcoElem[30].gameObject.SetActive(false);
            IcoClosed[30].gameObject.SetActive(true);
            Craft[30].gameObject.SetActive(false);
            Sp[30].color = Color[1];
        }

    /// HOUSE


        if(ID.bHouse == true)
        {
            // Slot 31 follows bHouse, which Block sets after merging with a Glass card.
            IcoElem[31].gameObject.SetActive(true);
            IcoClosed[31].gameObject.SetActive(false);
            Craft[31].gameObject.SetActive(true);
            Sp[31].color = Color[0];
        }

        if(ID.bHouse == false)
        {
            IcoElem[31].gameObject.SetActive(false);
            IcoClosed[31].gameObject.SetActive(true);
            Craft[31].gameObject.SetActive(false);
            Sp[31].color = Color[1];
        }
    /// CITY

        if(ID.bCity == true)
        {
            // Slot 32 follows bCity.
            IcoElem[32].gameObject.SetActive(true);
            IcoClosed[32].gameObject.SetActive(false);
            Craft[32].gameObject.SetActive(true);
            Sp[32].color = Color[0];
        }

        if(ID.bCity == false)
        {
            IcoElem[32].gameObject.SetActive(false);
            IcoClosed[32].gameObject.SetActive(true);
            Craft[32].gameObject.SetActive(false);
            Sp[32].color = Color[1];
        }

    /// BAKE

        if(ID.bBake == true)
        {
            // Slot 33 follows bBake, which Block sets after merging with a Coal card.
            IcoElem[33].gameObject.SetActive(true);
            IcoClosed[33].gameObject.SetActive(false);
            Craft[33].gameObject.SetActive(true);
            Sp[33].color = Color[0];
        }

        if(ID.bBake == false)
        {
            IcoElem[33].gameObject.SetActive(false);
            IcoClosed[33].gameObject.SetActive(true);
            Craft[33].gameObject.SetActive(false);
            Sp[33].color = Color[1];
        }

    /// BOARD

        if(ID.bBoard == true)
        {
            // Slot 34 follows bBoard.
            IcoElem[34].gameObject.SetActive(true);
            IcoClosed[34].gameObject.SetActive(false);
            Craft[34].gameObject.SetActive(true);
            Sp[34].color = Color[0];
        }

        if(ID.bBoard == false)
        {
            IcoElem[34].gameObject.SetActive(false);
            IcoClosed[34].gameObject.SetActive(true);
            Craft[34].gameObject.SetActive(false);
            Sp[34].color = Color[1];
        }

    /// METAL

        if(ID.bMetal == true)
        {
            // Slot 35 follows bMetal, which Bake sets after merging with an Iron card.
            IcoElem[35].gameObject.SetActive(true);
            IcoClosed[35].gameObject.SetActive(false);
            Craft[35].gameObject.SetActive(true);
            Sp[35].color = Color[0];
        }

        if(ID.bMetal == false)
        {
            IcoElem[35].gameObject.SetActive(false);
            IcoClosed[35].gameObject.SetActive(true);
            Craft[35].gameObject.SetActive(false);
            Sp[35].color = Color[1];
        }

    /// PICKAXE

        if(ID.bPickaxe == true)
        {
            // Slot 36 follows bPickaxe.
            IcoElem[36].gameObject.SetActive(true);
            IcoClosed[36].gameObject.SetActive(false);
            Craft[36].gameObject.SetActive(true);
            Sp[36].color = Color[0];
        }

        if(ID.bPickaxe == false)
        {
            IcoElem[36].gameObject.SetActive(false);
            IcoClosed[36].gameObject.SetActive(true);
            Craft[36].gameObject.SetActive(false);
            Sp[36].color = Color[1];
        }


    /// COPPER

        if(ID.bCopper == true)
        {
            // Slot 37 follows bCopper.
            IcoElem[37].gameObject.SetActive(true);
            IcoClosed[37].gameObject.SetActive(false);
            Craft[37].gameObject.SetActive(true);
            Sp[37].color = Color[0];
        }

        if(ID.bCopper == false)
        {
            IcoElem[37].gameObject.SetActive(false);
            IcoClosed[37].gameObject.SetActive(true);
            Craft[37].gameObject.SetActive(false);
            Sp[37].color = Color[1];
        }

    /// LIFE

        if(ID.bLife == true)
        {
            // Slot 38 follows bLife.
            IcoElem[38].gameObject.SetActive(true);
            IcoClosed[38].gameObject.SetActive(false);
            Craft[38].gameObject.SetActive(true);
            Sp[38].color = Color[0];
        }

        if(ID.bLife == false)
        {
            IcoElem[38].gameObject.SetActive(false);
            IcoClosed[38].gameObject.SetActive(true);
            Craft[38].gameObject.SetActive(false);
            Sp[38].color = Color[1];
        }


    /// MAGNET

        if(ID.bMagnet == true)
        {
            // Slot 39 follows bMagnet.
            IcoElem[39].gameObject.SetActive(true);
            IcoClosed[39].gameObject.SetActive(false);
            Craft[39].gameObject.SetActive(true);
            Sp[39].color = Color[0];
        }

        if(ID.bMagnet == false)
        {
            IcoElem[39].gameObject.SetActive(false);
            IcoClosed[39].gameObject.SetActive(true);
            Craft[39].gameObject.SetActive(false);
            Sp[39].color = Color[1];
        }


    /// AXE

        if(ID.bAxe == true)
        {
            // Slot 40 follows bAxe. It is the highest index, which is why each array needs 41
            // slots.
            IcoElem[40].gameObject.SetActive(true);
            IcoClosed[40].gameObject.SetActive(false);
            Craft[40].gameObject.SetActive(true);
            Sp[40].color = Color[0];
        }

        if(ID.bAxe == false)
        {
            // Locked axe entry: the last of the 41 writes each frame.
            IcoElem[40].gameObject.SetActive(false);
            IcoClosed[40].gameObject.SetActive(true);
            Craft[40].gameObject.SetActive(false);
            Sp[40].color = Color[1];
        }
    }
}
