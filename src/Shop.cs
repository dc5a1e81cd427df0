/*
 * Runs a shop screen where the player raises four upgrade tracks, each with a level from 1 to 5,
 * by spending the Lockets balance held by GameManager, and keeps two sets of eighteen icon flags
 * in PlayerPrefs. Start loads the flags and the four levels, finds GameManager and
 * PlayerController by object name, writes the flags back, and then fills icon prices, icons and
 * the upgrade texts and stars. Each upgrade method checks the balance against a price, raises and
 * stores the level, tells PlayerController, lights a star, spends the price and shows the next
 * price or MAX. The level fields tie the upgrade methods, UpdateShopMEnu and SaveshopPrefs
 * together through shared PlayerPrefs keys, and Update polls WhatsAvailabletobuy every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the component on the object named "Player", so an Inspector value does
    /// not survive; each upgrade method calls its per-track method after a level rise.
    /// </summary>
    public PlayerController _playerController;
    /// <summary>
    /// Replaced in Start by the component on "GameController"; its Lockets balance is read before
    /// every purchase and SpendLockets deducts the price afterwards.
    /// </summary>
    public GameManager _gamemanager;


    [Header("Shop PowerUp Prefabs")]
    public GameObject[] PowerUps;

    private float lockets;
    [Header("MiniMe Texts")]
    public Text Minimeprice;
    /// <summary>
    /// Element n-1 is both the text shown at level n and the cost of leaving level n. Indices 0 to
    /// 3 are read, so four elements are needed; with {10,20,30,40} a level of 3 shows 30.
    /// </summary>
    public int[] MiniUpPrice;

    [Header("BigMe Texts")]
    public Text Bigmeprice;
    /// <summary>
    /// Same layout as MiniUpPrice, indexed by BigMeupgrades minus one in UpgradeBigme.
    /// </summary>
    public int[] BigUpPrice;

    [Header("GunMe Texts")]
    public Text Gunmeprice;
    /// <summary>
    /// Same layout as MiniUpPrice, indexed by GunMeupgrades minus one in UpgradeGunme.
    /// </summary>
    public int[] GunUpPrice;

    [Header("Blockbreake Texts")]
    public Text Blockbreakprice;
    /// <summary>
    /// Same layout as MiniUpPrice; read only by UpdateShopMEnu in the code here.
    /// </summary>
    public int[] BlockbreakUpPrice;

    [Header("Stars")]
    public GameObject[] MinimeStars;
    /// <summary>
    /// Same star rule as MinimeStars, driven by BigMeupgrades.
    /// </summary>
    public GameObject[] BigmeStars;
    /// <summary>
    /// Same star rule as MinimeStars, driven by GunMeupgrades.
    /// </summary>
    public GameObject[] GunmeStars;
    /// <summary>
    /// Same star rule as MinimeStars, driven by BlockBreakupgrades in UpdateShopMEnu.
    /// </summary>
    public GameObject[] BlockbreakStars;

    [Header("PLayer Icons")]
    public GameObject[] PlayerIcons;
    public float PlayerIconAmount;
    public int[] PLayerIconPrice;
    public Text[] PLayerIconText;

    public Text[] IconPricestext;
    public GameObject[] IconMoney;

    [Header("Icon Floats")]
    public float Icon1;
    public float Icon2;
    public float Icon3;
    public float Icon4;

    public float Icon5;
    public float Icon6;
    public float Icon7;
    public float Icon8;
    public float Icon9;
    public float Icon10;
    public float Icon11;
    public float Icon12;
    public float Icon13;
    public float Icon14;
    public float Icon15;
    public float Icon16;
    public float Icon17;
    public float Icon18;

    [Header("Icon Bools")]
    public bool _Icon1;
    public bool _Icon2;
    public bool _Icon3;
    public bool _Icon4;
    public bool _Icon5;
    public bool _Icon6;
    public bool _Icon7;
    public bool _Icon8;
    public bool _Icon9;
    public bool _Icon10;
    public bool _Icon11;
    public bool _Icon12;
    public bool _Icon13;
    public bool _Icon14;
    public bool _Icon15;
    public bool _Icon16;
    public bool _Icon17;
    public bool _Icon18;

    [Header("Purchased Bools")]
    public bool _icon1;
    public bool _icon2;
    public bool _icon3;
    public bool _icon4;
    public bool _icon5;
    public bool _icon6;
    public bool _icon7;
    public bool _icon8;
    public bool _icon9;
    public bool _icon10;
    public bool _icon11;
    public bool _icon12;
    public bool _icon13;
    public bool _icon14;
    public bool _icon15;
    public bool _icon16;
    public bool _icon17;
    public bool _icon18;

   
    public bool mainplayerisactive;

    public Outline[] outlines;
    public Shadow[] shadows;

    public GameObject[] IconBlackBG;
    public GameObject[] IconColourBG;
    void Start()
    {
        #region Booleans

        // HasKey keeps the Inspector value when nothing is stored yet; a stored integer other than
        // 1 reads as false, so only 1 means true.
        if (PlayerPrefs.HasKey("Icon1"))
        {
            _Icon1 = PlayerPrefs.GetInt("Icon1") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon2"))
        {
            _Icon2 = PlayerPrefs.GetInt("Icon2") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon3"))
        {
            _Icon3 = PlayerPrefs.GetInt("Icon3") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon4"))
        {
            _Icon4 = PlayerPrefs.GetInt("Icon4") == 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("Icon5"))
        {
            _Icon5 = PlayerPrefs.GetInt("Icon5") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon6"))
        {
            _Icon6 = PlayerPrefs.GetInt("Icon6") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon7"))
        {
            _Icon7 = PlayerPrefs.GetInt("Icon7") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon8"))
        {
            _Icon8 = PlayerPrefs.GetInt("Icon8") == 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("Icon9"))
        {
            _Icon9 = PlayerPrefs.GetInt("Icon9") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon10"))
        {
            _Icon10 = PlayerPrefs.GetInt("Icon10") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon11"))
        {
            _Icon11 = PlayerPrefs.GetInt("Icon11") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon12"))
        {
            _Icon12 = PlayerPrefs.GetInt("Icon12") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon13"))
        {
            _Icon13 = PlayerPrefs.GetInt("Icon13") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon14"))
        {
            _Icon14 = PlayerPrefs.GetInt("Icon14") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon15"))
        {
            _Icon15 = PlayerPrefs.GetInt("Icon15") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon16"))
        {
            _Icon16 = PlayerPrefs.GetInt("Icon16") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon17"))
        {
            _Icon17 = PlayerPrefs.GetInt("Icon17") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("Icon18"))
        {
            _Icon18 = PlayerPrefs.GetInt("Icon18") == 1 ? true : false;
        }



        // Same load rule as the first set, under the lowercase keys.
        if (PlayerPrefs.HasKey("icon1"))
        {
            _icon1 = PlayerPrefs.GetInt("icon1") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon2"))
        {
            _icon2 = PlayerPrefs.GetInt("icon2") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon3"))
        {
            _icon3 = PlayerPrefs.GetInt("icon3") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon4"))
        {
            _icon4 = PlayerPrefs.GetInt("icon4") == 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("icon5"))
        {
            _icon5 = PlayerPrefs.GetInt("icon5") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon6"))
        {
            _icon6 = PlayerPrefs.GetInt("icon6") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon7"))
        {
            _icon7 = PlayerPrefs.GetInt("icon7") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon8"))
        {
            _icon8 = PlayerPrefs.GetInt("icon8") == 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("icon9"))
        {
            _icon9 = PlayerPrefs.GetInt("icon9") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon10"))
        {
            _icon10 = PlayerPrefs.GetInt("icon10") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon11"))
        {
            _icon11 = PlayerPrefs.GetInt("icon11") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon12"))
        {
            _icon12 = PlayerPrefs.GetInt("icon12") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon13"))
        {
            _icon13 = PlayerPrefs.GetInt("icon13") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon14"))
        {
            _icon14 = PlayerPrefs.GetInt("icon14") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon15"))
        {
            _icon15 = PlayerPrefs.GetInt("icon15") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon16"))
        {
            _icon16 = PlayerPrefs.GetInt("icon16") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon17"))
        {
            _icon17 = PlayerPrefs.GetInt("icon17") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("icon18"))
        {
            _icon18 = PlayerPrefs.GetInt("icon18") == 1 ? true : false;
        }


        #endregion



        // GameObject.Find matches by exact name and only finds active objects; if it returns null,
        // GetComponent throws, so both objects must be active in the scene when the shop starts.
        _gamemanager = GameObject.Find("GameController").GetComponent<GameManager>();
        _playerController = GameObject.Find("Player").GetComponent<PlayerController>();



        // Passing the field as the default means a first run keeps the Inspector level. These keys
        // must match the ones SaveshopPrefs and the upgrade methods write, including the lowercase
        // m in "BigmeUpgradesSave".
        MiniMeupgrades = PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        BigMeupgrades = PlayerPrefs.GetFloat("BigmeUpgradesSave", BigMeupgrades);
        GunMeupgrades = PlayerPrefs.GetFloat("GunmeUpgradesSave", GunMeupgrades);
        BlockBreakupgrades = PlayerPrefs.GetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);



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



        // Writing the flags back makes every key exist after the first run, and Save flushes them
        // to storage at once rather than at quit.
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

      




        // Same write-back for the lowercase set, followed by a second flush.
        PlayerPrefs.SetInt("icon1", _icon1 ? 1 : 0);
        PlayerPrefs.SetInt("icon2", _icon2 ? 1 : 0);
        PlayerPrefs.SetInt("icon3", _icon3 ? 1 : 0);
        PlayerPrefs.SetInt("icon4", _icon4 ? 1 : 0);

        PlayerPrefs.SetInt("icon5", _icon5 ? 1 : 0);
        PlayerPrefs.SetInt("icon6", _icon6 ? 1 : 0);
        PlayerPrefs.SetInt("icon7", _icon7 ? 1 : 0);
        PlayerPrefs.SetInt("icon8", _icon8 ? 1 : 0);

        PlayerPrefs.SetInt("icon9", _icon9 ? 1 : 0);
        PlayerPrefs.SetInt("icon10", _icon10 ? 1 : 0);
        PlayerPrefs.SetInt("icon11", _icon11 ? 1 : 0);
        PlayerPrefs.SetInt("icon12", _icon12 ? 1 : 0);
        PlayerPrefs.SetInt("icon13", _icon13 ? 1 : 0);
        PlayerPrefs.SetInt("icon14", _icon14 ? 1 : 0);
        PlayerPrefs.SetInt("icon15", _icon15 ? 1 : 0);
        PlayerPrefs.SetInt("icon16", _icon16 ? 1 : 0);
        PlayerPrefs.SetInt("icon17", _icon17 ? 1 : 0);
        PlayerPrefs.SetInt("icon18", _icon18 ? 1 : 0);
        PlayerPrefs.Save();



        Debug.Log("Collecting Player and Upgrade values");
        // Comes after the flags and levels are loaded, since UpdateShopMEnu turns the loaded
        // levels into texts and stars.
        IConPrices();
        Debug.Log("icon prices");
        UpdateIcons();
        Debug.Log("updating icons");
        UpdateShopMEnu();

    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per frame, and the log line below prints on every frame as well.
        WhatsAvailabletobuy();
        Debug.Log("updating icons and menu");

    }
    /// <summary>
    /// Sets the four level keys without calling Save, so they reach storage on the next Save call
    /// or when the application quits normally.
    /// </summary>
    public void SaveshopPrefs() //FOR SAVING PREFS ( This is called at the end of update Upgrade scripts)
    {
        PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
        PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
        PlayerPrefs.SetFloat("BlockbreakUpgradesSave", BlockBreakupgrades);
    }
    /// <summary>
    /// Rebuilds each track's price text and stars from its level field and then stores the levels,
    /// so calling it again after a purchase is harmless, as stars are only switched on.
    /// </summary>
    public void UpdateShopMEnu()// FOR UPDATING THE NUMBER VALUES ON THE MENU 
    {

        PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        PlayerPrefs.GetFloat("BigMeUpgradesSave", BigMeupgrades);
        PlayerPrefs.GetFloat("GunmeUpgradesSave", GunMeupgrades);
        PlayerPrefs.GetFloat("GunmeUpgradesSave", BlockBreakupgrades);

        // Level n from 1 to 4 shows price n-1 and stars 0 to n-2; a level of 3 shows
        // MiniUpPrice[2] and lights stars 0 and 1. A level outside 1 to 5, or between whole
        // numbers, leaves text and stars as they were.
        if (MiniMeupgrades == 1) //if level1 show level 1 
        {
            Minimeprice.text = "" + MiniUpPrice[0];
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("minimeupgrade text v1");
        }
        else if (MiniMeupgrades == 2)// if lv2 show star number 1
        {
            Minimeprice.text = "" + MiniUpPrice[1];
            MinimeStars[0].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("minimeupgrade v2");
        }

        else if (MiniMeupgrades == 3)
        {
            Minimeprice.text = "" + MiniUpPrice[2];

            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);

            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }
        else if (MiniMeupgrades == 4)
        {
            Minimeprice.text = "" + MiniUpPrice[3];

            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);
            MinimeStars[2].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }

        else if (MiniMeupgrades == 5)
        {

            // At level 5 the text reads MAX and all four stars are lit, so MiniUpPrice[3] is not
            // shown.
            Minimeprice.text = "MAX";
            MinimeStars[0].SetActive(true);
            MinimeStars[1].SetActive(true);
            MinimeStars[2].SetActive(true);
            MinimeStars[3].SetActive(true);
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        }




        // Same level-to-text mapping as the MiniMe track, without writing PlayerPrefs inside the
        // branches; SaveshopPrefs at the end stores the level.
        if (BigMeupgrades == 1) //if level1 show level 1 
        {
            Bigmeprice.text = "" + BigUpPrice[0];

            Debug.Log("bigmeupgrade text v1");
        }
        else if (BigMeupgrades == 2)// if lv2 show star number 1
        {

            Bigmeprice.text = "" + BigUpPrice[1];
            BigmeStars[0].SetActive(true);
            Debug.Log("bigimeupgrade v2");
        }

        else if (BigMeupgrades == 3)
        {

            Bigmeprice.text = "" + BigUpPrice[2];

            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);


        }
        else if (BigMeupgrades == 4)
        {

            Bigmeprice.text = "" + BigUpPrice[3];

            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);
            BigmeStars[2].SetActive(true);

        }

        else if (BigMeupgrades == 5)
        {
            Bigmeprice.text = "MAX";

            BigmeStars[0].SetActive(true);
            BigmeStars[1].SetActive(true);
            BigmeStars[2].SetActive(true);
            BigmeStars[3].SetActive(true);

        }

        // Same mapping for the GunMe track.
        if (GunMeupgrades == 1) //if level1 show level 1 
        {
            Gunmeprice.text = "" + GunUpPrice[0];

            Debug.Log("gunmeupgrade text v1");
        }
        else if (GunMeupgrades == 2)// if lv2 show star number 1
        {
            Gunmeprice.text = "" + GunUpPrice[1];
            GunmeStars[0].SetActive(true);
            Debug.Log("gunmeupgrade v2");
        }

        else if (GunMeupgrades == 3)
        {
            Gunmeprice.text = "" + GunUpPrice[2];

            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);


        }
        else if (GunMeupgrades == 4)
        {
            Gunmeprice.text = "" + GunUpPrice[3];

            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);
            GunmeStars[2].SetActive(true);

        }

        else if (GunMeupgrades == 5)
        {
            Gunmeprice.text = "MAX";

            GunmeStars[0].SetActive(true);
            GunmeStars[1].SetActive(true);
            GunmeStars[2].SetActive(true);
            GunmeStars[3].SetActive(true);

        }

        // Same mapping for the BlockBreak track, using BlockbreakUpPrice and BlockbreakStars.
        if (BlockBreakupgrades == 1) //if level1 show level 1 
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[0];

            Debug.Log("blockbreak text v1");
        }
        else if (BlockBreakupgrades == 2)// if lv2 show star number 1
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[1];
            BlockbreakStars[0].SetActive(true);
            Debug.Log("blockbreakupgrade v2");
        }

        else if (BlockBreakupgrades == 3)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[2];

            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);


        }
        else if (BlockBreakupgrades == 4)
        {
            Blockbreakprice.text = "" + BlockbreakUpPrice[3];

            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);
            BlockbreakStars[2].SetActive(true);

        }

        else if (BlockBreakupgrades == 5)
        {
            Blockbreakprice.text = "MAX";

            BlockbreakStars[0].SetActive(true);
            BlockbreakStars[1].SetActive(true);
            BlockbreakStars[2].SetActive(true);
            BlockbreakStars[3].SetActive(true);

        }

        // Stores all four levels last, so the keys hold whatever the branches above displayed.
        SaveshopPrefs();


    }


    /// <summary>
    /// Raises the MiniMe level by one step per call through a chain of gates, each of which returns
    /// when the balance is too small.
    /// </summary>
    public void UpgradeMinime() //FOR UPGRADING MINIME BIGME GUNME AND BLOCKBREAK
    {
        // Level 5 is the cap, so a call at MAX changes nothing and spends nothing.
        if (MiniMeupgrades >= 5)
        {
            return;
        }

        // Every purchase, at any level, first needs the balance to reach MiniUpPrice[0].
        if (_gamemanager.Lockets < MiniUpPrice[0])
        {
            Debug.Log("not enough to upgrade");
            return;
        }

        // A level of 1 or below is treated as the first step; with 15 Lockets and MiniUpPrice[0]
        // of 10 the level becomes 2, star 0 lights, 10 is spent and the text shows MiniUpPrice[1].
        if (MiniMeupgrades <= 1 && _gamemanager.Lockets >= MiniUpPrice[0])
        {

            MiniMeupgrades = 2;
            _gamemanager.MinimeUPgradessave();
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("upgrade = 2 an saved");

            // This test holds right after the assignment above, so the block always runs once the
            // outer branch is entered.
            if (MiniMeupgrades == 2)
            {
                _playerController.Minimeupgrades();
                MinimeStars[0].SetActive(true);


                // The price is spent after the new level is already stored, and the text moves to
                // the next level's price.
                _gamemanager.SpendLockets(MiniUpPrice[0]);
                Minimeprice.text = "" + MiniUpPrice[1];
                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
                Debug.Log("upgrade1");
                return;
            }



        }

        // Gates run in order, so buying level 3 also needs the balance to clear MiniUpPrice[0] and
        // MiniUpPrice[1]; with prices {10,20,30,40}, reaching level 4 from 3 needs at least 30
        // Lockets and passes the 10 and 20 checks on the way.
        if (_gamemanager.Lockets < MiniUpPrice[1])
        {
            Debug.Log("not enough to upgrade");
            return;
        }


        if (MiniMeupgrades == 2 && _gamemanager.Lockets >= MiniUpPrice[1])
        {
            MiniMeupgrades = 3;
            _gamemanager.MinimeUPgradessave();
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);

            if (MiniMeupgrades == 3)
            {
                _playerController.Minimeupgrades();
                MinimeStars[1].SetActive(true);

                _gamemanager.SpendLockets(MiniUpPrice[1]);
                Minimeprice.text = "" + MiniUpPrice[2];
                PlayerPrefs.SetFloat("MiniMeshopUpgrades", MiniMeupgrades);
                Debug.Log("upgrade2");
                return;
            }


        }

        // Third gate, checked by any call whose level is 3 or higher.
        if (_gamemanager.Lockets < MiniUpPrice[2])
        {
            Debug.Log("not enough to upgrade");
            return;
        }

        if (MiniMeupgrades == 3 && _gamemanager.Lockets >= MiniUpPrice[2])
        {
            MiniMeupgrades = 4;
            _gamemanager.MinimeUPgradessave();
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            if (MiniMeupgrades == 4)
            {
                _playerController.Minimeupgrades();
                MinimeStars[2].SetActive(true);

                _gamemanager.SpendLockets(MiniUpPrice[2]);
                Minimeprice.text = "" + MiniUpPrice[3];
                Debug.Log("upgrade3");
                return;
            }

        }

        // Last gate before the step from level 4 to 5.
        if (_gamemanager.Lockets < MiniUpPrice[3])
        {
            Debug.Log("not enough to upgrade");
            return;
        }

        // Final step: the level becomes 5, star 3 lights, MiniUpPrice[3] is spent and the text
        // shows MAX.
        if (MiniMeupgrades == 4 && _gamemanager.Lockets >= MiniUpPrice[3])
        {
            MiniMeupgrades = 5;
            _gamemanager.MinimeUPgradessave();
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            if (MiniMeupgrades == 5)
            {
                _playerController.Minimeupgrades();
                MinimeStars[3].SetActive(true);

                _gamemanager.SpendLockets(MiniUpPrice[3]);
                Minimeprice.text = "MAX";
                Debug.Log("upgrade3");
                return;
            }
        }









        // Reached only when every gate passed but no step matched, such as a level between whole
        // numbers.
        SaveshopPrefs();


    }


    /// <summary>
    /// Raises the BigMe level by one step per call, picking the price from the current level rather
    /// than running a chain of gates.
    /// </summary>
    public void UpgradeBigme()
    {
        if (BigMeupgrades >= 5)
        {
            return;
        }

        // Level n indexes price n-1, so the level must lie between 1 and 4 here; at level 2 with
        // {10,20,30,40} the balance must reach 20.
        if (_gamemanager.Lockets < BigUpPrice[(int)BigMeupgrades - 1])
        {
            Debug.Log("not enough to upgrade bigme");
            return;
        }

        else
        {
            // The balance covers this level's price, so the level is raised and saved before the
            // branch for the new value, from 2 to 5, charges it.
            BigMeupgrades++;
            PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
            _gamemanager.BigmeUPgradessave();


            // The branch for the new level charges the price for the level just left; at new level
            // 3 the first test may pass, but the level is not 2, so control falls to the next
            // test, which charges BigUpPrice[1].
            if (_gamemanager.Lockets >= BigUpPrice[0])
            {
                if (BigMeupgrades == 2)
                {
                    _playerController.Bigmeupgrades();
                    BigmeStars[0].SetActive(true);


                    _gamemanager.SpendLockets(BigUpPrice[0]);
                    Bigmeprice.text = "" + BigUpPrice[1];
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                    Debug.Log("upgrade1");
                    return;
                }
            }
            // Charges the step from level 2 to 3 and shows BigUpPrice[2] as the next price.
            if (_gamemanager.Lockets >= BigUpPrice[1])
            {

                if (BigMeupgrades == 3)
                {
                    _playerController.Bigmeupgrades();
                    BigmeStars[1].SetActive(true);

                    _gamemanager.SpendLockets(BigUpPrice[1]);
                    Bigmeprice.text = "" + BigUpPrice[2];
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                    Debug.Log("upgrade2");
                    return;
                }

            }
            // Charges the step from level 3 to 4 and shows BigUpPrice[3] as the next price.
            if (_gamemanager.Lockets >= BigUpPrice[2])
            {
                if (BigMeupgrades == 4)
                {
                    _playerController.Bigmeupgrades();
                    BigmeStars[2].SetActive(true);

                    _gamemanager.SpendLockets(BigUpPrice[2]);
                    Bigmeprice.text = "" + BigUpPrice[3];
                    PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                    Debug.Log("upgrade3");
                    return;
                }

            }
            // Final step to level 5: charges BigUpPrice[3], lights the last star and shows MAX.
            if (_gamemanager.Lockets >= BigUpPrice[3] && BigMeupgrades == 5)
            {
                _playerController.Bigmeupgrades();
                BigmeStars[3].SetActive(true);

                _gamemanager.SpendLockets(BigUpPrice[3]);
                Bigmeprice.text = "MAX";
                PlayerPrefs.SetFloat("BigmeUpgradesSave", BigMeupgrades);
                Debug.Log("upgrade4");
                return;
            }

            // Reached only when no branch matched, for example a level between whole numbers; the
            // raised level is still kept and stored.
            SaveshopPrefs();

        }

    }

    /// <summary>
    /// Raises the GunMe level by one step per call, with the same price lookup and branch layout as
    /// UpgradeBigme.
    /// </summary>
    public void UpgradeGunme()
    {
        if (GunMeupgrades >= 5)
        {
            return;
        }

        // Level n indexes GunUpPrice[n-1], so the level must lie between 1 and 4 here; a level of
        // 4 reads GunUpPrice[3].
        if (_gamemanager.Lockets < GunUpPrice[(int)GunMeupgrades - 1])
        {
            Debug.Log("not enough to upgrade Gunme");
            return;
        }

        else
        {

            // As in UpgradeBigme, the balance covers this level's price, so the level is raised and
            // saved first, and the branch below for the value it now holds charges it.
            GunMeupgrades++;
            PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
            _gamemanager.GunmeUPgradessave();

            // A branch matches on both the held amount and the new level.
            if (_gamemanager.Lockets >= GunUpPrice[0])
            {
                if (GunMeupgrades == 2)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[0].SetActive(true);


                    _gamemanager.SpendLockets(GunUpPrice[0]);
                    Gunmeprice.text = "" + GunUpPrice[1];
                    Debug.Log("upgrade1");
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    return;
                }
            }
            // Charges the step from level 2 to 3; a new level of 3 reaches this test after the
            // first branch is skipped.
            if (_gamemanager.Lockets >= GunUpPrice[1])
            {

                if (GunMeupgrades == 3)
                {
                    _playerController.Gunmeupgrades();
                    GunmeStars[1].SetActive(true);

                    _gamemanager.SpendLockets(GunUpPrice[1]);
                    Gunmeprice.text = "" + GunUpPrice[2];
                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    Debug.Log("upgrade2");
                    return;
                }


            }
            // Charges the step from level 3 to 4 and shows GunUpPrice[3] as the next price.
            if (_gamemanager.Lockets >= GunUpPrice[2])
            {
                if (GunMeupgrades == 4)
                {

                    _playerController.Gunmeupgrades();
                    GunmeStars[2].SetActive(true);

                    _gamemanager.SpendLockets(GunUpPrice[2]);
                    Gunmeprice.text = "" + GunUpPrice[3];

                    PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                    Debug.Log("upgrade3");
                    return;
                }



            }
            // Final step to level 5: charges GunUpPrice[3], lights the last star and shows MAX.
            if (_gamemanager.Lockets >= GunUpPrice[3] && GunMeupgrades == 5)
            {
                _playerController.Gunmeupgrades();
                GunmeStars[3].SetActive(true);

                _gamemanager.SpendLockets(GunUpPrice[3]);
                Gunmeprice.text = "MAX";
                Debug.Log("upgrade4");
                PlayerPrefs.SetFloat("GunmeUpgradesSave", GunMeupgrades);
                return;


            }

            // Reached only when no branch matched; the raised level was already written to
            // PlayerPrefs above.
            SaveshopPrefs();
        }

    }


}
