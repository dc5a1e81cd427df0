using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Issue 4: the shop, menus, info screens, sound and captions.</summary>
public class ShopAndMenuTests
{
    [Fact]
    public void UpgradesChargeEachLevelsPriceAndComeBackAtTheNextStart()
    {
        Game.Start("Menu");
        var shop = Game.Get<Shop>("Shop");
        var pc = Game.Player;
        Game.Run("click Shop UpgradeMinime");
        Assert.Equal(1, shop.MiniMeupgrades);   // too few lockets
        Assert.False(shop.MinimeStars[0].activeSelf);

        Game.Run("click GameController Purchase250", "click GameController Purchase40");   // 1700 lockets
        for (int i = 0; i < 4; i++)
            Game.Run("click Shop UpgradeBigme", "click Shop UpgradeGunme");
        Game.Run("click Shop UpgradeBlockBreaker", "click Shop UpgradeBlockBreaker");
        Assert.Equal(1700 - 500 - 500 - 150, Game.Manager.Lockets);
        Assert.Equal(5, shop.BigMeupgrades);
        Assert.Equal("MAX", shop.Bigmeprice.text);
        Assert.True(shop.BigmeStars.All(s => s.activeSelf));
        Assert.Equal(3f + 4, pc.BigMeSec);
        Assert.Equal(5, shop.GunMeupgrades);
        Assert.Equal(0.26f, pc.FireRate, 3);   // levels 4 and 5 shorten the gap
        Assert.Equal(3, shop.BlockBreakupgrades);
        Assert.Equal("150", shop.Blockbreakprice.text);
        Assert.Equal(550, PlayerPrefs.GetFloat("Lockets"));

        Game.Restart("Menu");
        shop = Game.Get<Shop>("Shop");
        Assert.Equal(5, shop.BigMeupgrades);
        Assert.Equal("MAX", shop.Bigmeprice.text);
        Assert.True(shop.GunmeStars.All(s => s.activeSelf));
        Assert.Equal("150", shop.Blockbreakprice.text);
        Assert.True(shop.BlockbreakStars[1].activeSelf && !shop.BlockbreakStars[2].activeSelf);
        Assert.Equal(7f, Game.Player.BigMeSec);
    }

    static int Worn() => Enumerable.Range(1, 18).Sum(n => PlayerPrefs.GetInt("Icon" + n));

    [Fact]
    public void IconsAreBoughtOnceWornOneAtATimeAndWornFromTheNextStart()
    {
        Game.Start("Menu");
        var shop = Game.Get<Shop>("Shop");
        Game.Run("click GameController Purchase250", "click Shop IConPrices");
        Assert.Equal("150", shop.IconPricestext[2].text);
        Game.Run("click Shop BuyIcon3");
        Assert.Equal(1500 - 150, Game.Manager.Lockets);
        Assert.True(shop._icon3 && shop._Icon3);
        Game.Run("click Shop BuyIcon10");
        Assert.Equal(1350 - 300, Game.Manager.Lockets);
        Assert.False(shop._Icon3);
        Game.Run("click Shop BuyIcon3", "frames 1");   // owned: worn again for free
        Assert.Equal(1050, Game.Manager.Lockets);
        Assert.True(shop._Icon3 && !shop._Icon10);
        Assert.Equal(1, Worn());

        Game.Restart("Menu");
        shop = Game.Get<Shop>("Shop");
        var pc = Game.Player;
        Assert.True(pc.PlayerIcons[2].activeSelf);
        Assert.Equal(3, pc.PlayerIconAmount);
        Assert.False(pc.MainPlayer.enabled);
        Assert.False(shop.IconMoney[2].activeSelf || shop.IconMoney[9].activeSelf);
        Assert.True(shop.IconMoney[0].activeSelf);
        Assert.False(shop.IconBlackBG[2].activeSelf);   // owned and worn
        Assert.True(shop.IconBlackBG[9].activeSelf && shop.IconColourBG[9].activeSelf);   // owned

        Game.Run("click Shop BuyIcon10", "click Shop OriginalPlayer", "frames 1");
        Assert.Equal(0, Worn());
        Game.Restart("Menu");
        Assert.False(Game.Get<Shop>("Shop")._Icon10);
        Assert.True(Game.Player.MainPlayer.enabled && !Game.Player.PlayerIcons[2].activeSelf);
    }
}
