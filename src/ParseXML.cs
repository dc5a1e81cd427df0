/*
 * Sets fixed Chinese label text on UI Text fields once, in Start, and picks which labels to set by
 * the active scene's name. Scenes named Menu, Easy, Hard, MiniGwap1, MiniGwap2 and MiniGwap3 each
 * have their own block, and a scene with any other name is left unchanged. The Menu block also
 * finds the GameManager and shows the saved high score from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ParseXML : MonoBehaviour
{
    /// <summary>
    /// Any value set in the Inspector is replaced in the Menu scene by the component found on the
    /// object named GameController.
    /// </summary>
    public GameManager _gameController;
		
	public Text Page1InfoSreenBox1;
	public Text Page1InfoSreenBox2;
	public Text Page1InfoSreenBox3;
	public Text Page1InfoSreenBox4;
	public Text Page3InfoSreenBox1;
	public Text Page3InfoSreenBox2;
	public Text Page3InfoSreenBox3;
	public Text Page3InfoSreenBox4;

	public Text MiniMe;
	public Text MiniMe1;
	public Text MiniMe2;
	public Text MiniMe3;
	public Text BigMe;
	public Text BigMe2;
	public Text Shootime;
	public Text Shootime2;
	public Text blockbreaker;
	public Text blockbreaker2;
	public Text MiniMeDesc;
	public Text BigMeDesc;
	public Text ShootimeDesc;
	public Text blockbreakerDesc;
	/// <summary>
	/// Menu, Easy and Hard write elements 0 to 3, so the array needs at least four assigned entries
	/// there.
	/// </summary>
	public Text []UpgradeButton;
	public Text MiniGames;
	public Text MiniGames1;
	public Text Highscore;
	public Text Next1;
	public Text Next2;
	public Text Back1;
	public Text Back2;
	public Text Easy;
	public Text Hard;
	public Text Sec;
	/// <summary>
	/// Menu writes four entries, and the MiniGwap scenes write only entry 0.
	/// </summary>
	public Text []TimeRemaining;
	public Text Players;
	public Text Upgrades;
	public Text Score;
	public Text Level;
	public Text GameOver;
	public Text DragToPlay;
	public Text LevelFailed;
	public Text LevelComplete;
	public Text WatchAd;
	public Text ExtraLifeText;
	public Text Pause;
	public Text CollectableBlock;

    /// <summary>
    /// Serves as the fallback when HIGHSCORE is not saved yet, so an unset Inspector value gives 0.
    /// </summary>
    public float score;
    // Use this for initialization
    void Start ()
	{

        // Names must match exactly, case included. Any Text a branch writes must be assigned in
        // that scene, or a NullReferenceException stops the rest of Start.
        if (SceneManager.GetActiveScene().name == "Menu")
        {

            // Find returns null when no active object has this name, and the chained GetComponent
            // call then throws.
            _gameController = GameObject.Find("GameController").GetComponent<GameManager>();
            // GetFloat returns the saved value, or the current score when the key is absent.
            score = PlayerPrefs.GetFloat("HIGHSCORE", score);

			MiniGames.text = "快速 模式";
			MiniGames1.text = "快速模式";
			// The cast truncates, so a saved 1234.9 shows as 1234. Score already holds the saved
			// value here, so the second read matches the first.
			Highscore.text = "最高分数: " + (int)PlayerPrefs.GetFloat("HIGHSCORE", score);
		
			Page1InfoSreenBox1.text = "教程角色穿过穿梭";
			Page1InfoSreenBox2.text = "收集筹码金  去购买角色升级";
			Page1InfoSreenBox3.text = "点击拖动角色  任意地方在屏幕上";
			Page1InfoSreenBox4.text = "难度线提高分数";
			Page3InfoSreenBox1.text = "升级通电去  提升他们的能力";
			Page3InfoSreenBox2.text = "超筹码包含 50 筹码";
			Page3InfoSreenBox3.text = "炮弹破坏通电";
			Page3InfoSreenBox4.text = "3 秒倒计时上秒机会";
			Next1.text = "继续";
			Next2.text = "继续";
			Back1.text = "返回";
			Back2.text = "返回";
			TimeRemaining[0].text = "时间剩余时间";
			TimeRemaining[1].text = "时间剩余时间";
			TimeRemaining[2].text = "时间剩余时间";
			TimeRemaining[3].text = "时间剩余时间";
			MiniMe.text = "小我";
			BigMe.text = "变大我";
			Shootime.text = "射击时间";
			blockbreaker.text = "障碍破坏者";
			MiniMeDesc.text = "角色变小";
			BigMeDesc.text = "角色变长";
			ShootimeDesc.text = "角色射击炮弹";
			blockbreakerDesc.text = "撞击穿过障碍";
			MiniMe1.text = "小我";
			MiniMe2.text = "小我";

			Sec.text = "+ 1 秒";

			Players.text = "角色";
			Upgrades.text = "升级";
			MiniMe3.text = "小我";
			BigMe2.text = "变大我";
			Shootime2.text = "射击时间";
			blockbreaker2.text = "障碍破坏者";
			UpgradeButton[0].text = "升级";
			UpgradeButton[1].text = "升级";
			UpgradeButton[2].text = "升级";
			UpgradeButton[3].text = "升级";

			Easy.text = "简单";
			Hard.text = "困难";
			WatchAd.text = "观看 广告";


		}

        if (SceneManager.GetActiveScene().name == "Easy")
        {
			Score.text = "分数";
			Level.text = "关卡";
			Players.text = "角色";
			Upgrades.text = "升级";
			MiniMe.text = "小我";
			BigMe.text = "变大我";
			Shootime.text = "射击时间";
			blockbreaker.text = "障碍破坏者";
			UpgradeButton[0].text = "升级";
			UpgradeButton[1].text = "升级";
			UpgradeButton[2].text = "升级";
			UpgradeButton[3].text = "升级";
			GameOver.text = "游戏结束";
			DragToPlay.text = "拖动去玩";
			ExtraLifeText.text = "额外生命";
			WatchAd.text = "观看 广告";
			Pause.text = "暂停";

        }

		// Sets the same labels as the Easy block.
		if (SceneManager.GetActiveScene().name == "Hard")
		{
			Score.text = "分数";
			Level.text = "关卡";
			Players.text = "角色";
			Upgrades.text = "升级";
			MiniMe.text = "小我";
			BigMe.text = "变大我";
			Shootime.text = "射击时间";
			blockbreaker.text = "障碍破坏者";
			UpgradeButton[0].text = "升级";
			UpgradeButton[1].text = "升级";
			UpgradeButton[2].text = "升级";
			UpgradeButton[3].text = "升级";
			GameOver.text = "游戏结束";
			DragToPlay.text = "拖动去玩";
			ExtraLifeText.text = "额外生命";
			WatchAd.text = "观看 广告";
			Pause.text = "暂停";

		}



        if (SceneManager.GetActiveScene().name == "MiniGwap1")
        {
			LevelFailed.text = "失败";
			LevelComplete.text = "完成关卡";
			TimeRemaining[0].text = "时间";
			Pause.text = "暂停";

        }


		if (SceneManager.GetActiveScene().name == "MiniGwap2")
        {
			LevelFailed.text = "失败";
			LevelComplete.text = "完成关卡";
			TimeRemaining[0].text = "时间";
			Pause.text = "暂停";
			// CollectableBlock is written only in MiniGwap2, so it can stay unassigned in the
			// other scenes.
			CollectableBlock.text = "块";

        }

		if (SceneManager.GetActiveScene().name == "MiniGwap3")
        {
			LevelFailed.text = "失败";
			LevelComplete.text = "完成关卡";
			TimeRemaining[0].text = "时间";
			Pause.text = "暂停";

        }
    }
}
