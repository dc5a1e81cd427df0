/*
 * Handles shop presses for icons six to nine. Each BuyIconN either equips an icon the player
 * already owns, or buys it when the game manager's Lockets balance reaches its price. Buying marks
 * the icon owned, passes the price to SpendLockets, then equips it. Both paths share one sequence:
 * clear mainplayerisactive, update the icon's slot visuals, record N as the active icon, make
 * _IconN the single true selection flag, persist through PlayerPrefs, and finally call the player
 * controller's ChangeIcon. Ownership is kept in the lowercase _iconN flags under keys like
 * "icon6", and selection in the capitalised _IconN flags under "Icon1" to "Icon18".
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    #region BUYING FUNCTION

    /// <summary>
    /// Icon six uses index 5 in every per-slot array. The buy check is a plain less-than, so an
    /// exact balance is enough: with PLayerIconPrice[5] at 30, a balance of 30 buys the icon and a
    /// balance of 29 returns with nothing changed.
    /// </summary>
    public void BuyIcon6()
    {
        // Posseder l'art
        if (_icon6)
        {
            // Cleared first on both paths, so choosing any icon in this shop leaves this flag
            // false.
            mainplayerisactive = false;
            // _icon6 is already true on this path; the next line writes 1 to its "icon6" key again
            // before the PlayerPrefs.Save call below.
            _icon6 = true;
            PlayerPrefs.SetInt("icon6", _icon6 ? 1 : 0);
            // Owned look for slot 5: the coloured background is shown, and the black cover,
            // outline, shadow and price tag are turned off.
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
            IconMoney[5].SetActive(false);

            // The active icon is stored as its 1-based number, 6 here, and saved with SetFloat
            // under "ActivePlayer" rather than as an int.
            PlayerIconAmount = 6;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // Selection is exclusive: all eighteen flags are assigned, with only _Icon6 true, so
            // exactly one is true afterwards whichever icon was chosen before.
            _Icon6 = true;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            // All eighteen selection keys are written, not only the two that changed, so the
            // stored set mirrors the fields regardless of what was saved earlier.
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
            // Save writes every PlayerPrefs change made so far in this call to disk, including the
            // ownership key, ActivePlayer and the selection keys.
            PlayerPrefs.Save();
            Debug.Log("Icon6 is on");
            // Icon6 and its "Icon6Purchase" key are set after Save, so this value reaches disk on
            // a later Save or when the application quits normally.
            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);

            // ChangeIcon runs only after the fields and keys above are updated. The return then
            // skips the price check, so equipping an owned icon never spends Lockets.
            _playerController.ChangeIcon();
            return;
        }
        // An owned icon was worn above, for free; too few lockets for a new one change nothing.
        if (_gamemanager.Lockets < PLayerIconPrice[5])
        {
            return;
        }
        //Pas posseder l'art
        if (_gamemanager.Lockets >= PLayerIconPrice[5])
        {
            // From here the purchase path repeats the owned path, adding only the ownership change
            // and the call to SpendLockets.
            mainplayerisactive = false;
            // Ownership is set and persisted before SpendLockets is called with the price.
            _icon6 = true;
            PlayerPrefs.SetInt("icon6", _icon6 ? 1 : 0);
            // SpendLockets gets the positive price. How the balance changes is decided inside that
            // method.
            _gamemanager.SpendLockets(PLayerIconPrice[5]);
            // These are the same slot 5 changes as on the owned path, so a newly bought icon looks
            // exactly like one that is re-equipped later.
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
            IconMoney[5].SetActive(false);

            PlayerIconAmount = 6;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // The same exclusive selection as above: _Icon6 ends up as the only true flag.
            _Icon6 = true;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            // Apart from this log text, the end of the purchase path matches the owned path.
            Debug.Log("Icon 6 is bought");
            Icon6 = 1;
            PlayerPrefs.SetFloat("Icon6Purchase", Icon6);

            // ChangeIcon is called once per purchase, after SpendLockets and after every
            // PlayerPrefs write above.
            _playerController.ChangeIcon();
        }

    }
    /// <summary>
    /// Icon seven follows the same flow at index 6. Pressing it again once it is owned costs
    /// nothing, while the first press needs Lockets of at least PLayerIconPrice[6].
    /// </summary>
    public void BuyIcon7()
    {
        // Posseder l'art
        if (_icon7)
        {
            // As with icon six, the flag is cleared before any slot or selection change.
            mainplayerisactive = false;
            _icon7 = true;
            PlayerPrefs.SetInt("icon7", _icon7 ? 1 : 0);
            // Slot index 6 is the seventh entry in each visual array; using a different index here
            // would restyle another icon's slot.
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
            IconMoney[6].SetActive(false);

            // PlayerIconAmount 7 is one more than the array index 6 used above, and the same
            // offset holds for every BuyIconN.
            PlayerIconAmount = 7;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // _Icon7 becomes the single true flag. _Icon6, which BuyIcon6 would have set, is
            // cleared here, so switching icons never leaves two selected.
            _Icon7 = true;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            // Everything written above is saved in one call, after the selection keys are set.
            PlayerPrefs.Save();
            Debug.Log("Icon7 is on");
            Icon7 = 1;
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);

            // The early return keeps an owned icon from reaching the balance checks.
            _playerController.ChangeIcon();
            return;
        }
        // An owned icon was worn above, for free; too few lockets for a new one change nothing.
        if (_gamemanager.Lockets < PLayerIconPrice[6])
        {
            // Nothing has been changed or saved when this return is reached.
            return;
        }
        //Pas posseder l'art
        if (_gamemanager.Lockets >= PLayerIconPrice[6])
        {
            // The return just above leaves this method when the balance is too low, so reaching
            // this block means Lockets is at least PLayerIconPrice[6].
            mainplayerisactive = false;
            _icon7 = true;
            // The "icon7" ownership key is set here and saved by the later PlayerPrefs.Save,
            // together with the selection keys.
            PlayerPrefs.SetInt("icon7", _icon7 ? 1 : 0);
            // The price at index 6 is passed to SpendLockets only in this not-yet-owned branch.
            _gamemanager.SpendLockets(PLayerIconPrice[6]);
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
            IconMoney[6].SetActive(false);

            // The same active-icon number as on the owned path, so a later reader of
            // "ActivePlayer" cannot tell a purchase from a re-equip.
            PlayerIconAmount = 7;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            _Icon7 = true;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            Debug.Log("Icon7 is bought");
            Icon7 = 1;
            // As in BuyIcon6, this key is set after Save has already run.
            PlayerPrefs.SetFloat("Icon7Purchase", Icon7);

            // ChangeIcon is called once the purchase state is fully written.
            _playerController.ChangeIcon();
        }

    }
    /// <summary>
    /// Icon eight uses index 7. It is identified in storage by PlayerIconAmount 8 and the
    /// "Icon8Purchase" key.
    /// </summary>
    public void BuyIcon8()
    {
        // Posseder l'art
        if (_icon8)
        {
            // Cleared on this path too, so every branch that changes the icon leaves it false.
            mainplayerisactive = false;
            _icon8 = true;
            PlayerPrefs.SetInt("icon8", _icon8 ? 1 : 0);
            // Slot 7 gets the owned look: the colour is shown and the cover, effects and price tag
            // are hidden.
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
            IconMoney[7].SetActive(false);

            // Stored with SetFloat, matching the other methods, so every BuyIconN writes
            // "ActivePlayer" as the same value type.
            PlayerIconAmount = 8;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // Only _Icon8 stays true; every other selection flag is set to false.
            _Icon8 = true;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            // This one Save covers the ownership, active-icon and selection keys written before
            // it.
            PlayerPrefs.Save();
            Debug.Log("Icon 8 is on");
            // "Icon8Purchase" is written after Save, like the matching key for every icon in this
            // document.
            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);

            _playerController.ChangeIcon();
            return;
        }
        // An owned icon was worn above, for free; too few lockets for a new one change nothing.
        if (_gamemanager.Lockets < PLayerIconPrice[7])
        {
            // A balance below PLayerIconPrice[7] leaves both the icon and the balance untouched.
            return;
        }
        //Pas posseder l'art
        if (_gamemanager.Lockets >= PLayerIconPrice[7])
        {
            // The same first step as the owned path: the flag is cleared before ownership changes.
            mainplayerisactive = false;
            _icon8 = true;
            // Ownership is recorded under "icon8" before the locket spend; nothing afterwards
            // reverts it.
            PlayerPrefs.SetInt("icon8", _icon8 ? 1 : 0);
            // SpendLockets gets the index 7 price only on first purchase.
            _gamemanager.SpendLockets(PLayerIconPrice[7]);
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
            IconMoney[7].SetActive(false);

            PlayerIconAmount = 8;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // The selection change matches the owned path, so owning the icon and choosing it
            // always happen together on purchase.
            _Icon8 = true;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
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
            // This saves the ownership key together with the selection keys.
            PlayerPrefs.Save();
            Debug.Log("Icon 8 is bought");
            Icon8 = 1;
            PlayerPrefs.SetFloat("Icon8Purchase", Icon8);

            // Called after the purchase and all persistence steps.
            _playerController.ChangeIcon();
        }

    }
    /// <summary>
    /// Icon nine follows the same sequence at index 8, with PlayerIconAmount 9 and the keys
    /// "icon9", "Icon9" and "Icon9Purchase".
    /// </summary>
    public void BuyIcon9()
    {
        // Posseder l'art
        if (_icon9)
        {
            // The flag is cleared before any slot or selection update.
            mainplayerisactive = false;
            _icon9 = true;
            PlayerPrefs.SetInt("icon9", _icon9 ? 1 : 0);
            // Slot 8's visuals get the owned look.
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
            IconMoney[8].SetActive(false);


            // Nine is stored here, one more than slot index 8.
            PlayerIconAmount = 9;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // The flags are assigned in a different order than in the other methods, but the
            // result is the same: _Icon9 is the only true flag.
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = true;
            _Icon10 = false;
            _Icon11 = false;
            _Icon12 = false;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;
            // Each of the eighteen keys mirrors its field, so only "Icon9" is stored as 1.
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
            // Save flushes every key written above it in this call.
            PlayerPrefs.Save();
            Debug.Log("Icon 9 is on");
            // "Icon9Purchase" is set after Save, like the purchase keys for the other icons.
            Icon9 = 1;
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);

            // ChangeIcon runs after the selection keys are saved, and the return skips the price
            // check.
            _playerController.ChangeIcon();
            return;
        }
        // An owned icon was worn above, for free; too few lockets for a new one change nothing.
        if (_gamemanager.Lockets < PLayerIconPrice[8])
        {
            // Returning here leaves the ownership flag, the balance and the selection unchanged.
            return;
        }
        //Pas posseder l'art
        if (_gamemanager.Lockets >= PLayerIconPrice[8])
        {
            // Reached only when Lockets is at least PLayerIconPrice[8], because the return above
            // handles any lower balance.
            mainplayerisactive = false;
            _icon9 = true;
            // Ownership is persisted under "icon9" before the spend.
            PlayerPrefs.SetInt("icon9", _icon9 ? 1 : 0);
            // The index 8 price goes to SpendLockets only on first purchase.
            _gamemanager.SpendLockets(PLayerIconPrice[8]);
            // The same slot 8 updates as the owned path.
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
            IconMoney[8].SetActive(false);


            // The same active number, 9, as on the owned path.
            PlayerIconAmount = 9;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // Exclusive selection again, so _Icon9 ends up as the only true flag.
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = true;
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
            // One Save covers the ownership, active-icon and selection keys from this branch.
            PlayerPrefs.Save();
            Debug.Log("Icon 9 is bought");
            Icon9 = 1;
            // This key is set after Save, as in the other methods.
            PlayerPrefs.SetFloat("Icon9Purchase", Icon9);

            // ChangeIcon is called last, once the purchase state is fully written.
            _playerController.ChangeIcon();
        }

    }
    #endregion
}
