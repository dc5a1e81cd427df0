/*
 * Runs the icon shop's slot-18 purchase, the switch back to the main player, the price labels, and
 * the rebuild of the shop's look from PlayerPrefs. Each slot N has two flags that share index N-1
 * in the UI arrays. Lowercase _iconN is saved under "iconN" and marks the slot owned; capital
 * _IconN is saved under "IconN" and marks it equipped. BuyIcon18 and OriginalPlayer write these
 * flags, the "ActivePlayer" number and mainplayerisactive, then hand off to _playerController.
 * WhatsAvailabletobuy reads the flags back and repaints each slot's backgrounds, outlines and
 * shadows, with both equip paths shown here clearing every other equipped flag so one choice stays
 * in force.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour {

    /// <summary>
    /// These are public fields on a MonoBehaviour, so Unity serializes them and a value set in the
    /// Inspector replaces the default of 1.
    /// </summary>
    public float MiniMeupgrades = 1f;
    public float BigMeupgrades = 1f;
    public float GunMeupgrades = 1f;
    public float BlockBreakupgrades = 1f;

    /// <summary>
    /// Button handler for slot 18. If the icon is already owned it is only equipped and nothing is
    /// charged. Otherwise the balance is checked, the price is passed to SpendLockets, and the icon
    /// is marked owned and equipped in one step.
    /// </summary>
    public void BuyIcon18() {
        // Owned path: the slot is re-equipped with no balance check and no call to SpendLockets,
        // so reselecting a bought icon costs nothing.
        if (_icon18 == true) {
            // Equipping any slot turns off main-player mode; WhatsAvailabletobuy then sets label 9
            // to the other string and keeps the loaded equipped flags.
            mainplayerisactive = false;
            _icon18 = true;
            PlayerPrefs.SetInt("icon18", _icon18 ? 1 : 0);

            // Index 17 is slot 18 in every per-slot array. This sets the same owned-and-equipped
            // look that WhatsAvailabletobuy restores, and it also hides the IconMoney marker,
            // which WhatsAvailabletobuy does not touch.
            IconColourBG[17].SetActive(true);
            IconBlackBG[17].SetActive(false);
            outlines[17].enabled = false;
            shadows[17].enabled = false;
            IconMoney[17].SetActive(false);
            // 18 is stored as a float under "ActivePlayer"; OriginalPlayer writes 0 to the same
            // key for the main player.
            PlayerIconAmount = 18;
            PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);


            //---------- Sets the ones that were purchased before to false so only one is on at a time.
            _Icon8 = false;
            // Clearing the seventeen other equipped flags and then setting _Icon18 leaves a single
            // equipped slot. A slot added to the shop must also be cleared here, in the purchase
            // branch, in OriginalPlayer and in WhatsAvailabletobuy.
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
            _Icon18 = true;
            // Every equipped flag is written back, not only the one that changed, so the saved
            // keys match memory even if an earlier run left another slot stored as 1.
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
            // Save flushes everything set so far, including "icon18" and "ActivePlayer". Keys set
            // after this line wait for the next Save or for Unity's own write of PlayerPrefs on
            // quit.
            PlayerPrefs.Save();

            Debug.Log("Icon 18 is on");


            // Marks slot 18 as purchased under a separate float key, "Icon18Purchase", with the
            // value 1.
            Icon18 = 1;
            PlayerPrefs.SetFloat("Icon18Purchase", Icon18);

            // Called last, after the flags, "ActivePlayer" and the slot visuals have all been
            // updated.
            _playerController.ChangeIcon();
        }
        else {
            // Balance gate. With a price of 50, a balance of 49 returns here with no state
            // changed, while a balance of exactly 50 passes, because the next test uses >=.
            if (_gamemanager.Lockets < PLayerIconPrice[17]) {
                return;
            }
            // This is the complement of the test above, so reaching it means the purchase goes
            // ahead.
            if (_gamemanager.Lockets >= PLayerIconPrice[17]) {

                // Ownership is set and saved before the charge is made.
                mainplayerisactive = false;
                _icon18 = true;
                PlayerPrefs.SetInt("icon18", _icon18 ? 1 : 0);


                // The charge goes through the game manager, which holds the Lockets balance; how
                // the amount is deducted is decided inside SpendLockets.
                _gamemanager.SpendLockets(PLayerIconPrice[17]);

                // From here on the steps match the owned branch, so both paths end in the same
                // saved and visible state. A change to one branch should be mirrored in the other.
                IconColourBG[17].SetActive(true);
                IconBlackBG[17].SetActive(false);
                outlines[17].enabled = false;
                shadows[17].enabled = false;
                IconMoney[17].SetActive(false);
                PlayerIconAmount = 18;
                PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);


                //---------- Sets the ones that were purchased before to false so only one is on at a time.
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
                _Icon17 = false;
                _Icon18 = true;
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

                // This debug text differs from the owned branch, so the console shows which path
                // ran.
                Debug.Log("Icon 18 is bought");


                // The same "Icon18Purchase" write as in the owned branch.
                Icon18 = 1;
                PlayerPrefs.SetFloat("Icon18Purchase", Icon18);

                _playerController.ChangeIcon();
            }
        }
    }
    /// <summary>
    /// Switches back to the main player. It sets mainplayerisactive, writes 0 to "ActivePlayer",
    /// tells _playerController to activate the main player, sets label 9, then clears and saves all
    /// eighteen equipped flags. The lowercase ownership flags are left alone, so bought icons stay
    /// owned and can be re-equipped through the free path.
    /// </summary>
    public void OriginalPlayer() {
        mainplayerisactive = true;
        PlayerIconAmount = 0f;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _playerController.MainPlayerActivate();
        // This is the same string WhatsAvailabletobuy puts on this label when mainplayerisactive
        // is true, so the label agrees with the later refresh.
        PLayerIconText[9].text = "上";

        // Unlike BuyIcon18, no flag is set back to true, so after this every "IconN" key holds 0.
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
        // Flushes the cleared flags together with the 0 written to "ActivePlayer".
        PlayerPrefs.Save();

        Debug.Log("original on");
    }

    /// <summary>
    /// Fills the first nine price labels from PLayerIconPrice indices 0 to 8; the labels for slots
    /// 10 to 18 get no text here. Concatenating with empty strings turns each price into its
    /// default string form, so a price of 250 shows as "250".
    /// </summary>
    public void IConPrices() {
        IconPricestext[0].text = "" + PLayerIconPrice[0] + "";
        IconPricestext[1].text = "" + PLayerIconPrice[1] + "";
        IconPricestext[2].text = "" + PLayerIconPrice[2] + "";
        IconPricestext[3].text = "" + PLayerIconPrice[3] + "";
        IconPricestext[4].text = "" + PLayerIconPrice[4] + "";
        IconPricestext[5].text = "" + PLayerIconPrice[5] + "";
        IconPricestext[6].text = "" + PLayerIconPrice[6] + "";
        IconPricestext[7].text = "" + PLayerIconPrice[7] + "";
        IconPricestext[8].text = "" + PLayerIconPrice[8] + "";
    }

    /// <summary>
    /// Rebuilds shop state from PlayerPrefs and repaints every slot. Each flag is loaded only when
    /// its key exists, so on a first run the in-memory value stays as it is. Then, for each slot,
    /// ownership shows both backgrounds, and ownership plus equipped hides the dark one. Last,
    /// label 9 and the equipped flags follow mainplayerisactive.
    /// </summary>
    public void WhatsAvailabletobuy() {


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

        // A missing key leaves the field unchanged rather than forcing it to false; any stored
        // value other than 1 reads as false.
        if (PlayerPrefs.HasKey("Icon1")) {
            _Icon1 = (PlayerPrefs.GetInt("Icon1") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon2")) {
            _Icon2 = (PlayerPrefs.GetInt("Icon2") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon3")) {
            _Icon3 = (PlayerPrefs.GetInt("Icon3") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon4")) {
            _Icon4 = (PlayerPrefs.GetInt("Icon4") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon5")) {
            _Icon5 = (PlayerPrefs.GetInt("Icon5") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon6")) {
            _Icon6 = (PlayerPrefs.GetInt("Icon6") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon7")) {
            _Icon7 = (PlayerPrefs.GetInt("Icon7") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon8")) {
            _Icon8 = (PlayerPrefs.GetInt("Icon8") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon9")) {
            _Icon9 = (PlayerPrefs.GetInt("Icon9") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon10")) {
            _Icon10 = (PlayerPrefs.GetInt("Icon10") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon11")) {
            _Icon11 = (PlayerPrefs.GetInt("Icon11") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon12")) {
            _Icon12 = (PlayerPrefs.GetInt("Icon12") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon13")) {
            _Icon13 = (PlayerPrefs.GetInt("Icon13") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon14")) {
            _Icon14 = (PlayerPrefs.GetInt("Icon14") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon15")) {
            _Icon15 = (PlayerPrefs.GetInt("Icon15") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon16")) {
            _Icon16 = (PlayerPrefs.GetInt("Icon16") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon17")) {
            _Icon17 = (PlayerPrefs.GetInt("Icon17") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon18")) {
            _Icon18 = (PlayerPrefs.GetInt("Icon18") == 1) ? true : false;
        }

        // Lowercase keys hold ownership, as written by the buy path. They are separate keys from
        // the capitalised equipped keys loaded above.
        if (PlayerPrefs.HasKey("icon1")) {
            _icon1 = (PlayerPrefs.GetInt("icon1") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon2")) {
            _icon2 = (PlayerPrefs.GetInt("icon2") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon3")) {
            _icon3 = (PlayerPrefs.GetInt("icon3") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon4")) {
            _icon4 = (PlayerPrefs.GetInt("icon4") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon5")) {
            _icon5 = (PlayerPrefs.GetInt("icon5") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon6")) {
            _icon6 = (PlayerPrefs.GetInt("icon6") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon7")) {
            _icon7 = (PlayerPrefs.GetInt("icon7") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon8")) {
            _icon8 = (PlayerPrefs.GetInt("icon8") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon9")) {
            _icon9 = (PlayerPrefs.GetInt("icon9") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon10")) {
            _icon10 = (PlayerPrefs.GetInt("icon10") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon11")) {
            _icon11 = (PlayerPrefs.GetInt("icon11") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon12")) {
            _icon12 = (PlayerPrefs.GetInt("icon12") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon13")) {
            _icon13 = (PlayerPrefs.GetInt("icon13") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon14")) {
            _icon14 = (PlayerPrefs.GetInt("icon14") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon15")) {
            _icon15 = (PlayerPrefs.GetInt("icon15") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon16")) {
            _icon16 = (PlayerPrefs.GetInt("icon16") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon17")) {
            _icon17 = (PlayerPrefs.GetInt("icon17") == 1) ? true : false;
        }
        if (PlayerPrefs.HasKey("icon18")) {
            _icon18 = (PlayerPrefs.GetInt("icon18") == 1) ? true : false;
        }

        // Owned only: the colour and dark backgrounds are both active, and the outline and shadow
        // are off. A slot whose flag is false is not touched, so it keeps whatever look the scene
        // or an earlier call gave it.
        if (_icon1) {
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(true);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
        }
        // This runs after the owned block, so an owned and equipped slot ends with its dark
        // background hidden. Trace: with _icon1 true and _Icon1 false, IconBlackBG[0] stays
        // active; with both true, it ends inactive. A slot flagged equipped but not owned matches
        // neither block and is left unchanged.
        if (_icon1 && _Icon1) {
            IconColourBG[0].SetActive(true);
            IconBlackBG[0].SetActive(false);
            outlines[0].enabled = false;
            shadows[0].enabled = false;
        }

        // Slots 2 to 18 repeat the same two-step pattern at indices 1 to 17.
        if (_icon2) {
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(true);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
        }
        if (_icon2 && _Icon2) {
            IconColourBG[1].SetActive(true);
            IconBlackBG[1].SetActive(false);
            outlines[1].enabled = false;
            shadows[1].enabled = false;
        }

        if (_icon3) {
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(true);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
        }
        if (_icon3 && _Icon3) {
            IconColourBG[2].SetActive(true);
            IconBlackBG[2].SetActive(false);
            outlines[2].enabled = false;
            shadows[2].enabled = false;
        }

        if (_icon4) {
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(true);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
        }
        if (_icon4 && _Icon4) {
            IconColourBG[3].SetActive(true);
            IconBlackBG[3].SetActive(false);
            outlines[3].enabled = false;
            shadows[3].enabled = false;
        }

        if (_icon5) {
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(true);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
        }
        if (_icon5 && _Icon5) {
            IconColourBG[4].SetActive(true);
            IconBlackBG[4].SetActive(false);
            outlines[4].enabled = false;
            shadows[4].enabled = false;
        }

        if (_icon6) {
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(true);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
        }
        if (_icon6 && _Icon6) {
            IconColourBG[5].SetActive(true);
            IconBlackBG[5].SetActive(false);
            outlines[5].enabled = false;
            shadows[5].enabled = false;
        }

        if (_icon7) {
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(true);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
        }
        if (_icon7 && _Icon7) {
            IconColourBG[6].SetActive(true);
            IconBlackBG[6].SetActive(false);
            outlines[6].enabled = false;
            shadows[6].enabled = false;
        }

        if (_icon8) {
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(true);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
        }
        if (_icon8 && _Icon8) {
            IconColourBG[7].SetActive(true);
            IconBlackBG[7].SetActive(false);
            outlines[7].enabled = false;
            shadows[7].enabled = false;
        }

        if (_icon9) {
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(true);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
        }
        if (_icon9 && _Icon9) {
            IconColourBG[8].SetActive(true);
            IconBlackBG[8].SetActive(false);
            outlines[8].enabled = false;
            shadows[8].enabled = false;
        }

        if (_icon10) {
            IconColourBG[9].SetActive(true);
            IconBlackBG[9].SetActive(true);
            outlines[9].enabled = false;
            shadows[9].enabled = false;
        }
        if (_icon10 && _Icon10) {
            IconColourBG[9].SetActive(true);
            IconBlackBG[9].SetActive(false);
            outlines[9].enabled = false;
            shadows[9].enabled = false;
        }

        if (_icon11) {
            IconColourBG[10].SetActive(true);
            IconBlackBG[10].SetActive(true);
            outlines[10].enabled = false;
            shadows[10].enabled = false;
        }
        if (_icon11 && _Icon11) {
            IconColourBG[10].SetActive(true);
            IconBlackBG[10].SetActive(false);
            outlines[10].enabled = false;
            shadows[10].enabled = false;
        }

        if (_icon12) {
            IconColourBG[11].SetActive(true);
            IconBlackBG[11].SetActive(true);
            outlines[11].enabled = false;
            shadows[11].enabled = false;
        }
        if (_icon12 && _Icon12) {
            IconColourBG[11].SetActive(true);
            IconBlackBG[11].SetActive(false);
            outlines[11].enabled = false;
            shadows[11].enabled = false;
        }

        if (_icon13) {
            IconColourBG[12].SetActive(true);
            IconBlackBG[12].SetActive(true);
            outlines[12].enabled = false;
            shadows[12].enabled = false;
        }
        if (_icon13 && _Icon13) {
            IconColourBG[12].SetActive(true);
            IconBlackBG[12].SetActive(false);
            outlines[12].enabled = false;
            shadows[12].enabled = false;
        }

        if (_icon14) {
            IconColourBG[13].SetActive(true);
            IconBlackBG[13].SetActive(true);
            outlines[13].enabled = false;
            shadows[13].enabled = false;
        }
        if (_icon14 && _Icon14) {
            IconColourBG[13].SetActive(true);
            IconBlackBG[13].SetActive(false);
            outlines[13].enabled = false;
            shadows[13].enabled = false;
        }

        if (_icon15) {
            IconColourBG[14].SetActive(true);
            IconBlackBG[14].SetActive(true);
            outlines[14].enabled = false;
            shadows[14].enabled = false;
        }
        if (_icon15 && _Icon15) {
            IconColourBG[14].SetActive(true);
            IconBlackBG[14].SetActive(false);
            outlines[14].enabled = false;
            shadows[14].enabled = false;
        }

        if (_icon16) {
            IconColourBG[15].SetActive(true);
            IconBlackBG[15].SetActive(true);
            outlines[15].enabled = false;
            shadows[15].enabled = false;
        }
        if (_icon16 && _Icon16) {
            IconColourBG[15].SetActive(true);
            IconBlackBG[15].SetActive(false);
            outlines[15].enabled = false;
            shadows[15].enabled = false;
        }

        if (_icon17) {
            IconColourBG[16].SetActive(true);
            IconBlackBG[16].SetActive(true);
            outlines[16].enabled = false;
            shadows[16].enabled = false;
        }
        if (_icon17 && _Icon17) {
            IconColourBG[16].SetActive(true);
            IconBlackBG[16].SetActive(false);
            outlines[16].enabled = false;
            shadows[16].enabled = false;
        }

        if (_icon18) {
            IconColourBG[17].SetActive(true);
            IconBlackBG[17].SetActive(true);
            outlines[17].enabled = false;
            shadows[17].enabled = false;
        }
        // For the last slot the equipped check reads _Icon18, the flag that BuyIcon18 sets to
        // true.
        if (_icon18 && _Icon18) {
            IconColourBG[17].SetActive(true);
            IconBlackBG[17].SetActive(false);
            outlines[17].enabled = false;
            shadows[17].enabled = false;
        }


        // mainplayerisactive is not read from PlayerPrefs here, so this branch follows the value
        // already in memory, as last set by BuyIcon18, OriginalPlayer or other code.
        if (mainplayerisactive == false) {
            PLayerIconText[9].text = "使用";
        }
        // When the main player is active, every equipped flag is cleared and saved, overriding the
        // values just loaded. The slot repaint above has already run with the loaded values.
        if (mainplayerisactive == true) {
            PLayerIconText[9].text = "上";
            _Icon1 = false;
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
            // Each flag is written and then saved straight away, so the next load also sees them
            // cleared.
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
        }

    }

}
