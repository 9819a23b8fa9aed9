/*
 * Billing stand-in for the store plugin (GoogleIAB) and the game's product list (DaldaLorInApps).
 * No store is reached: every purchase is refused as unpaid, and nothing is granted.
 */
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		Debug.Log("Billing stand-in: purchase of " + sku + " refused, unpaid");
	}
}

public class DaldaLorInApps
{
	public static readonly DaldaLorInApps Instance = new DaldaLorInApps();

	/// <summary>No ads, booster, pro, super and mega coin packs, the vehicle and the levels.</summary>
	public string[] allSkus = {
		"com.example.moto.noads", "com.example.moto.booster", "com.example.moto.pro", "com.example.moto.super",
		"com.example.moto.mega", "com.example.moto.vehicle", "com.example.moto.levels"
	};
}
