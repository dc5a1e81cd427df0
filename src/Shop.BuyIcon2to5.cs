/*
 * Handles the shop buttons for player icons 2 to 5. Each button either selects an icon the player
 * already owns or buys it with Lockets and then selects it. Every method follows the same path:
 * check the owned flag, or else compare the Lockets balance with the icon's price and spend it. It
 * then updates the icon's shop tile, clears every _Icon flag except its own, writes all selection
 * and ownership flags to PlayerPrefs and asks the player controller to refresh. Icon N uses slot
 * N-1 of the shared price and UI arrays and stores N as the active player number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Selects icon 2, buying it first if the lowercase _icon2 flag is false. Slot 1 of
    /// PLayerIconPrice, IconColourBG, IconBlackBG, outlines, shadows and IconMoney belongs to this
    /// icon. If the player lacks the Lockets, nothing changes and no state is written.
    /// </summary>
    public void BuyIcon2()
    {
        PlayerPrefs.GetFloat("Icon2Purchase", Icon2);

        // Already owned, so the icon is selected again without spending anything, and clicking an
        // owned tile acts as an equip button.
        if (_icon2)
        {
            // This flag is cleared on every successful selection in these methods, whichever icon
            // is chosen.
            mainplayerisactive = false;
            _icon2 = true;
            // The lowercase key records ownership. It is a separate key from the capitalised Icon1
            // to Icon18 keys below, which record only which icon is currently selected.
            PlayerPrefs.SetInt("icon2", _icon2 ? 1 : 0);
            // Swaps the tile to its owned look: colour background on, black background off,
            // outline and shadow off, and the price display hidden.
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
            IconMoney[1].SetActive(false);
            // The icon number is kept as a float under ActivePlayer, so here icon 2 stores 2.0.
            PlayerIconAmount = 2;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // Exactly one of the eighteen selection flags is left true, so after this call only
            // _Icon2 is set, whichever icon was active before.
            _Icon2 = true; _Icon1 = false; _Icon3 = false; _Icon4 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            // All eighteen flags are written, not just the changed ones, so the stored selection
            // matches the in-memory flags even if an earlier icon's key still held 1.
            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            // Save runs after the ownership, ActivePlayer and selection keys have been set; the
            // Icon2Purchase float is written after it.
            PlayerPrefs.Save();

            Debug.Log(" Icon 2 is On");
            // Icon2 is set to 1 and stored under Icon2Purchase, a second float record that the
            // icon has been bought.
            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            // Called last, once every flag and ActivePlayer have been updated, so the controller
            // is invoked after the new selection is in place.
            _playerController.ChangeIcon();

        }
        else if (_gamemanager.Lockets < PLayerIconPrice[1])
        {
            // With too few Lockets the method returns before any flag, UI or PlayerPrefs change.
            // For example, a balance of 80 against a price of 100 ends here.
            return;
        }
        else if (_gamemanager.Lockets >= PLayerIconPrice[1])
        {
            // Reached only when the icon is not owned and Lockets is at least the price, since the
            // previous test took every smaller balance. A balance of exactly 100 against a price
            // of 100 gets here.
            mainplayerisactive = false;
            _icon2 = true;
            PlayerPrefs.SetInt("icon2", _icon2 ? 1 : 0);
            // The price goes to SpendLockets after the ownership flag is already set. The rest of
            // this branch repeats the owned branch step for step.
            _gamemanager.SpendLockets(PLayerIconPrice[1]);
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
            IconMoney[1].SetActive(false);
            PlayerIconAmount = 2;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon2 = true; _Icon1 = false; _Icon3 = false; _Icon4 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("icon 2 purchased");
            Icon2 = 1;
            PlayerPrefs.SetFloat("Icon2Purchase", Icon2);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Selects or buys icon 3 by the same steps as BuyIcon2. It uses slot 2 of the shared arrays,
    /// the icon3 and Icon3Purchase keys and an active player number of 3.
    /// </summary>
    public void BuyIcon3()
    {
        PlayerPrefs.GetFloat("Icon3Purchase", Icon3);

        // Owned already, so icon 3 is selected again with no charge.
        if (_icon3)
        {
            mainplayerisactive = false;
            _icon3 = true;
            PlayerPrefs.SetInt("icon3", _icon3 ? 1 : 0);
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
            IconMoney[2].SetActive(false);
            PlayerIconAmount = 3;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // Only _Icon3 stays true; the other seventeen flags are cleared before all eighteen
            // are written out.
            _Icon3 = true; _Icon2 = false; _Icon1 = false; _Icon4 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon 3 is on");
            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            _playerController.ChangeIcon();
        }
        else if (_gamemanager.Lockets < PLayerIconPrice[2])
        {
            // A balance below PLayerIconPrice[2] leaves icon 3 unbought and every value unchanged.
            return;
        }
        else if (_gamemanager.Lockets >= PLayerIconPrice[2])
        {
            mainplayerisactive = false;
            _icon3 = true;
            PlayerPrefs.SetInt("icon3", _icon3 ? 1 : 0);
            // The price of slot 2 is spent only on this branch, so selecting an owned icon again
            // never charges a second time.
            _gamemanager.SpendLockets(PLayerIconPrice[2]);
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
            IconMoney[2].SetActive(false);
            PlayerIconAmount = 3;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon3 = true; _Icon2 = false; _Icon1 = false; _Icon4 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon 3 is bought");
            Icon3 = 1;
            PlayerPrefs.SetFloat("Icon3Purchase", Icon3);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Selects or buys icon 4, using slot 3 of the shared arrays and the icon4 and Icon4Purchase
    /// keys, and stores 4 as the active player number.
    /// </summary>
    public void BuyIcon4()
    {
        // Ownership comes only from the _icon4 field here; the stored icon4 key is not read in
        // this method.
        if (_icon4)
        {
            mainplayerisactive = false;
            _icon4 = true;
            PlayerPrefs.SetInt("icon4", _icon4 ? 1 : 0);
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
            IconMoney[3].SetActive(false);
            PlayerIconAmount = 4;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon4 = true; _Icon3 = false; _Icon2 = false; _Icon1 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon 4 is on");
            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            _playerController.ChangeIcon();
        }
        else if (_gamemanager.Lockets < PLayerIconPrice[3])
        {
            // With fewer Lockets than PLayerIconPrice[3], the method ends with no change.
            return;
        }
        else if (_gamemanager.Lockets >= PLayerIconPrice[3])
        {
            mainplayerisactive = false;
            _icon4 = true;
            PlayerPrefs.SetInt("icon4", _icon4 ? 1 : 0);
            // Charges PLayerIconPrice[3] once, then carries on with the same UI and flag updates
            // as the owned branch.
            _gamemanager.SpendLockets(PLayerIconPrice[3]);
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
            IconMoney[3].SetActive(false);
            PlayerIconAmount = 4;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon4 = true; _Icon3 = false; _Icon2 = false; _Icon1 = false; _Icon5 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon 4 purchased");
            Icon4 = 1;
            PlayerPrefs.SetFloat("Icon4Purchase", Icon4);
            _playerController.ChangeIcon();
        }
    }

    /// <summary>
    /// Selects or buys icon 5, using slot 4 of the shared arrays and the icon5 and Icon5Purchase
    /// keys, and stores 5 as the active player number.
    /// </summary>
    public void BuyIcon5()
    {
        // When _icon5 is already true, the icon is equipped again without a charge.
        if (_icon5)
        {
            mainplayerisactive = false;
            _icon5 = true;
            PlayerPrefs.SetInt("icon5", _icon5 ? 1 : 0);
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
            IconMoney[4].SetActive(false);
            PlayerIconAmount = 5;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            // _Icon5 becomes the only true selection flag; icons 1 to 4 and 6 to 18 are cleared.
            _Icon5 = true; _Icon4 = false; _Icon3 = false; _Icon2 = false; _Icon1 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon 5 is on");
            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            _playerController.ChangeIcon();
        }
        else if (_gamemanager.Lockets < PLayerIconPrice[4])
        {
            // Too few Lockets for PLayerIconPrice[4] returns with nothing changed.
            return;
        }
        else if (_gamemanager.Lockets >= PLayerIconPrice[4])
        {
            mainplayerisactive = false;
            _icon5 = true;
            PlayerPrefs.SetInt("icon5", _icon5 ? 1 : 0);
            // This is the only place this method spends Lockets; buying icon 5 charges slot 4's
            // price.
            _gamemanager.SpendLockets(PLayerIconPrice[4]);
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
            IconMoney[4].SetActive(false);
            PlayerIconAmount = 5;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
            _Icon5 = true; _Icon4 = false; _Icon3 = false; _Icon2 = false; _Icon1 = false;
            _Icon6 = false; _Icon7 = false; _Icon8 = false; _Icon9 = false; _Icon10 = false;
            _Icon11 = false; _Icon12 = false; _Icon13 = false; _Icon14 = false; _Icon15 = false;
            _Icon16 = false; _Icon17 = false; _Icon18 = false;

            PlayerPrefs.SetInt("Icon1", _Icon1 ? 1 : 0); PlayerPrefs.SetInt("Icon2", _Icon2 ? 1 : 0);
            PlayerPrefs.SetInt("Icon3", _Icon3 ? 1 : 0); PlayerPrefs.SetInt("Icon4", _Icon4 ? 1 : 0);
            PlayerPrefs.SetInt("Icon5", _Icon5 ? 1 : 0); PlayerPrefs.SetInt("Icon6", _Icon6 ? 1 : 0);
            PlayerPrefs.SetInt("Icon7", _Icon7 ? 1 : 0); PlayerPrefs.SetInt("Icon8", _Icon8 ? 1 : 0);
            PlayerPrefs.SetInt("Icon9", _Icon9 ? 1 : 0); PlayerPrefs.SetInt("Icon10", _Icon10 ? 1 : 0);
            PlayerPrefs.SetInt("Icon11", _Icon11 ? 1 : 0); PlayerPrefs.SetInt("Icon12", _Icon12 ? 1 : 0);
            PlayerPrefs.SetInt("Icon13", _Icon13 ? 1 : 0); PlayerPrefs.SetInt("Icon14", _Icon14 ? 1 : 0);
            PlayerPrefs.SetInt("Icon15", _Icon15 ? 1 : 0); PlayerPrefs.SetInt("Icon16", _Icon16 ? 1 : 0);
            PlayerPrefs.SetInt("Icon17", _Icon17 ? 1 : 0); PlayerPrefs.SetInt("Icon18", _Icon18 ? 1 : 0);
            PlayerPrefs.Save();

            Debug.Log("Icon5 is bought");
            Icon5 = 1;
            PlayerPrefs.SetFloat("Icon5Purchase", Icon5);
            // Refreshes the player controller after the purchase, once the new selection is in
            // place.
            _playerController.ChangeIcon();
        }
    }
}
