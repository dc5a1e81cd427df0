/*
 * Lets the player buy or select player icons 10 through 13. Each method first checks a per-icon
 * ownership flag: if it is set, the icon is simply selected again; if not, the method buys it only
 * when _gamemanager.Lockets reaches the price in PLayerIconPrice. Both paths then run the same
 * steps on the icon's array slot (its number minus one): restyle the shop entry, record the icon
 * number as the active player, clear every other selection flag, save to PlayerPrefs, and call
 * _playerController.ChangeIcon last. All four methods share the Shop fields declared in the
 * class's other partial files.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Handles a tap on icon 10 and uses array slot 9 throughout. The owned branch and the purchase
    /// branch make the same state changes. They differ only in the funds check, the SpendLockets
    /// call and the log text.
    /// </summary>
    public void BuyIcon10()
    {
        // _icon10 is the ownership flag saved under "icon10". If it is true, the icon is selected
        // without any check of Lockets or price, so re-selecting an owned icon is free.
        if (_icon10)
        {
            mainplayerisactive = false;
            _icon10 = true;
            // Writes the lowercase "icon10" key. This ownership key is separate from the
            // capitalised "Icon10" selection key saved further down, and the two hold different
            // flags.
            PlayerPrefs.SetInt("icon10", _icon10 ? 1 : 0); 

            // Slot 9 in IconColourBG, IconBlackBG, outlines, shadows and IconMoney belongs to icon
            // 10. The colour background is shown, the black one hidden, the Outline and Shadow
            // components are turned off and the money display is hidden.
            IconColourBG[9].SetActive(true);
            IconBlackBG[9].SetActive(false);
            outlines[9].enabled = false;
            shadows[9].enabled = false;
            IconMoney[9].SetActive(false);
            // PlayerIconAmount holds the active icon number, 1-based here, not the slot index. It
            // is saved as a float under "ActivePlayer", so anything reading that key must read it
            // with GetFloat.
            PlayerIconAmount = 10;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // Exactly one of the eighteen _IconN selection flags ends up true after this block,
            // here _Icon10. All eighteen are then written, so a flag that was true for the
            // previous icon is overwritten with 0 in PlayerPrefs.
            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = false;
            _Icon10 = true;
            _Icon11 = false;
            _Icon12 = false;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;

            // Save the state of each icon using PlayerPrefs
            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0);
            PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0);
            PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0);
            PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0);
            PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0);
            // The only selection key written as 1 by this method is "Icon10". Keys Icon1 to Icon9
            // and Icon11 to Icon18 are written as 0.
            PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0);
            PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0);
            PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0);
            PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0);
            PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);

            // Save player preferences
            PlayerPrefs.Save();

            Debug.Log("Icon 10 is on");

            // Icon10 is set to 1 and stored as a float under "Icon10Purchase" on both branches.
            // This happens after the PlayerPrefs.Save call above.
            Icon10 = 1;
            PlayerPrefs.SetFloat("Icon10Purchase", Icon10);

            // Called last, after PlayerIconAmount, the flags and the prefs for the new selection
            // are all set. Whatever ChangeIcon reads from this state sees icon 10 as active.
            _playerController.ChangeIcon();
        }
        else
        {
            // Not enough Lockets: the method returns before touching any field, UI element or
            // pref. With a price of 50 and Lockets of 49, nothing changes.
            if (_gamemanager.Lockets < PLayerIconPrice[9])
            {
                return;
            }

            // The comparison includes equality, so a balance exactly equal to the price buys the
            // icon. With a price of 50 and Lockets of 50, this block runs and 50 is passed to
            // SpendLockets.
            if (_gamemanager.Lockets >= PLayerIconPrice[9])
            {
                // Ownership is set and written to prefs before the price is passed to SpendLockets.
                // If that call throws, the icon stays marked owned.
                mainplayerisactive = false;
                _icon10 = true;
                PlayerPrefs.SetInt("icon10", _icon10 ? 1 : 0);

                // The price from slot 9 is passed to _gamemanager.SpendLockets once per purchase.
                // Re-selecting an owned icon never reaches this call.
                _gamemanager.SpendLockets(PLayerIconPrice[9]);
                // The rest of the purchase path repeats the owned path step for step. Any change
                // to styling, selection or saving must be made in both branches to keep them in
                // step.
                IconColourBG[9].SetActive(true);
                IconBlackBG[9].SetActive(false);
                outlines[9].enabled = false;
                shadows[9].enabled = false;
                IconMoney[9].SetActive(false);
                PlayerIconAmount = 10;
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

                _Icon8 = false;
                _Icon7 = false;
                _Icon6 = false;
                _Icon5 = false;
                _Icon4 = false;
                _Icon3 = false;
                _Icon2 = false;
                _Icon1 = false;
                _Icon9 = false;
                _Icon10 = true;
                _Icon11 = false;
                _Icon12 = false;
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = false;
                _Icon17 = false;
                _Icon18 = false;

                // Save the state of each icon using PlayerPrefs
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

                // Save player preferences
                PlayerPrefs.Save();

                // The log text is the only line after SpendLockets that differs from the owned
                // branch. "is bought" marks a purchase and "is on" a re-selection.
                Debug.Log("Icon 10 is bought");

                Icon10 = 1;
                PlayerPrefs.SetFloat("Icon10Purchase", Icon10);

                _playerController.ChangeIcon();
            }
        }
    }

    /// <summary>
    /// Same flow as BuyIcon10 for icon 11, using slot 10 of every array, key "icon11" for ownership
    /// and PlayerIconAmount 11.
    /// </summary>
    public void BuyIcon11()
    {
        // _icon11 decides the branch. Once a purchase has set it and saved "icon11", later calls
        // take this free selection path.
        if (_icon11)
        {
            mainplayerisactive = false;
            _icon11 = true;
            PlayerPrefs.SetInt("icon11", _icon11 ? 1 : 0);

            // Index 10 is icon 11's slot. An off-by-one here would restyle the neighbouring shop
            // entry instead.
            IconColourBG[10].SetActive(true);
            IconBlackBG[10].SetActive(false);
            outlines[10].enabled = false;
            shadows[10].enabled = false;
            IconMoney[10].SetActive(false);
            PlayerIconAmount = 11;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            _Icon8 = false;
            _Icon7 = false;
            _Icon6 = false;
            _Icon5 = false;
            _Icon4 = false;
            _Icon3 = false;
            _Icon2 = false;
            _Icon1 = false;
            _Icon9 = false;
            // _Icon10 is cleared here, unlike in BuyIcon10, and _Icon11 is the single flag set
            // true.
            _Icon10 = false;
            _Icon11 = true;
            _Icon12 = false;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;

            // Save the state of each icon using PlayerPrefs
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

            // Save player preferences
            PlayerPrefs.Save();

            Debug.Log("Icon 11 is on");

            Icon11 = 1;
            PlayerPrefs.SetFloat("Icon11Purchase", Icon11);

            _playerController.ChangeIcon();
        } 
        else 
        {
            // A failed funds check leaves the ownership flag false and the previous selection
            // unchanged, both in memory and in PlayerPrefs.
            if (_gamemanager.Lockets < PLayerIconPrice[10])
            {
                return;
            }

            // If Lockets equals or exceeds PLayerIconPrice[10], icon 11 is bought. For example, a
            // price of 120 with Lockets of 200 passes 120 to SpendLockets.
            if (_gamemanager.Lockets >= PLayerIconPrice[10])
            {
                mainplayerisactive = false;
                _icon11 = true;
                PlayerPrefs.SetInt("icon11", _icon11 ? 1 : 0);

                // Slot 10 of PLayerIconPrice is the price of icon 11. It is passed to SpendLockets
                // after ownership is saved.
                _gamemanager.SpendLockets(PLayerIconPrice[10]);
                // Styling is applied after SpendLockets, so the shop entry only changes look once
                // that call has returned.
                IconColourBG[10].SetActive(true);
                IconBlackBG[10].SetActive(false);
                outlines[10].enabled = false;
                shadows[10].enabled = false;
                IconMoney[10].SetActive(false);
                PlayerIconAmount = 11;
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

                _Icon8 = false;
                _Icon7 = false;
                _Icon6 = false;
                _Icon5 = false;
                _Icon4 = false;
                _Icon3 = false;
                _Icon2 = false;
                _Icon1 = false;
                _Icon9 = false;
                _Icon10 = false;
                _Icon11 = true;
                _Icon12 = false;
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = false;
                _Icon17 = false;
                _Icon18 = false;

                // Save the state of each icon using PlayerPrefs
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

                // Save player preferences
                PlayerPrefs.Save();

                Debug.Log("Icon 11 is bought");

                Icon11 = 1;
                PlayerPrefs.SetFloat("Icon11Purchase", Icon11);

                // The controller is told to change icon only after "ActivePlayer" is 11 and
                // "Icon11" is saved as 1.
                _playerController.ChangeIcon();
            }
        }
    }

    /// <summary>
    /// Same flow for icon 12: slot 11 of every array, ownership key "icon12", and PlayerIconAmount
    /// 12.
    /// </summary>
    public void BuyIcon12()
    {
        if (_icon12)
        {
            mainplayerisactive = false;
            _icon12 = true;
            PlayerPrefs.SetInt("icon12", _icon12 ? 1 : 0);

            IconColourBG[11].SetActive(true);
            IconBlackBG[11].SetActive(false);
            outlines[11].enabled = false;
            shadows[11].enabled = false;
            IconMoney[11].SetActive(false);
            PlayerIconAmount = 12;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            _Icon8 = false;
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
            _Icon12 = true;
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;

            // Save the state of each icon using PlayerPrefs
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

            // Save player preferences
            PlayerPrefs.Save();

            Debug.Log("Icon 12 is on");

            Icon12 = 1;
            PlayerPrefs.SetFloat("Icon12Purchase", Icon12);

            _playerController.ChangeIcon();
        }
        else
        {
            // Returns early with no change when Lockets is below the slot 11 price.
            if (_gamemanager.Lockets < PLayerIconPrice[11])
            {
                return;
            }

            if (_gamemanager.Lockets >= PLayerIconPrice[11])
            {
                mainplayerisactive = false;
                _icon12 = true;
                PlayerPrefs.SetInt("icon12", _icon12 ? 1 : 0);
                // Ownership was already saved under "icon12" just before this. The price from slot
                // 11 is passed to SpendLockets only on this first-purchase path.
                _gamemanager.SpendLockets(PLayerIconPrice[11]);
                IconColourBG[11].SetActive(true);
                IconBlackBG[11].SetActive(false);
                outlines[11].enabled = false;
                shadows[11].enabled = false;
                IconMoney[11].SetActive(false);
                PlayerIconAmount = 12;
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                // This block clears the other seventeen selection flags and leaves only _Icon12
                // true. The same pattern appears in all eight branches of this file.
                _Icon8 = false;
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
                _Icon12 = true;
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = false;
                _Icon17 = false;
                _Icon18 = false;

                // Save the state of each icon using PlayerPrefs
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

                // Save player preferences
                PlayerPrefs.Save();

                Debug.Log("Icon 12 is bought");
                // Icon12 and its "Icon12Purchase" float are set to 1 on both branches, so
                // re-selecting an owned icon writes the same value again.
                Icon12 = 1;
                PlayerPrefs.SetFloat("Icon12Purchase", Icon12);

                _playerController.ChangeIcon();
            }
        }
    }

    /// <summary>
    /// Same flow for icon 13: slot 12 of every array, ownership key "icon13", and PlayerIconAmount
    /// 13, the highest icon number handled in this file.
    /// </summary>
    public void BuyIcon13()
    {
        // An owned icon 13 goes straight to selection. No price is read from PLayerIconPrice on
        // this path.
        if (_icon13)
        {
            mainplayerisactive = false;
            _icon13 = true;
            PlayerPrefs.SetInt("icon13", _icon13 ? 1 : 0);

            // Slot 12 is icon 13's entry. The arrays must therefore hold at least thirteen
            // elements, or these lines throw IndexOutOfRangeException.
            IconColourBG[12].SetActive(true);
            IconBlackBG[12].SetActive(false);
            outlines[12].enabled = false;
            shadows[12].enabled = false;
            IconMoney[12].SetActive(false);
            PlayerIconAmount = 13;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            _Icon8 = false;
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
            _Icon13 = true;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;

            // Save the state of each icon using PlayerPrefs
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

            // Save player preferences
            PlayerPrefs.Save();

            Debug.Log("Icon 13 is on");

            Icon13 = 1;
            PlayerPrefs.SetFloat("Icon13Purchase", Icon13);

            _playerController.ChangeIcon();
        }
        else
        {
            // Lockets below PLayerIconPrice[12] ends the call with icon 13 still unowned and
            // unselected.
            if (_gamemanager.Lockets < PLayerIconPrice[12])
            {
                return;
            }

            // Reached only when the check above did not return, so it always holds here. With a
            // price of 300 and Lockets of 300, icon 13 is bought.
            if (_gamemanager.Lockets >= PLayerIconPrice[12])
            {
                mainplayerisactive = false;
                _icon13 = true;
                PlayerPrefs.SetInt("icon13", _icon13 ? 1 : 0);
                // The slot 12 price is passed to SpendLockets once, only on a first purchase.
                _gamemanager.SpendLockets(PLayerIconPrice[12]);
                IconColourBG[12].SetActive(true);
                IconBlackBG[12].SetActive(false);
                outlines[12].enabled = false;
                shadows[12].enabled = false;
                IconMoney[12].SetActive(false);
                PlayerIconAmount = 13;
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
                _Icon8 = false;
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
                // After this block _Icon13 is the only selection flag set, matching the
                // "ActivePlayer" value of 13 saved just above.
                _Icon12 = false;    
                _Icon13 = true;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = false;
                _Icon17 = false;
                _Icon18 = false;


                // Save the state of each icon using PlayerPrefs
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

                // Save player preferences
                PlayerPrefs.Save();

                Debug.Log("Icon 13 is bought");

                // Icon13 and "Icon13Purchase" are set to 1 after the explicit PlayerPrefs.Save
                // call above. This matches the order used in the other three methods.
                Icon13 = 1;
                PlayerPrefs.SetFloat("Icon13Purchase", Icon13);

                // ChangeIcon runs only on the two success paths. The early return for low Lockets
                // never reaches it, so the displayed icon stays as it was.
                _playerController.ChangeIcon();
            }
        }
    }
}
