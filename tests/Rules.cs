using Prime31;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, where the job tests leave a branch out.</summary>
public class Rules : Device
{
	[Fact]
	public void BuyWithExactlyEnoughThenOwned()
	{
		Start(gameEnum.LevelsUnlocked, 2, gameEnum.Earnedcash, 200);
		Run("tap UpgradeBtn|wait 1|tap ChooseHelmat|wait 1|tap Helmet2|tap Buy");
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Run("tap Helmet2|tap Buy");
		Assert.Equal("", Text("Cost"));
		Assert.Equal("Available", Named("Buy").guiTexture.texture.name);
		Assert.False(Named("Shop").activeSelf);
	}

	[Theory]
	[InlineData(10, 9)]
	[InlineData(11, -0.2782763f)]
	public void World2OpensAfterTenLevels(int unlocked, float level11Y)
	{
		Start(gameEnum.LevelsUnlocked, unlocked);
		Run("tap PlaylvlBtn|wait 1|tap World2Cube_S|wait 2");
		Assert.Equal(level11Y, At("Level11").y, 3);
	}

	[Theory]
	[InlineData("first.xml", "backup.xml", "FIRST")]
	[InlineData("none.xml", "backup.xml", "BACKUP")]
	[InlineData("none.xml", "none.xml", "YOUR_ADMOB_INTERSTITIAL_ID")]
	public void ConfigFallback(string first, string backup, string admob)
	{
		Config("first.xml", "YOUR_ADMOB_INTERSTITIAL_ID", "FIRST");
		Config("backup.xml", "YOUR_ADMOB_INTERSTITIAL_ID", "BACKUP");
		Start(AdIDs.XML_LINK, Url(first), AdIDs.BACKUP_XML_LINK, Url(backup));
		Assert.Equal(admob, AdIDs.Admob_ID);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>Above 19 levels the unlock-all offer is gone on the second way back.</summary>
	[Fact]
	public void WorldBackTwiceWithAllLevels()
	{
		Start(gameEnum.LevelsUnlocked, 21);
		Run("tap PlaylvlBtn|wait 1|tap World1Cube_S|wait 2|tap WorldBackBtn|wait 1.5|tap World1Cube_S|wait 2|tap WorldBackBtn|wait 1.5");
		Assert.Equal(2, Count("Hit.................WorldBackBtn"));
		Assert.DoesNotContain("Exception", Out);
		Assert.False(Named("UnlockAllLevels").activeSelf);
	}

	/// <summary>The menu highlights the first world's texture.</summary>
	[Fact]
	public void FirstWorldHighlighted()
	{
		Start();
		Run("wait 0.3");
		Assert.Equal(0, Named("World1Tex").transform.localScale.x, 3);
		Assert.Equal(-0.015f, Named("World2Tex").transform.localScale.x, 3);
	}

	/// <summary>OK buys the product that IntegerInApps rewards with all bikes.</summary>
	[Fact]
	public void UnlockBikesOkBuysAllBikes()
	{
		Start(gameEnum.LevelsUnlocked, 2);
		GoogleIAB.markPaid(IntegerInApps.Instance.allSkus[2]);
		Run("tap UpgradeBtn|wait 1");
		UnlockBikesScript.mee.ShowPopup();
		Run("tap UnlockBikesOK");
		Assert.Equal("111111111asdf", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
	}
}
