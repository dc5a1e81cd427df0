/*
 * Runs the shop's block-breaker upgrade ladder and the player-icon purchase, selection and restore
 * logic. It keeps its state in Shop fields and in PlayerPrefs. An upgrade checks the Lockets
 * balance held by _gamemanager, raises and saves the level counter, then matches the new level to
 * one price tier that lights a star, charges through SpendLockets and relabels the price. Icons
 * use two sets of flags. _iconN is set when icon N is paid for and saved under "iconN". _IconN
 * marks the one icon in use and is saved under "Icon1" to "Icon18". BuyIcon1 sets both, and
 * UpdateIcons reads them back to hide price tags and rewrite the per-icon keys.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    //on buttons
    public void UpgradeBlockBreaker()
    {
        // The counter is a float, and 5 is the last level the tier chain below reaches (its final
        // step sets the label to MAX), so any call at 5 or above changes nothing.
        if (BlockBreakupgrades >= 5)
        {
            return;
        }
        else
        {
            // The balance must cover the price of the current level's step.
            if (_gamemanager.Lockets < BlockbreakUpPrice[(int)BlockBreakupgrades - 1])
            {

                // Failing this check leaves the counter, PlayerPrefs and the balance untouched, so
                // the button can be pressed again with no side effect.
                Debug.Log("not enough to upgrade blockbreaker");
                return;
            }

            // The counter is raised and written to PlayerPrefs before any tier matches or any
            // currency is spent. The tier blocks below key on this new value, not on the value
            // checked above.
            BlockBreakupgrades += 1;
            PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
            _gamemanager.BlockBreakUPgradessave();
            // Each price tier the balance meets is checked in turn. Inside it, the upgrade
            // applies only if the counter equals that tier's level.
            if (_gamemanager.Lockets >= BlockbreakUpPrice[0])
            {
                // Worked example: entering with counter 1 checks BlockbreakUpPrice[0], raises the
                // counter to 2 and lands here, so the price charged is the same entry the guard
                // compared. Entering with 3 checks price[2], becomes 4 and matches the third
                // block.
                if (BlockBreakupgrades == 2)
                {
                    // The player controller's upgrade is applied once per level step, so four
                    // successful presses apply it four times.
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[0].SetActive(true);
                    // The tier's price is passed to SpendLockets. The currency change comes from
                    // that call, not from this class.
                    _gamemanager.SpendLockets(BlockbreakUpPrice[0]);
                    // After a step the label shows the price of the next step. That is the same
                    // index the entry check will use on the next press, because the counter has
                    // moved up by one.
                    Blockbreakprice.text = "" + BlockbreakUpPrice[1];
                    Debug.Log("upgrade1");
                    // This writes the same value already saved right after the increment, so the
                    // stored counter equals the in-memory one when the method returns.
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }


            }
            // Second tier: it runs when the counter has just become 3, charges
            // BlockbreakUpPrice[1] and lights star index 1.
            if (_gamemanager.Lockets >= BlockbreakUpPrice[1])
            {
                if (BlockBreakupgrades == 3)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[1].SetActive(true);
                    _gamemanager.SpendLockets(BlockbreakUpPrice[1]);
                    Blockbreakprice.text = "" + BlockbreakUpPrice[2];
                    Debug.Log("upgrade2");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }

            }
            // Third tier: it runs when the counter has just become 4, charges price[2] and shows
            // price[3] as the next cost.
            if (_gamemanager.Lockets >= BlockbreakUpPrice[2])
            {
                if (BlockBreakupgrades == 4)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[2].SetActive(true);
                    _gamemanager.SpendLockets(BlockbreakUpPrice[2]);
                    Blockbreakprice.text = "" + BlockbreakUpPrice[3];
                    Debug.Log("upgrade3");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }
            }
            // Last tier: it runs when the counter has just become 5. After this the guard at the
            // top stops every later call.
            if (_gamemanager.Lockets >= BlockbreakUpPrice[3])
            {
                if (BlockBreakupgrades == 5)
                {
                    _playerController.Blockbreakupgrades();
                    BlockbreakStars[3].SetActive(true);
                    _gamemanager.SpendLockets(BlockbreakUpPrice[3]);
                    // "MAX" replaces a price because no further index of BlockbreakUpPrice is read
                    // once the counter reaches 5.
                    Blockbreakprice.text = "MAX";
                    Debug.Log("upgrade4");
                    PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
                    return;
                }
            }
                
        }
        // Each matched tier returns before this point, so SaveshopPrefs runs only when the raised
        // counter matched none of the four tier blocks.
        SaveshopPrefs();

    }


    //these functions are to check whether the icon has been bought or not.
    //each function is ON the button.
    public void Icon1HasbeenBought()
    {
        // Only the in-memory field changes. Nothing in this method writes it to PlayerPrefs, and
        // UpdateIcons saves Icon1 only while the owned flag _icon1 is true.
        Icon1 = 1;
        Debug.Log("Icon1 = 1");
    }
    public void Icon2HasbeenBought()
    {
        Icon2 = 1;
        Debug.Log("Icon2 = 1");
    }
    public void Icon3HasbeenBought()
    {
        Icon3 = 1;
        Debug.Log("Icon3 = 1");
    }
    public void Icon4HasbeenBought()
    {
        Icon4 = 1;
        Debug.Log("Icon4 = 1");
    }
    public void Icon5HasbeenBought()
    {
        Icon5 = 1;
        Debug.Log("Icon5 = 1");
    }
    public void Icon6HasbeenBought()
    {
        Icon6 = 1;
        Debug.Log("Icon6 = 1");
    }
    public void Icon7HasbeenBought()
    {
        Icon7 = 1;
        Debug.Log("Icon7 = 1");
    }
    public void Icon8HasbeenBought()
    {
        Icon8 = 1;
        Debug.Log("Icon8 = 1");
    }
    public void Icon9HasbeenBought()
    {
        Icon9 = 1;
        Debug.Log("Icon9 = 1");
    }
    public void Icon10HasbeenBought()
    {
        // Icons 10 to 18 follow the same pattern: each button sets its own numbered field to 1 and
        // logs it, with no balance check.
        Icon10 = 1;
        Debug.Log("Icon10 = 1");
    }
    public void Icon11HasbeenBought()
    {
        Icon11 = 1;
        Debug.Log("Icon11 = 1");
    }
    public void Icon12HasbeenBought()
    {
        Icon12 = 1;
        Debug.Log("Icon12 = 1");
    }
    public void Icon13HasbeenBought()
    {
        Icon13 = 1;
        Debug.Log("Icon13 = 1");
    }
    public void Icon14HasbeenBought()
    {
        Icon14 = 1;
        Debug.Log("Icon14 = 1");
    }
    public void Icon15HasbeenBought()
    {
        Icon15 = 1;
        Debug.Log("Icon15 = 1");
    }
    public void Icon16HasbeenBought()
    {
        Icon16 = 1;
        Debug.Log("Icon16 = 1");
    }
    public void Icon17HasbeenBought()
    {
        Icon17 = 1;
        Debug.Log("Icon17 = 1");
    }
    public void Icon18HasbeenBought()
    {
        Icon18 = 1;
        Debug.Log("Icon18 = 1");
    }


    /// <summary>
    /// Rebuilds shop state for all eighteen icons. Icon N uses IconMoney[N-1], so icon 1 maps to
    /// index 0 and icon 18 to index 17. Each icon whose _iconN flag is set gets its price tag
    /// hidden and its IconNPurchase key rewritten as 1.
    /// </summary>
    public void UpdateIcons()
    {
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
        PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
        PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
        PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
        PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
        PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
        PlayerPrefs.GetFloat("Icon9Purchase", Icon9);
        PlayerPrefs.GetFloat("Icon10Purchase", Icon10);
        PlayerPrefs.GetFloat("Icon11Purchase", Icon11);
        PlayerPrefs.GetFloat("Icon12Purchase", Icon12);
        PlayerPrefs.GetFloat("Icon13Purchase", Icon13);
        PlayerPrefs.GetFloat("Icon14Purchase", Icon14);
        PlayerPrefs.GetFloat("Icon15Purchase", Icon15);
        PlayerPrefs.GetFloat("Icon16Purchase", Icon16);
        PlayerPrefs.GetFloat("Icon17Purchase", Icon17);
        PlayerPrefs.GetFloat("Icon18Purchase", Icon18);
        // When the main player is active, only the first price tag is hidden and ChangeIcon is
        // called. The early return skips the whole per-icon pass, so no IconNPurchase or
        // ActivePlayer key is written on this path.
        if (mainplayerisactive == true)
            {
            PLayerIconText[9].text = "使用";
            PLayerIconText[9].text = "上";
            // The controller is told to change its icon after the label text is set and before the
            // first price tag is hidden.
            _playerController.ChangeIcon();
            IconMoney[0].SetActive(false);
            Debug.Log("playerIcon is 1");
            return;
     
        }

        // An icon marked as paid for gets ActivePlayer set to the current PlayerIconAmount, its
        // numeric field forced to 1, that value saved, and its price tag hidden.
        if (_icon1 == true)
        {
            // PlayerIconAmount is not changed anywhere in this method, so every owned icon writes
            // the same ActivePlayer value. The stored value is whatever the last BuyIcon call set.
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            IconMoney[0].SetActive(false);
            Debug.Log("1 is purchased");
        }
        // This second block needs both the paid flag and the in-use flag. Its writes match the
        // block above, so for the in-use icon the same keys get the same values twice, and only
        // the log line differs.
        if (_Icon1 == true)
        {
            if (_icon1 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon1 = 1;
                PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
                IconMoney[0].SetActive(false);
                Debug.Log("1 is ON");
            }
        }

        // Icon 2 uses index 1. From icon 2 to icon 9 the outer test is the paid flag and the inner
        // test is the in-use flag, the reverse of icon 1. Both orders need both flags true.
        if (_icon2 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            IconMoney[1].SetActive(false);
            Debug.Log("2 is purchased");
        }
        if (_icon2 == true)
        {
            if (_Icon2 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon2 = 1;
                PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
                IconMoney[1].SetActive(false);
                Debug.Log("2 is on");
            }
        }

        if (_icon3 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            IconMoney[2].SetActive(false);
            Debug.Log("3 is purchased");
        }
        if (_icon3 == true)
        {
            if (_Icon3 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon3 = 1;
                PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
                IconMoney[2].SetActive(false);
                Debug.Log("3 is on");
            }
        }


        if (_icon4 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            IconMoney[3].SetActive(false);
            Debug.Log("4 is purchased");
        }
        if (_icon4 == true)
        {
            if (_Icon4 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon4 = 1;
                PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
                IconMoney[3].SetActive(false);
                Debug.Log("4 is on");
            }
        }

        // Icon 5 uses IconMoney[4]. Hiding an already hidden object again has no further effect,
        // so the repeated SetActive(false) is harmless.
        if (_icon5 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            IconMoney[4].SetActive(false);
            Debug.Log("5 is purchased");
        }
        if(_icon5 == true)
        {
            if (_Icon5 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon5 = 1;
                PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
                IconMoney[4].SetActive(false);
                Debug.Log("5 is on");
            }
        }
    

        if (_icon6 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
            IconMoney[5].SetActive(false);
            Debug.Log("6 is purchased");
        }
        if (_icon6 == true)
        {
            if (_Icon6 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon6 = 1;
                PlayerPrefs.SetFloat("Icon6Purchase", Icon6);
                IconMoney[5].SetActive(false);
                Debug.Log("6 is on");
            }
        }

        if (_icon7 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon7 = 1;
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
            IconMoney[6].SetActive(false);
            Debug.Log("7 is purchased");
        }
        if(_icon7 == true)
        {
            if (_Icon7 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon7 = 1;
                PlayerPrefs.SetFloat("Icon7Purchase", Icon7);
                IconMoney[6].SetActive(false);
                Debug.Log("7 is on");
            }
        }
   

        // Icon 8 follows the same two-step pattern with index 7. An icon that is in use but not
        // marked as paid is skipped entirely, because every block here requires the paid flag.
        if (_icon8 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
            IconMoney[7].SetActive(false);
            Debug.Log("8 is purchased");
        }
        if (_icon8 == true)
        {
            if (_Icon8 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon8 = 1;
                PlayerPrefs.SetFloat("Icon8Purchase", Icon8);
                IconMoney[7].SetActive(false);
                Debug.Log("8 is on");
            }
        }

        if (_icon9 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon9 = 1;
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
            IconMoney[8].SetActive(false);
            Debug.Log("9 is purchased");
        }
        if (_icon9 == true)
        {
            if (_Icon9 == true)
            {
               
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon9 = 1;
                PlayerPrefs.SetFloat("Icon9Purchase", Icon9);
                IconMoney[8].SetActive(false);
                Debug.Log("9 is on");
            }
        }


        // From icon 10 on, the nesting goes back to in-use outside and paid inside. The combined
        // condition is the same as for icons 2 to 9.
        if (_icon10 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon10 = 1;
            PlayerPrefs.SetFloat("Icon10Purchase", Icon10);
            IconMoney[9].SetActive(false);
            Debug.Log("10 is purchased");
        }
        if (_Icon10 == true)
        {
            if (_icon10 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon10 = 1;
                PlayerPrefs.SetFloat("Icon10Purchase", Icon10);
                IconMoney[9].SetActive(false);
                Debug.Log("10 is ON");
            }
        }

        if (_icon11 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon11 = 1;
            PlayerPrefs.SetFloat("Icon11Purchase", Icon11);
            IconMoney[10].SetActive(false);
           
            Debug.Log("11 is purchased");
        }
        if (_Icon11 == true)
        {
            if (_icon11 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon11 = 1;
                PlayerPrefs.SetFloat("Icon11Purchase", Icon11);
                IconMoney[10].SetActive(false);
                Debug.Log("11 is ON");
            }
        }

        // Icon 12 uses IconMoney[11]. The key name is built from the icon number, not the array
        // index, so "Icon12Purchase" pairs with index 11.
        if (_icon12 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon12 = 1;
            PlayerPrefs.SetFloat("Icon12Purchase", Icon12);
            IconMoney[11].SetActive(false);
            Debug.Log("12 is purchased");
        }
        if (_Icon12 == true)
        {
            if (_icon12 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon12 = 1;
                PlayerPrefs.SetFloat("Icon12Purchase", Icon12);
                IconMoney[11].SetActive(false);
                Debug.Log("12 is ON");
            }
        }

        if (_icon13 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon13 = 1;
            PlayerPrefs.SetFloat("Icon13Purchase", Icon13);
            IconMoney[12].SetActive(false);
            Debug.Log("13 is purchased");
        }
        if(_Icon13 == true)
        {
            if (_icon13 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon13 = 1;
                PlayerPrefs.SetFloat("Icon13Purchase", Icon13);
                IconMoney[12].SetActive(false);
                Debug.Log("13 is ON");
            }
        }
        if (_icon14 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon14 = 1;
            PlayerPrefs.SetFloat("Icon14Purchase", Icon14);
            IconMoney[13].SetActive(false);
            Debug.Log("14 is purchased");
        }
        if (_Icon14 == true)
        {
            if (_icon14 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon14 = 1;
                PlayerPrefs.SetFloat("Icon14Purchase", Icon14);
                IconMoney[13].SetActive(false);
                Debug.Log("14 is ON");
            }
        }
        if (_icon15 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon15 = 1;
            PlayerPrefs.SetFloat("Icon15Purchase", Icon15);
            IconMoney[14].SetActive(false);
            Debug.Log("15 is purchased");
        }
        if (_Icon15 == true)
        {
            if (_icon15 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon15 = 1;
                PlayerPrefs.SetFloat("Icon15Purchase", Icon15);
                IconMoney[14].SetActive(false);
                Debug.Log("15 is ON");
            }
        }
        // Icon 16 uses index 15. Every block here only sets values to 1 or hides objects, so
        // running UpdateIcons repeatedly gives the same result.
        if (_icon16 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon16 = 1;
            PlayerPrefs.SetFloat("Icon16Purchase", Icon16);
            IconMoney[15].SetActive(false);
            Debug.Log("16 is purchased");
        }
        if (_Icon16 == true)
        {
            if (_icon16 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon16 = 1;
                PlayerPrefs.SetFloat("Icon16Purchase", Icon16);
                IconMoney[15].SetActive(false);
                Debug.Log("16 is ON");
            }
        }

        if (_icon17 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon17 = 1;
            PlayerPrefs.SetFloat("Icon17Purchase", Icon17);
            IconMoney[16].SetActive(false);
          
            Debug.Log("17 is purchased");
        }
        if (_Icon17 == true)
        {
            if (_icon17 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon17 = 1;
                PlayerPrefs.SetFloat("Icon17Purchase", Icon17);
                IconMoney[16].SetActive(false);
                Debug.Log("17 is ON");
            }
        }
        // Icon 18 is the last entry and uses IconMoney[17], so IconMoney must hold at least
        // eighteen entries or this line throws.
        if (_icon18 == true)
        {
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            Icon18 = 1;
            PlayerPrefs.SetFloat("Icon18Purchase", Icon18);
            IconMoney[17].SetActive(false);
            Debug.Log("18 is purchased");
        }
        if (_Icon18 == true)
        {
            if (_icon18 == true)
            {
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                Icon18 = 1;
                PlayerPrefs.SetFloat("Icon18Purchase", Icon18);
                IconMoney[17].SetActive(false);
                Debug.Log("18 is ON");
            }
        }
    }

    //buy an Icon. if it is already bought, it is switched on. If the money is not enough, return
    public void BuyIcon1()
    {
        PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
        // Already paid for: the icon is reselected without touching the balance. This branch runs
        // the same selection steps as the purchase branch below, minus the SpendLockets call.
        if (_icon1)
        {
            // Clearing this flag sends the next UpdateIcons call through the per-icon pass instead
            // of its early main-player return.
            mainplayerisactive = false;
            _icon1 = true;
            // This key is lowercase "icon1", the paid flag. The per-icon in-use flags below use
            // capitalised keys "Icon1" to "Icon18", which differ only in case.
            PlayerPrefs.SetInt("icon1", _icon1 ? 1 : 0);
            // Index 0 of each UI array belongs to icon 1. The coloured background is shown, the
            // black one hidden, and the outline, shadow and price tag turned off.
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
            IconMoney[0].SetActive(false);
            // PlayerIconAmount becomes this icon's number. UpdateIcons later copies it into
            // ActivePlayer for every owned icon.
            PlayerIconAmount = 1;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // Exactly one in-use flag is true after this block, because icon 1 is set and the
            // other seventeen are cleared. That gives the single-match case UpdateIcons relies on
            // for its second check.
            _Icon1 = true;
            _Icon2 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;
            _Icon10 = false;
            _Icon11 = false;
            _Icon12 = false;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;
            // Each in-use flag is saved as 1 or 0 under its own key, so all eighteen stored flags
            // reflect the new selection.
            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0);
            PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0);
            PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0);
            PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0);
            PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0);
            PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            // Save writes pending PlayerPrefs changes to storage. The Icon1Purchase write that
            // follows comes after this call in the sequence.
            PlayerPrefs.Save();
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            // ChangeIcon runs only after the flags, PlayerIconAmount and ActivePlayer have been
            // updated and saved.
            _playerController.ChangeIcon();
            Debug.Log("Icon 1 on");
            return;
        }
        // When the balance is below the icon's price, the method returns with no flag, PlayerPrefs
        // or UI change and no log line.
        if (_gamemanager.Lockets < PLayerIconPrice[0])
        {
            return;
        }
        if (_gamemanager.Lockets >= PLayerIconPrice[0])
        {
            // The purchase branch clears the main-player flag first, the same way the already-paid
            // branch does.
            mainplayerisactive = false;
            // Ownership is set and saved before the price is passed to SpendLockets. The remaining
            // steps match the already-owned path above.
            _icon1 = true;
            PlayerPrefs.SetInt("icon1", _icon1 ? 1 : 0);
            // The price is handed to SpendLockets after the paid flag is already set and stored.
            // Any balance change happens inside that call, not in this class.
            _gamemanager.SpendLockets(PLayerIconPrice[0]);
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
            IconMoney[0].SetActive(false);
            // From here the steps match the already-paid branch line for line: the UI toggles for
            // index 0, ActivePlayer 1, one-hot in-use flags, Save, and then the player
            // controller's icon change.
            PlayerIconAmount = 1;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon1 = true;
            _Icon2 = false;
            _Icon3 = false;
            _Icon4 = false;
            _Icon5 = false;
            _Icon6 = false;
            _Icon7 = false;
            _Icon8 = false;
            _Icon9 = false;
            _Icon10 = false;
            _Icon11 = false;
            _Icon12 = false;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;
            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0);
            PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0);
            PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0);
            PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0);
            PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0);
            PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();
            Icon1 = 1;
            PlayerPrefs.SetFloat("Icon1Purchase", Icon1);
            // The controller's icon changes after purchase on the same terms as a reselection, so
            // both paths leave identical state apart from the spent Lockets.
            _playerController.ChangeIcon();
            Debug.Log("BuyIcon1 Change icon");
        }
    }
}
