/*
 * Four public methods, one for each of icons 14 through 17, either reselect an icon the player
 * already owns or buy it with Lockets when they can afford it, and then make it the single
 * selected icon. Each method branches on a lowercase ownership flag such as _icon14, then updates
 * that icon's shop slot in the parallel UI arrays at index N-1. It records N under "ActivePlayer"
 * and rewrites all eighteen capitalized _Icon flags so that only icon N is true. The flags are
 * mirrored to PlayerPrefs before PlayerPrefs.Save, and _playerController.ChangeIcon runs last. The
 * four bodies differ only in the icon number, the array index and the log text.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Selects icon 14, buying it first if the player does not own it. Every array access here uses
    /// index 13 because the slot and price arrays are zero-based, so icon N lives at N-1; for
    /// example, PLayerIconPrice[13] is the price of icon 14.
    /// </summary>
    public void BuyIcon14()
    {
        // _icon14 is the ownership flag persisted under "icon14". When it is already true the
        // player is only switching back to this icon, so this branch does all the selection work
        // with no Lockets check and no charge.
        if (_icon14)
        {
            // This flag is cleared in both branches of all four methods, so choosing any of these
            // icons turns mainplayerisactive off.
            mainplayerisactive = false;
            // _icon14 is already true on this branch, so this assignment leaves it unchanged, but
            // the next line still rewrites "icon14" as 1.
            _icon14 = true;
            PlayerPrefs.SetInt("icon14", _icon14 ? 1 : 0);

            // Switches slot 13 of the shop grid to its owned look. The colour background is shown,
            // the black background and the IconMoney object are hidden, and the outline and shadow
            // components are turned off. The purchase branch below makes the same five changes.
            IconColourBG[13].SetActive(true);
            IconBlackBG[13].SetActive(false);
            outlines[13].enabled = false;
            shadows[13].enabled = false;
            IconMoney[13].SetActive(false);
            // PlayerIconAmount holds the selected icon's one-based number, 14 here. It is stored
            // as a float under "ActivePlayer", so reading that key needs PlayerPrefs.GetFloat
            // rather than GetInt.
            PlayerIconAmount = 14;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);

            // All eighteen selection flags are assigned explicitly, so afterwards exactly one of
            // them, _Icon14, is true whatever was selected before. Adding an icon means adding its
            // flag, and its key below, to this block in each of these methods.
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
            _Icon13 = false;
            _Icon14 = true;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = false;
            _Icon18 = false;

            // Each selection flag is written as 1 or 0 under a capitalized key, "Icon1" to
            // "Icon18". These are different strings from the lowercase ownership key "icon14"
            // written above.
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
            // Save writes out every key set so far, including "icon14" and "ActivePlayer". The
            // "Icon14Purchase" value is set two lines later, after this call, so it reaches disk
            // only at a later Save or when Unity saves preferences on quit.
            PlayerPrefs.Save();
            Debug.Log("Icon 14 is on");
            // Icon14 is set to 1 and stored as a float under "Icon14Purchase". This is a third
            // key, separate from the "icon14" ownership key and the "Icon14" selection key.
            Icon14 = 1;
            PlayerPrefs.SetFloat("Icon14Purchase", Icon14);
            // Called last, after the flags, UI and prefs have been updated, so anything it reads
            // from this state already sees icon 14 as the active icon.
            _playerController.ChangeIcon();
        }
        else
        {
            // The purchase goes ahead only when Lockets is at least the price, so an equal amount
            // succeeds: 50 Lockets against a price of 50 buys the icon. Below the price the method
            // changes no state, UI or prefs and logs nothing.
            if (_gamemanager.Lockets >= PLayerIconPrice[13])
            {
                mainplayerisactive = false;
                // Ownership is set before the charge. Later calls therefore take the owned branch
                // above and do not charge again, for as long as _icon14 stays true.
                _icon14 = true;
                PlayerPrefs.SetInt("icon14", _icon14 ? 1 : 0);
                // The same PLayerIconPrice[13] that the check above compared against is passed
                // here. Apart from the log text, this call is the only difference from the owned
                // branch.
                _gamemanager.SpendLockets(PLayerIconPrice[13]);
                IconColourBG[13].SetActive(true);
                IconBlackBG[13].SetActive(false);
                outlines[13].enabled = false;
                shadows[13].enabled = false;
                IconMoney[13].SetActive(false);
                PlayerIconAmount = 14;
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
                _Icon13 = false;
                _Icon14 = true;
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
                // The log text tells the two paths apart: "bought" here, "on" in the owned branch.
                Debug.Log("Icon 14 is bought");
                Icon14 = 1;
                PlayerPrefs.SetFloat("Icon14Purchase", Icon14);
                _playerController.ChangeIcon();
            }
        }
    }
    /// <summary>
    /// Same flow as BuyIcon14 for icon 15: index 14 in every slot and price array, 15 written to
    /// "ActivePlayer", and _Icon15 as the one true selection flag.
    /// </summary>
    public void BuyIcon15()
    {
        // _icon15, persisted under "icon15", routes an owned icon to this branch, which reselects
        // it without reading or spending Lockets.
        if (_icon15)
        {
            mainplayerisactive = false;
            _icon15 = true;
            PlayerPrefs.SetInt("icon15", _icon15 ? 1 : 0);

            IconColourBG[14].SetActive(true);
            IconBlackBG[14].SetActive(false);
            outlines[14].enabled = false;
            shadows[14].enabled = false;
            IconMoney[14].SetActive(false);
            PlayerIconAmount = 15;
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
            _Icon13 = false;
            // Clearing _Icon14 here is how choosing icon 15 deselects an icon 14 chosen earlier by
            // BuyIcon14; each method clears every flag except its own.
            _Icon14 = false;
            _Icon15 = true;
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
            Debug.Log("Icon 15 is on");
            // Stored under "Icon15Purchase" after the Save call above, as with icon 14.
            Icon15 = 1;
            PlayerPrefs.SetFloat("Icon15Purchase", Icon15);
            _playerController.ChangeIcon();
        }
        else
        {
            // The same inclusive comparison as for icon 14, but against PLayerIconPrice[14]. With
            // too few Lockets, nothing happens.
            if (_gamemanager.Lockets >= PLayerIconPrice[14])
            {
                mainplayerisactive = false;
                _icon15 = true;
                PlayerPrefs.SetInt("icon15", _icon15 ? 1 : 0);
                // The charge comes after "icon15" is set but before Save. The ownership key and
                // the spend are therefore queued together and written by that one Save call.
                _gamemanager.SpendLockets(PLayerIconPrice[14]);
                IconColourBG[14].SetActive(true);
                IconBlackBG[14].SetActive(false);
                outlines[14].enabled = false;
                shadows[14].enabled = false;
                IconMoney[14].SetActive(false);
                PlayerIconAmount = 15;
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
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = true;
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
                Debug.Log("Icon 15 is bought");
                Icon15 = 1;
                PlayerPrefs.SetFloat("Icon15Purchase", Icon15);
                _playerController.ChangeIcon();
            }
        }
    }
    /// <summary>
    /// Same flow for icon 16: index 15 in every array, 16 stored under "ActivePlayer", and _Icon16
    /// left as the only true flag.
    /// </summary>
    public void BuyIcon16()
    {
        // The owned branch for icon 16 skips the price check and the call to SpendLockets.
        if (_icon16)
        {
            mainplayerisactive = false;
            _icon16 = true;
            PlayerPrefs.SetInt("icon16", _icon16 ? 1 : 0);

            IconColourBG[15].SetActive(true);
            IconBlackBG[15].SetActive(false);
            outlines[15].enabled = false;
            shadows[15].enabled = false;
            IconMoney[15].SetActive(false);
            PlayerIconAmount = 16;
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
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            // This is the only selection flag set true in this method; the other seventeen are
            // forced false.
            _Icon16 = true;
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
            Debug.Log("Icon 16 is on");
            Icon16 = 1;
            PlayerPrefs.SetFloat("Icon16Purchase", Icon16);
            _playerController.ChangeIcon();
        }
        else
        {
            // An inclusive check against PLayerIconPrice[15]. When Lockets equals the price, the
            // purchase goes ahead.
            if (_gamemanager.Lockets >= PLayerIconPrice[15])
            {
                mainplayerisactive = false;
                _icon16 = true;
                PlayerPrefs.SetInt("icon16", _icon16 ? 1 : 0);
                // The same price element that was compared above is the one spent.
                _gamemanager.SpendLockets(PLayerIconPrice[15]);
                IconColourBG[15].SetActive(true);
                IconBlackBG[15].SetActive(false);
                outlines[15].enabled = false;
                shadows[15].enabled = false;
                IconMoney[15].SetActive(false);
                PlayerIconAmount = 16;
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
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = true;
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
                Debug.Log("Icon 16 is bought");
                Icon16 = 1;
                // As in the other methods, "Icon16Purchase" is set after Save and ChangeIcon then
                // runs last.
                PlayerPrefs.SetFloat("Icon16Purchase", Icon16);
                _playerController.ChangeIcon();
            }
        }
    }
    /// <summary>
    /// Same flow for icon 17: index 16 in every array, 17 stored under "ActivePlayer", and _Icon17
    /// as the selected flag.
    /// </summary>
    public void BuyIcon17()
    {
        // _icon17, persisted under "icon17", decides between a free reselect here and the purchase
        // path below.
        if (_icon17)
        {
            mainplayerisactive = false;
            _icon17 = true;
            PlayerPrefs.SetInt("icon17", _icon17 ? 1 : 0);

            IconColourBG[16].SetActive(true);
            IconBlackBG[16].SetActive(false);
            outlines[16].enabled = false;
            shadows[16].enabled = false;
            IconMoney[16].SetActive(false);
            PlayerIconAmount = 17;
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
            _Icon13 = false;
            _Icon14 = false;
            _Icon15 = false;
            _Icon16 = false;
            _Icon17 = true;
            // _Icon18 is cleared and saved here too, although none of these four methods selects
            // icon 18, so all eighteen flags stay mutually exclusive.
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
            Debug.Log("Icon 17 is on");
            Icon17 = 1;
            PlayerPrefs.SetFloat("Icon17Purchase", Icon17);
            _playerController.ChangeIcon();
        }
        else
        {
            // Purchase path for icon 17, gated on Lockets being at least PLayerIconPrice[16]. With
            // too few Lockets, nothing happens.
            if (_gamemanager.Lockets >= PLayerIconPrice[16])
            {
                mainplayerisactive = false;
                _icon17 = true;
                PlayerPrefs.SetInt("icon17", _icon17 ? 1 : 0);
                // The charge uses index 16, matching the check above and the slot arrays below.
                _gamemanager.SpendLockets(PLayerIconPrice[16]);
                IconColourBG[16].SetActive(true);
                IconBlackBG[16].SetActive(false);
                outlines[16].enabled = false;
                shadows[16].enabled = false;
                IconMoney[16].SetActive(false);
                PlayerIconAmount = 17;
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
                _Icon13 = false;
                _Icon14 = false;
                _Icon15 = false;
                _Icon16 = false;
                _Icon17 = true;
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
                Debug.Log("Icon 17 is bought");
                Icon17 = 1;
                // "Icon17Purchase" is set after the Save call above, so only a later save writes
                // it to disk.
                PlayerPrefs.SetFloat("Icon17Purchase", Icon17);
                // Runs after every flag and key for icon 17 is in place, as in the other three
                // methods.
                _playerController.ChangeIcon();
            }
        }
    }
}
