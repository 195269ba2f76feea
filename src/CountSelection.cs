/*
 * Tracks how many of each collectible item type the player has picked up and shows progress toward
 * a per-level goal of five item types, each with its own target count. The current level is read
 * from the PlayerPrefs key "LevelNo". Start calls OnSetObjective, which fills the objective and
 * dialogue slots with that level's sprites and "count/target" labels. Each pickup reaches setCount
 * with a tag string, which bumps at most one counter and then calls LevelSelection to rewrite the
 * objective labels and test whether every target is met. On success LevelSelection shows
 * levelComplete, hides Collection, deactivates an active object named "Audio" if one is found, and
 * writes a new level number back to "LevelNo".
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects all four UI arrays to hold at least five entries, because every level case writes
/// indices 0 to 4 and a shorter array throws IndexOutOfRangeException. Within a level, slot i of an
/// image array and slot i of the matching text array describe the same item.
/// </summary>
public class CountSelection : MonoBehaviour
{
    /// <summary>
    /// Icons for the objective panel; OnSetObjective gives slot i the sprite of the item whose
    /// progress objectiveText[i] shows.
    /// </summary>
    [Header("processImage")]
    public Image[] _objectiveImage;
    /// <summary>
    /// Progress labels for the objective panel, written by both OnSetObjective and LevelSelection,
    /// so they follow the counters after every setCount call.
    /// </summary>
    public Text[] objectiveText;

    /// <summary>
    /// Second set of item icons, given the same sprites in the same slot order as _objectiveImage
    /// by OnSetObjective.
    /// </summary>
    public Image[] dialogueImage;
    /// <summary>
    /// Written only in OnSetObjective and never in LevelSelection, so these labels keep the counts
    /// from the last OnSetObjective call; reached from Start, with counters at zero, they read 0
    /// against each target.
    /// </summary>
    public Text[] dialogueText;

    /// <summary>
    /// There is one counter per item type, and each only ever goes up.
    /// </summary>
    private int carrotcount = 0, Boxcount = 0, strawcount = 0, packcount = 0, corncount = 0, fencecount = 0, barrelcount = 0, gascylindercount = 0, sunflowercount = 0, cabbagecount = 0, watermeloncount = 0, pumpkincount = 0, waterbarrelcount = 0;
    /// <summary>
    /// Inactive until LevelSelection finds every target of the current level met, then activated;
    /// nothing in this class deactivates it again.
    /// </summary>
    public GameObject levelComplete;
    /// <summary>
    /// Activated in Start and deactivated at level completion, in the same step that shows
    /// levelComplete.
    /// </summary>
    public GameObject Collection;

    /// <summary>
    /// Icons chosen by OnSetObjective according to the level; each level case reads five of these,
    /// and the water barrel slots use _waterbarrel while barrel slots use barrel.
    /// </summary>
    public Sprite cabbage, pumpkin, corn, barrel, _waterbarrel, carrot, fence, sunflower, straw, watermelon, box, pack, gascylinder;
    /// <summary>
    /// Counters start at zero each time this component is loaded, so the first OnSetObjective call
    /// here shows every slot as 0 against its target.
    /// </summary>
    void Start()
    {
        // Makes the collection UI visible at start, whatever its active state in the scene.
        Collection.SetActive(true);
        // Logs the stored level; PlayerPrefs.GetInt returns 0 when the key has never been written,
        // so a first run starts at level 0.
        print(PlayerPrefs.GetInt("LevelNo"));
        // Must run before pickups arrive so the slot sprites match the level that LevelSelection
        // will check.
        OnSetObjective();
    }
    /// <summary>
    /// Entry point for pickups: the caller passes the item's tag string, compared case-sensitively
    /// by ==, so "Box" matches but "box" does not. At most one branch matches because the tags are
    /// distinct; an unrecognised tag changes no counter but still refreshes the labels through
    /// LevelSelection. Example: at level 0 with carrotcount 4, setCount("carrot") makes it 5 and
    /// the first objective label reads 5/5.
    /// </summary>
    public void setCount(string Mytag)
    {
        // The checks are separate ifs rather than else-if, so every call evaluates all thirteen
        // string comparisons.
        if (Mytag == "carrot")
        {
            carrotcount++;
        }
        if (Mytag == "Box")
        {
            Boxcount++;
        }
        if (Mytag == "straw")
        {
            strawcount++;
        }
        if (Mytag == "pack")
        {
            packcount++;
        }
        if (Mytag == "corn")
        {
            corncount++;
        }
        if (Mytag == "fence")
        {
            fencecount++;
        }
        // "barrel" and "waterbarrel" are separate exact matches, so a water barrel pickup never
        // also counts as a barrel.
        if (Mytag == "barrel")
        {
            barrelcount++;
        }
        if (Mytag == "gascylinder")
        {
            gascylindercount++;
        }
        if (Mytag == "sunflower")
        {
            sunflowercount++;
        }
        if (Mytag == "cabbage")
        {
            cabbagecount++;
        }
        if (Mytag == "watermelon")
        {
            watermeloncount++;
        }
        // The pumpkin counter is increased by the tag string "pumpcine", so only that exact
        // spelling raises it.
        if (Mytag == "pumpcine")
        {
            pumpkincount++;
        }
        if (Mytag == "waterbarrel")
        {
            waterbarrelcount++;
        }

        // Runs on every call, matched tag or not, so the labels and the completion check always
        // use the latest counts.
        LevelSelection();

    }
    /// <summary>
    /// Rewrites the five objective labels for the stored level and, if every count has reached its
    /// target, ends the level. Each case states its five targets twice, once in the labels and once
    /// in the condition, and both must stay equal to each other and to the matching case of
    /// OnSetObjective, or the shown goal and the checked goal differ. Stored levels with no case,
    /// below 0 or above 14, pass through the switch with no effect.
    /// </summary>
    void LevelSelection()
    {
        // The level is re-read on every call, so once a completion writes a new number, later
        // calls in the same scene use that level's case while the counters keep their values.
        switch (PlayerPrefs.GetInt("LevelNo"))
        {
            // Level 0 targets: carrot 5, watermelon 4, Box 2, straw 2, waterbarrel 2; completion
            // stores 1.
            case 0:
                // int + "/" yields a string and the target is then appended, e.g. carrotcount 3
                // gives "3/5"; counts past the target show as they are, such as "7/5".
                objectiveText[0].text = carrotcount + "/" + 5;
                objectiveText[1].text = watermeloncount + "/" + 4;
                objectiveText[2].text = Boxcount + "/" + 2;
                objectiveText[3].text = strawcount + "/" + 2;
                objectiveText[4].text = waterbarrelcount + "/" + 2;
                // All tests use >=, so overshooting a target still counts; e.g. carrot 5,
                // watermelon 4, Box 2, straw 2 and waterbarrel 1 fail only on the last test until
                // one more water barrel is collected.
                if (carrotcount >= 5 && watermeloncount >= 4 && Boxcount >= 2 && strawcount >= 2 && waterbarrelcount >= 2)
                {
                    // The completion block is the same in every case apart from the level number
                    // it stores.
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    // GameObject.Find searches only active objects by name, so once "Audio" has
                    // been deactivated a later completion finds nothing and the null check skips
                    // the call.
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    // The counters are not reset here, so if this component keeps receiving
                    // pickups the next case is checked against the same totals.
                    PlayerPrefs.SetInt("LevelNo", 1);
                }
                break;



            // Level 1 targets: carrot 6, Box 3, pack 3, cabbage 2, watermelon 3; completion stores
            // 2.
            case 1:
                objectiveText[0].text = carrotcount + "/" + 6;
                objectiveText[1].text = Boxcount + "/" + 3;
                objectiveText[2].text = packcount + "/" + 3;
                objectiveText[3].text = cabbagecount + "/" + 2;
                objectiveText[4].text = watermeloncount + "/" + 3;
                if (carrotcount >= 6 && Boxcount >= 3 && packcount >= 3 && cabbagecount >= 2 && watermeloncount >= 3)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 2);
                }
                break;



            // Level 2 targets: Box 4, sunflower 3, corn 5, pumpkin 4, fence 10; the pumpkin count
            // rises only through the "pumpcine" tag.
            case 2:
                objectiveText[0].text = Boxcount + "/" + 4;
                objectiveText[1].text = sunflowercount + "/" + 3;
                objectiveText[2].text = corncount + "/" + 5;
                objectiveText[3].text = pumpkincount + "/" + 4;
                objectiveText[4].text = fencecount + "/" + 10;
                if (Boxcount >= 4 && sunflowercount >= 3 && corncount >= 5 && pumpkincount >= 4 && fencecount >= 10)
                {

                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 3);
                }
                break;

            // Level 3 targets: pumpkin 5, cabbage 4, corn 5, sunflower 2, waterbarrel 10;
            // completion stores 4.
            case 3:
                objectiveText[0].text = pumpkincount + "/" + 5;
                objectiveText[1].text = cabbagecount + "/" + 4;
                objectiveText[2].text = corncount + "/" + 5;
                objectiveText[3].text = sunflowercount + "/" + 2;
                // The water barrel goal here is 10, and only the exact tag "waterbarrel" raises
                // that counter.
                objectiveText[4].text = waterbarrelcount + "/" + 10;
                if (pumpkincount >= 5 && cabbagecount >= 4 && corncount >= 5 && sunflowercount >= 2 && waterbarrelcount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 4);
                }
                break;

            // Level 4 is the first case to count gascylinder and barrel, each with target 2,
            // beside fence 5, waterbarrel 8 and sunflower 10.
            case 4:
                objectiveText[0].text = fencecount + "/" + 5;
                objectiveText[1].text = waterbarrelcount + "/" + 8;
                objectiveText[2].text = gascylindercount + "/" + 2;
                objectiveText[3].text = barrelcount + "/" + 2;
                objectiveText[4].text = sunflowercount + "/" + 10;
                if (fencecount >= 5 && waterbarrelcount >= 8 && gascylindercount >= 2 && barrelcount >= 2 && sunflowercount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 5);
                }
                break;



            // Level 5 targets: fence 10, cabbage 5, watermelon 4, straw 2, sunflower 20;
            // completion stores 6.
            case 5:
                objectiveText[0].text = fencecount + "/" + 10;
                objectiveText[1].text = cabbagecount + "/" + 5;
                objectiveText[2].text = watermeloncount + "/" + 4;
                objectiveText[3].text = strawcount + "/" + 2;
                objectiveText[4].text = sunflowercount + "/" + 20;
                if (fencecount >= 10 && cabbagecount >= 5 && watermeloncount >= 4 && strawcount >= 2 && sunflowercount >= 20)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 6);
                }
                break;

            // Level 6 targets: pack 4, carrot 6, corn 10, cabbage 4, straw 10; completion stores
            // 7.
            case 6:
                objectiveText[0].text = packcount + "/" + 4;
                objectiveText[1].text = carrotcount + "/" + 6;
                objectiveText[2].text = corncount + "/" + 10;
                objectiveText[3].text = cabbagecount + "/" + 4;
                objectiveText[4].text = strawcount + "/" + 10;
                if (packcount >= 4 && carrotcount >= 6 && corncount >= 10 && cabbagecount >= 4 && strawcount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 7);
                }
                break;

            // Level 7 targets: straw 5, fence 8, corn 10, Box 4, pumpkin 10; completion stores 8.
            case 7:
                objectiveText[0].text = strawcount + "/" + 5;
                objectiveText[1].text = fencecount + "/" + 8;
                objectiveText[2].text = corncount + "/" + 10;
                objectiveText[3].text = Boxcount + "/" + 4;
                objectiveText[4].text = pumpkincount + "/" + 10;

                if (strawcount >= 5 && fencecount >= 8 && corncount >= 10 && Boxcount >= 4 && pumpkincount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 8);
                }
                break;

            // Level 8 needs 5 each of watermelon, cabbage, carrot and pumpkin plus 20 corn;
            // completion stores 9.
            case 8:
                objectiveText[0].text = watermeloncount + "/" + 5;
                objectiveText[1].text = cabbagecount + "/" + 5;
                objectiveText[2].text = carrotcount + "/" + 5;
                objectiveText[3].text = pumpkincount + "/" + 5;
                objectiveText[4].text = corncount + "/" + 20;
                if (watermeloncount >= 5 && cabbagecount >= 5 && carrotcount >= 5 && pumpkincount >= 5 && corncount >= 20)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 9);
                }
                break;

            // Level 9 targets: fence 10, pack 4, gascylinder 10, corn 10, waterbarrel 10;
            // completion stores 10.
            case 9:
                objectiveText[0].text = fencecount + "/" + 10;
                objectiveText[1].text = packcount + "/" + 4;
                objectiveText[2].text = gascylindercount + "/" + 10;
                objectiveText[3].text = corncount + "/" + 10;
                objectiveText[4].text = waterbarrelcount + "/" + 10;
                // A gas cylinder target of 10 is the highest for that item in any case.
                if (fencecount >= 10 && packcount >= 4 && gascylindercount >= 10 && corncount >= 10 && waterbarrelcount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 10);
                }
                break;
            // Level 10 targets: pumpkin 5, straw 13, Box 10, carrot 10, watermelon 10; completion
            // stores 11.
            case 10:
                objectiveText[0].text = pumpkincount + "/" + 5;
                objectiveText[1].text = strawcount + "/" + 13;
                objectiveText[2].text = Boxcount + "/" + 10;
                objectiveText[3].text = carrotcount + "/" + 10;
                objectiveText[4].text = watermeloncount + "/" + 10;
                if (pumpkincount >= 5 && strawcount >= 13 && Boxcount >= 10 && carrotcount >= 10 && watermeloncount >= 10)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 11);
                }
                break;
            // Level 11 targets: carrot 13, Box 8, straw 8, waterbarrel 20, gascylinder 2;
            // completion stores 12.
            case 11:
                objectiveText[0].text = carrotcount + "/" + 13;
                objectiveText[1].text = Boxcount + "/" + 8;
                objectiveText[2].text = strawcount + "/" + 8;
                objectiveText[3].text = waterbarrelcount + "/" + 20;
                objectiveText[4].text = gascylindercount + "/" + 2;
                if (carrotcount >= 13 && Boxcount >= 8 && strawcount >= 8 && waterbarrelcount >= 20 && gascylindercount >= 2)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 12);
                }
                break;
            // Level 12 uses one target, 15, for all five items: fence, watermelon, pumpkin,
            // cabbage and corn.
            case 12:
                objectiveText[0].text = fencecount + "/" + 15;
                objectiveText[1].text = watermeloncount + "/" + 15;
                objectiveText[2].text = pumpkincount + "/" + 15;
                objectiveText[3].text = cabbagecount + "/" + 15;
                objectiveText[4].text = corncount + "/" + 15;
                // A single count under 15 blocks completion; fence, watermelon, pumpkin and
                // cabbage at 15 with corn at 14 still fails.
                if (fencecount >= 15 && watermeloncount >= 15 && pumpkincount >= 15 && cabbagecount >= 15 && corncount >= 15)
                {
                    levelComplete.SetActive(true);
                    Collection.SetActive(false);
                    tempGameObject = GameObject.Find("Audio");
                    if (tempGameObject != null)
                    {
                        tempGameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("LevelNo", 13);
                }
                break;
            // Level 13 targets: carrot 20, sunflower 20, barrel 20, fence 30, waterbarrel 15;
            // completion stores 14.
            case 13:
                
                    objectiveText[0].text = carrotcount + "/" + 20;
                    objectiveText[1].text = sunflowercount + "/" + 20;
                    objectiveText[2].text = barrelcount + "/" + 20;
                    objectiveText[3].text = fencecount + "/" + 30;
                    objectiveText[4].text = waterbarrelcount + "/" + 15;
                    // The fence target of 30 is the largest in the table and appears again in
                    // level 14.
                    if (carrotcount >= 20 && sunflowercount >= 20 && barrelcount >= 20 && fencecount >= 30 && waterbarrelcount >= 15)
                    {
                        levelComplete.SetActive(true);
                        Collection.SetActive(false);
                        tempGameObject = GameObject.Find("Audio");
                        if (tempGameObject != null)
                        {
                            tempGameObject.SetActive(false);
                        }
                        PlayerPrefs.SetInt("LevelNo", 14);
                    }
                break;
            // Level 14 is the highest case: carrot 15, watermelon 20, pumpkin 20, fence 30,
            // sunflower 25.
            case 14:
             
                    objectiveText[0].text = carrotcount + "/" + 15;
                    objectiveText[1].text = watermeloncount + "/" + 20;
                    objectiveText[2].text = pumpkincount + "/" + 20;
                    objectiveText[3].text = fencecount + "/" + 30;
                    objectiveText[4].text = sunflowercount + "/" + 25;
                    if (carrotcount >= 15 && watermeloncount >= 20 && pumpkincount >= 20 && fencecount >= 30 && sunflowercount >= 25)
                    {
                        levelComplete.SetActive(true);
                        Collection.SetActive(false);
                        tempGameObject = GameObject.Find("Audio");
                        if (tempGameObject != null)
                        {
                            tempGameObject.SetActive(false);
                        }
                        // Unlike every other case, this stores 1 instead of the next number, so
                        // after level 14 the stored level returns to 1 and this method never sets
                        // it back to 0.
                        PlayerPrefs.SetInt("LevelNo", 1);
                    }
                break;
        }
    }
    /// <summary>
    /// Sets up both panels for the stored level: five sprites and five count/target labels each, in
    /// the same slot order LevelSelection uses. It is called from Start and is public, and it is
    /// the only method that writes dialogueImage and dialogueText. Stored levels outside 0 to 14
    /// leave every slot as it was.
    /// </summary>
    public void OnSetObjective()
    {
        // Reads "LevelNo" on its own, so a call made after a completion shows the next level's
        // goals against the counters as they stand.
        switch (PlayerPrefs.GetInt("LevelNo"))
        {
            // Level 0 slots: carrot, watermelon, box, straw, water barrel, matching LevelSelection
            // case 0 index for index.
            case 0:

                // GetComponent<Image>() fetches an Image from the same GameObject as the stored
                // Image before its sprite is set.
                _objectiveImage[0].GetComponent<Image>().sprite = carrot;
                _objectiveImage[1].GetComponent<Image>().sprite = watermelon;
                _objectiveImage[2].GetComponent<Image>().sprite = box;
                _objectiveImage[3].GetComponent<Image>().sprite = straw;
                _objectiveImage[4].GetComponent<Image>().sprite = _waterbarrel;
                objectiveText[0].text = carrotcount + "/" + 5;
                objectiveText[1].text = watermeloncount + "/" + 4;
                objectiveText[2].text = Boxcount + "/" + 2;
                objectiveText[3].text = strawcount + "/" + 2;

                objectiveText[4].text = waterbarrelcount + "/" + 2;

                // The dialogue panel receives the same sprites and labels as the objective panel,
                // slot for slot.
                dialogueImage[0].GetComponent<Image>().sprite = carrot;
                dialogueImage[1].GetComponent<Image>().sprite = watermelon;
                dialogueImage[2].GetComponent<Image>().sprite = box;
                dialogueImage[3].GetComponent<Image>().sprite = straw;
                dialogueImage[4].GetComponent<Image>().sprite = _waterbarrel;
                // Built from the current counters, which are zero when reached from Start, giving
                // for example "0/5".
                dialogueText[0].text =carrotcount +"/"+ 5;
                dialogueText[1].text = watermeloncount + "/" + 4;
                dialogueText[2].text = Boxcount + "/" + 2;
                dialogueText[3].text = strawcount + "/" + 2;
                dialogueText[4].text = waterbarrelcount + "/" + 2;

                break;
            // Level 1 slots: carrot, box, pack, cabbage, watermelon.
            case 1:

                _objectiveImage[0].GetComponent<Image>().sprite = carrot;
                _objectiveImage[1].GetComponent<Image>().sprite = box;
                _objectiveImage[2].GetComponent<Image>().sprite = pack;
                _objectiveImage[3].GetComponent<Image>().sprite = cabbage;
                _objectiveImage[4].GetComponent<Image>().sprite = watermelon;
                objectiveText[0].text = carrotcount + "/" + 6;
                objectiveText[1].text = Boxcount + "/" + 3;
                objectiveText[2].text = packcount + "/" + 3;
                objectiveText[3].text = cabbagecount + "/" + 2;

                objectiveText[4].text = watermeloncount + "/" + 3;

                dialogueImage[0].GetComponent<Image>().sprite = carrot;
                dialogueImage[1].GetComponent<Image>().sprite = box;
                dialogueImage[2].GetComponent<Image>().sprite = pack;
                dialogueImage[3].GetComponent<Image>().sprite = cabbage;
                dialogueImage[4].GetComponent<Image>().sprite = watermelon;
                dialogueText[0].text = carrotcount + "/" + 6;
                dialogueText[1].text = Boxcount + "/" + 3;
                dialogueText[2].text = packcount + "/" + 3;
                dialogueText[3].text = cabbagecount + "/" + 2;

                dialogueText[4].text = watermeloncount + "/" + 3;

                break;
            // Level 2 slots: box, sunflower, corn, pumpkin, fence.
            case 2:

                _objectiveImage[0].GetComponent<Image>().sprite = box;
                _objectiveImage[1].GetComponent<Image>().sprite = sunflower;
                _objectiveImage[2].GetComponent<Image>().sprite = corn;
                _objectiveImage[3].GetComponent<Image>().sprite = pumpkin;
                _objectiveImage[4].GetComponent<Image>().sprite = fence;
                objectiveText[0].text = Boxcount + "/" + 4;
                objectiveText[1].text = sunflowercount + "/" + 3;
                objectiveText[2].text = corncount + "/" + 5;
                objectiveText[3].text = pumpkincount + "/" + 4;

                objectiveText[4].text = fencecount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = box;
                dialogueImage[1].GetComponent<Image>().sprite = sunflower;
                dialogueImage[2].GetComponent<Image>().sprite = corn;
                dialogueImage[3].GetComponent<Image>().sprite = pumpkin;
                dialogueImage[4].GetComponent<Image>().sprite = fence;
                dialogueText[0].text = Boxcount + "/" + 4;
                dialogueText[1].text = sunflowercount + "/" + 3;
                dialogueText[2].text = corncount + "/" + 5;
                dialogueText[3].text = pumpkincount + "/" + 4;

                dialogueText[4].text = fencecount + "/" + 10;

                break;
            // Level 3 slots: pumpkin, cabbage, corn, sunflower, water barrel.
            case 3:

                _objectiveImage[0].GetComponent<Image>().sprite = pumpkin;
                _objectiveImage[1].GetComponent<Image>().sprite =cabbage;
                _objectiveImage[2].GetComponent<Image>().sprite = corn;
                _objectiveImage[3].GetComponent<Image>().sprite = sunflower;
                _objectiveImage[4].GetComponent<Image>().sprite = _waterbarrel;
                objectiveText[0].text = pumpkincount + "/" + 5;
                objectiveText[1].text = cabbagecount + "/" + 4;
                objectiveText[2].text = corncount + "/" + 5;
                objectiveText[3].text = sunflowercount + "/" + 2;

                objectiveText[4].text = waterbarrelcount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = pumpkin;
                dialogueImage[1].GetComponent<Image>().sprite = cabbage;
                dialogueImage[2].GetComponent<Image>().sprite = corn;
                dialogueImage[3].GetComponent<Image>().sprite = sunflower;
                dialogueImage[4].GetComponent<Image>().sprite = _waterbarrel;
                dialogueText[0].text = pumpkincount + "/" + 5;
                dialogueText[1].text = cabbagecount + "/" + 4;
                dialogueText[2].text = corncount + "/" + 5;
                dialogueText[3].text = sunflowercount + "/" + 2;

                dialogueText[4].text = waterbarrelcount + "/" + 10;

                break;
            // Level 4 slots: fence, water barrel, gas cylinder, barrel, sunflower; barrel and
            // _waterbarrel are separate sprites for separate counters.
            case 4:

                _objectiveImage[0].GetComponent<Image>().sprite = fence;
                _objectiveImage[1].GetComponent<Image>().sprite = _waterbarrel;
                _objectiveImage[2].GetComponent<Image>().sprite = gascylinder;
                _objectiveImage[3].GetComponent<Image>().sprite = barrel;
                _objectiveImage[4].GetComponent<Image>().sprite = sunflower;
                objectiveText[0].text = fencecount + "/" + 5;
                objectiveText[1].text = waterbarrelcount + "/" + 8;
                objectiveText[2].text = gascylindercount + "/" + 2;
                objectiveText[3].text = barrelcount + "/" + 2;

                objectiveText[4].text = sunflowercount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = fence;
                dialogueImage[1].GetComponent<Image>().sprite = _waterbarrel;
                dialogueImage[2].GetComponent<Image>().sprite = gascylinder;
                dialogueImage[3].GetComponent<Image>().sprite = barrel;
                dialogueImage[4].GetComponent<Image>().sprite = sunflower;
                dialogueText[0].text = fencecount + "/" + 5;
                dialogueText[1].text = waterbarrelcount + "/" + 8;
                dialogueText[2].text = gascylindercount + "/" + 2;
                dialogueText[3].text = barrelcount + "/" + 2;

                dialogueText[4].text = sunflowercount + "/" + 10;

                break;
            // Level 5 slots: fence, cabbage, watermelon, straw, sunflower.
            case 5:

                _objectiveImage[0].GetComponent<Image>().sprite = fence;
                _objectiveImage[1].GetComponent<Image>().sprite =cabbage;
                _objectiveImage[2].GetComponent<Image>().sprite = watermelon;
                _objectiveImage[3].GetComponent<Image>().sprite = straw;
                _objectiveImage[4].GetComponent<Image>().sprite = sunflower;
                objectiveText[0].text = fencecount + "/" + 10;
                objectiveText[1].text = cabbagecount + "/" + 5;
                objectiveText[2].text = watermeloncount + "/" + 4;
                objectiveText[3].text = strawcount + "/" + 2;

                objectiveText[4].text = sunflowercount + "/" + 20;

                dialogueImage[0].GetComponent<Image>().sprite = fence;
                dialogueImage[1].GetComponent<Image>().sprite = cabbage;
                dialogueImage[2].GetComponent<Image>().sprite = watermelon;
                dialogueImage[3].GetComponent<Image>().sprite = straw;
                dialogueImage[4].GetComponent<Image>().sprite = sunflower;
                dialogueText[0].text = fencecount + "/" + 10;
                dialogueText[1].text = cabbagecount + "/" + 5;
                dialogueText[2].text = watermeloncount + "/" + 4;
                dialogueText[3].text = strawcount + "/" + 2;

                dialogueText[4].text = sunflowercount + "/" + 20;

                break;

            // Level 6 slots: pack, carrot, corn, cabbage, straw.
            case 6:

                _objectiveImage[0].GetComponent<Image>().sprite = pack;
                _objectiveImage[1].GetComponent<Image>().sprite = carrot;
                _objectiveImage[2].GetComponent<Image>().sprite = corn;
                _objectiveImage[3].GetComponent<Image>().sprite = cabbage;
                _objectiveImage[4].GetComponent<Image>().sprite = straw;
                objectiveText[0].text = packcount + "/" + 4;
                objectiveText[1].text = carrotcount + "/" + 6;
                objectiveText[2].text = corncount + "/" + 10;
                objectiveText[3].text = cabbagecount + "/" + 4;

                objectiveText[4].text = strawcount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = pack;
                dialogueImage[1].GetComponent<Image>().sprite = carrot;
                dialogueImage[2].GetComponent<Image>().sprite = corn;
                dialogueImage[3].GetComponent<Image>().sprite = cabbage;
                dialogueImage[4].GetComponent<Image>().sprite = straw;
                dialogueText[0].text = packcount + "/" + 4;
                dialogueText[1].text = carrotcount + "/" + 6;
                dialogueText[2].text = corncount + "/" + 10;
                dialogueText[3].text = cabbagecount + "/" + 4;

                dialogueText[4].text = strawcount + "/" + 10;

                break;

            // Level 7 slots: straw, fence, corn, box, pumpkin.
            case 7:
                _objectiveImage[0].GetComponent<Image>().sprite = straw;
                _objectiveImage[1].GetComponent<Image>().sprite = fence;
                _objectiveImage[2].GetComponent<Image>().sprite = corn;
                _objectiveImage[3].GetComponent<Image>().sprite = box;
                _objectiveImage[4].GetComponent<Image>().sprite = pumpkin;
                objectiveText[0].text = strawcount + "/" + 5;
                objectiveText[1].text = fencecount + "/" + 8;
                objectiveText[2].text = corncount + "/" + 10;
                objectiveText[3].text = Boxcount + "/" + 4;

                objectiveText[4].text = pumpkincount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = straw;
                dialogueImage[1].GetComponent<Image>().sprite = fence;
                dialogueImage[2].GetComponent<Image>().sprite = corn;
                dialogueImage[3].GetComponent<Image>().sprite = box;
                dialogueImage[4].GetComponent<Image>().sprite = pumpkin;
                dialogueText[0].text = strawcount + "/" + 5;
                dialogueText[1].text = fencecount + "/" + 8;
                dialogueText[2].text = corncount + "/" + 10;
                dialogueText[3].text = Boxcount + "/" + 4;

                dialogueText[4].text = pumpkincount + "/" + 10;
                break;

            // Level 8 slots: watermelon, cabbage, carrot, pumpkin, corn, with corn at 20 against 5
            // for the rest.
            case 8:
                _objectiveImage[0].GetComponent<Image>().sprite = watermelon;
                _objectiveImage[1].GetComponent<Image>().sprite = cabbage;
                _objectiveImage[2].GetComponent<Image>().sprite = carrot;
                _objectiveImage[3].GetComponent<Image>().sprite = pumpkin;
                _objectiveImage[4].GetComponent<Image>().sprite = corn;
                objectiveText[0].text = watermeloncount + "/" + 5;
                objectiveText[1].text = cabbagecount + "/" + 5;
                objectiveText[2].text = carrotcount + "/" + 5;
                objectiveText[3].text = pumpkincount + "/" + 5;

                objectiveText[4].text = corncount + "/" + 20;

                dialogueImage[0].GetComponent<Image>().sprite = watermelon;
                dialogueImage[1].GetComponent<Image>().sprite = cabbage;
                dialogueImage[2].GetComponent<Image>().sprite = carrot;
                dialogueImage[3].GetComponent<Image>().sprite = pumpkin;
                dialogueImage[4].GetComponent<Image>().sprite = corn;
                dialogueText[0].text = watermeloncount + "/" + 5;
                dialogueText[1].text = cabbagecount + "/" + 5;
                dialogueText[2].text = carrotcount + "/" + 5;
                dialogueText[3].text = pumpkincount + "/" + 5;

                dialogueText[4].text = corncount + "/" + 20;

                break;
            // Level 9 slots: fence, pack, gas cylinder, corn, water barrel.
            case 9:
                _objectiveImage[0].GetComponent<Image>().sprite = fence;
                _objectiveImage[1].GetComponent<Image>().sprite = pack;
                _objectiveImage[2].GetComponent<Image>().sprite = gascylinder;
                _objectiveImage[3].GetComponent<Image>().sprite = corn;
                _objectiveImage[4].GetComponent<Image>().sprite = _waterbarrel;
                objectiveText[0].text = fencecount + "/" + 10;
                objectiveText[1].text = packcount + "/" + 4;
                objectiveText[2].text = gascylindercount + "/" + 10;
                objectiveText[3].text = corncount + "/" + 10;

                objectiveText[4].text = waterbarrelcount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = fence;
                dialogueImage[1].GetComponent<Image>().sprite = pack;
                dialogueImage[2].GetComponent<Image>().sprite = gascylinder;
                dialogueImage[3].GetComponent<Image>().sprite = corn;
                dialogueImage[4].GetComponent<Image>().sprite = _waterbarrel;
                dialogueText[0].text = fencecount + "/" + 10;
                dialogueText[1].text = packcount + "/" + 4;
                dialogueText[2].text = gascylindercount + "/" + 10;
                dialogueText[3].text = corncount + "/" + 10;

                dialogueText[4].text = waterbarrelcount + "/" + 10;
                break;
            // Level 10 slots: pumpkin, straw, box, carrot, watermelon.
            case 10:
                _objectiveImage[0].GetComponent<Image>().sprite = pumpkin;
                _objectiveImage[1].GetComponent<Image>().sprite = straw;
                _objectiveImage[2].GetComponent<Image>().sprite = box;
                _objectiveImage[3].GetComponent<Image>().sprite = carrot;
                _objectiveImage[4].GetComponent<Image>().sprite = watermelon;
                objectiveText[0].text = pumpkincount + "/" + 5;
                objectiveText[1].text = strawcount + "/" + 13;
                objectiveText[2].text = Boxcount + "/" + 10;
                objectiveText[3].text = carrotcount + "/" + 10;

                objectiveText[4].text = watermeloncount + "/" + 10;

                dialogueImage[0].GetComponent<Image>().sprite = pumpkin;
                dialogueImage[1].GetComponent<Image>().sprite = straw;
                dialogueImage[2].GetComponent<Image>().sprite = box;
                dialogueImage[3].GetComponent<Image>().sprite = carrot;
                dialogueImage[4].GetComponent<Image>().sprite = watermelon;
                dialogueText[0].text = pumpkincount + "/" + 5;
                dialogueText[1].text = strawcount + "/" + 13;
                dialogueText[2].text = Boxcount + "/" + 10;
                dialogueText[3].text = carrotcount + "/" + 10;

                dialogueText[4].text = watermeloncount + "/" + 10;
                break;
            // Level 11 slots: carrot, box, straw, water barrel, gas cylinder.
            case 11:
                _objectiveImage[0].GetComponent<Image>().sprite = carrot;
                _objectiveImage[1].GetComponent<Image>().sprite = box;
                _objectiveImage[2].GetComponent<Image>().sprite = straw;
                _objectiveImage[3].GetComponent<Image>().sprite = _waterbarrel;
                _objectiveImage[4].GetComponent<Image>().sprite = gascylinder;
                // The spacing differs from the other cases but the label format is the same
                // count/target, e.g. "0/13".
                objectiveText[0].text = carrotcount+ "/"+13;
                objectiveText[1].text = Boxcount + "/" +8;
                objectiveText[2].text = strawcount+"/"+8;
                objectiveText[3].text = waterbarrelcount + "/" + 20;

                objectiveText[4].text = gascylindercount + "/" + 2;

                dialogueImage[0].GetComponent<Image>().sprite = carrot;
                dialogueImage[1].GetComponent<Image>().sprite = box;
                dialogueImage[2].GetComponent<Image>().sprite = straw;
                dialogueImage[3].GetComponent<Image>().sprite = _waterbarrel;
                dialogueImage[4].GetComponent<Image>().sprite = gascylinder;
                dialogueText[0].text = carrotcount + "/" + 13;
                dialogueText[1].text = Boxcount + "/" + 8;
                dialogueText[2].text = strawcount + "/" + 8;
                dialogueText[3].text = waterbarrelcount + "/" + 20;

                dialogueText[4].text = gascylindercount + "/" + 2;
                break;
            // Level 12 slots: fence, watermelon, pumpkin, cabbage, corn, all with target 15.
            case 12:
              
                    _objectiveImage[0].GetComponent<Image>().sprite = fence;
                    _objectiveImage[1].GetComponent<Image>().sprite = watermelon;
                    _objectiveImage[2].GetComponent<Image>().sprite = pumpkin;
                    _objectiveImage[3].GetComponent<Image>().sprite = cabbage;
                    _objectiveImage[4].GetComponent<Image>().sprite = corn;
                    objectiveText[0].text = fencecount + "/" + 15;
                    objectiveText[1].text = watermeloncount + "/" + 15;
                    objectiveText[2].text = pumpkincount + "/" + 15;
                    objectiveText[3].text = cabbagecount + "/" + 15;

                    objectiveText[4].text = corncount + "/" + 15;

                    dialogueImage[0].GetComponent<Image>().sprite = fence;
                    dialogueImage[1].GetComponent<Image>().sprite = watermelon;
                    dialogueImage[2].GetComponent<Image>().sprite = pumpkin;
                    dialogueImage[3].GetComponent<Image>().sprite = cabbage;
                    dialogueImage[4].GetComponent<Image>().sprite = corn;
                    dialogueText[0].text = fencecount + "/" + 15;
                    dialogueText[1].text = watermeloncount + "/" + 15;
                    dialogueText[2].text = pumpkincount + "/" + 15;
                    dialogueText[3].text = cabbagecount + "/" + 15;

                    dialogueText[4].text = corncount + "/" + 15;
                   
                break;
            // Level 13 slots: carrot, sunflower, barrel, fence, water barrel.
            case 13:

                _objectiveImage[0].GetComponent<Image>().sprite = carrot;
                _objectiveImage[1].GetComponent<Image>().sprite = sunflower;
                _objectiveImage[2].GetComponent<Image>().sprite = barrel;
                _objectiveImage[3].GetComponent<Image>().sprite = fence;
                _objectiveImage[4].GetComponent<Image>().sprite = _waterbarrel;
                objectiveText[0].text = carrotcount + "/" + 20;
                objectiveText[1].text = sunflowercount + "/" + 20;
                objectiveText[2].text = barrelcount + "/" + 20;
                objectiveText[3].text = fencecount + "/" + 30;

                objectiveText[4].text = waterbarrelcount + "/" + 15;

                dialogueImage[0].GetComponent<Image>().sprite = carrot;
                dialogueImage[1].GetComponent<Image>().sprite = sunflower;
                dialogueImage[2].GetComponent<Image>().sprite = barrel;
                dialogueImage[3].GetComponent<Image>().sprite = fence;
                dialogueImage[4].GetComponent<Image>().sprite = _waterbarrel;
                dialogueText[0].text = carrotcount + "/" + 20;
                dialogueText[1].text = sunflowercount + "/" + 20;
                dialogueText[2].text = barrelcount + "/" + 20;
                dialogueText[3].text = fencecount + "/" + 30;

                dialogueText[4].text = waterbarrelcount + "/" + 15;

                break;
            // Level 14 slots: carrot, watermelon, pumpkin, fence, sunflower; this case runs only
            // while the stored level is 14.
            case 14:
              
                _objectiveImage[0].GetComponent<Image>().sprite = carrot;
                _objectiveImage[1].GetComponent<Image>().sprite = watermelon;
                _objectiveImage[2].GetComponent<Image>().sprite = pumpkin;
                _objectiveImage[3].GetComponent<Image>().sprite = fence;
                _objectiveImage[4].GetComponent<Image>().sprite = sunflower;
                objectiveText[0].text = carrotcount + "/" + 15;
                objectiveText[1].text = watermeloncount + "/" + 20;
                objectiveText[2].text = pumpkincount + "/" + 20;
                objectiveText[3].text = fencecount + "/" + 30;

                objectiveText[4].text = sunflowercount + "/" + 25;

                dialogueImage[0].GetComponent<Image>().sprite = carrot;
                dialogueImage[1].GetComponent<Image>().sprite = watermelon;
                dialogueImage[2].GetComponent<Image>().sprite = pumpkin;
                dialogueImage[3].GetComponent<Image>().sprite = fence;
                dialogueImage[4].GetComponent<Image>().sprite = sunflower;
                dialogueText[0].text = carrotcount + "/" + 15;
                dialogueText[1].text = watermeloncount + "/" + 20;
                dialogueText[2].text = pumpkincount + "/" + 20;
                dialogueText[3].text = fencecount + "/" + 30;

                dialogueText[4].text = sunflowercount + "/" + 25;
                break;
        }
    }
    /// <summary>
    /// Holds the result of the most recent GameObject.Find("Audio") in LevelSelection; each
    /// completion block assigns it before reading it, so its value between calls affects nothing.
    /// </summary>
    GameObject tempGameObject;
}
