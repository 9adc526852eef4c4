/*
 * Checks level locks, purchase requests and their VIPbuy callbacks, and whether the purchase panel
 * shows. Button presses only record requests in StandIn.ActivityCalls; grants come only from
 * calling VIPbuy's callback methods directly.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : Game
{
	[Fact]
	public void LocksHideByProgressAndBySingleUnlocks()
	{
		Boot();
		PlayerPrefs.SetInt("levelid", 3);
		// A frame lets the locks refresh from levelid 3: locks 0 to 2 hide and lock 3 stays.
		StandIn.Frame();
		Assert.True(!Shown("LOCK[0]") && !Shown("LOCK[2]") && Shown("LOCK[3]"));
		VIPbuy first = VIPbuy.Instance;
		// Huidiao("9") stores 1 under "009" and hides LOCK[8], not LOCK[9].
		first.Huidiao("9");
		Assert.Equal(1, PlayerPrefs.GetInt("009"));
		Assert.True(!Shown("LOCK[8]") && Shown("LOCK[9]"));

		// Menu_Button destroys the kept VIPbuy, so the new menu's own one takes over.
		Do("Menu_Button");
		// Unity's == treats a destroyed object as null.
		Assert.True(first == null);
		Assert.NotNull(VIPbuy.Instance);
		Assert.Equal(Get<VIPbuy>(), VIPbuy.Instance);
		// The new VIPbuy reads the same stored progress and unlock.
		Assert.True(!Shown("LOCK[8]") && !Shown("LOCK[1]") && Shown("LOCK[7]"));
	}

	[Fact]
	public void PurchasesAskTheActivityAndOnlyCallbacksGrant()
	{
		Boot();
		Do("VIP");
		Do("Vipbuy");
		Do("quanbu");
		Do("Chong180");
		Do("ShipinTime");
		// VIP and Vipbuy both ask for VIP(), and quanbu asks for ChongGuanka(). None of these
		// grants anything, and neither does the VipCallBack command.
		Assert.Equal(new[] { "VIP()", "VIP()", "ChongGuanka()", "Chong180()", "ShipinTime()" }, StandIn.ActivityCalls);
		Assert.Equal(0, PlayerPrefs.GetInt("levelid"));
		Assert.True(Shown("LOCK[0]") && Shown("PlayGame_Gift"));
		Assert.False(PlayerPrefs.HasKey("ShipinTime"));
		Do("VipCallBack");
		Assert.Equal(0, PlayerPrefs.GetInt("levelid"));

		// Calling VipCallBack on the object stores ShipinTime and hides every lock up to 11 as
		// well as the gift.
		VIPbuy.Instance.VipCallBack();
		StandIn.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("ShipinTime"));
		Assert.True(!Shown("LOCK[0]") && !Shown("LOCK[11]") && !Shown("PlayGame_Gift"));
		VIPbuy.Instance.GoumaiCallBack();
		StandIn.Frame();
		Assert.Equal("500", Text("gold"));
	}

	[Fact]
	public void GiftStaysGoneInLaterScenesOnceHad()
	{
		Boot("Controls_Swipe");
		Do("Level1_button");
		Assert.True(Shown("PlayGame_Gift"));
		// Chong180CallBack hides the gift at once, and the reloaded level keeps it hidden.
		VIPbuy.Instance.Chong180CallBack();
		Assert.False(Shown("PlayGame_Gift"));
		Do("Load_ID_SameLevel");
		Assert.False(Shown("PlayGame_Gift"));
	}

	[Fact]
	public void BlackPackageKeepsThePurchasePanelWhiteHidesIt()
	{
		Boot();
		Assert.False(Shown("PurchasePanel"));
		Do("ShowVip 3");
		Assert.False(Shown("VipPanel"));
		// After key O, the next menu shows PurchasePanel. ShowVip then asks for gamevideo(3), and
		// key U hides the panel.
		Do("key O");
		Do("Menu_Button");
		Assert.True(Shown("PurchasePanel"));
		Do("ShowVip 3");
		Assert.Equal("gamevideo(3)", LastCall);
		Do("Maimaimai");
		Assert.False(Shown("Exit"));
		Do("key U");
		Assert.False(Shown("PurchasePanel"));
	}
}
