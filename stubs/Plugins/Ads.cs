/*
 * Ad stand-in for the ads manager (DaldaLorAdsManager): it shows no ads, it logs what it is asked.
 * The market page opens through the engine's OpenURL.
 */
using UnityEngine;

public class DaldaLorAdsManager
{
	public static readonly DaldaLorAdsManager Instance = new DaldaLorAdsManager();

	public bool IsMoreGamesShowing { get { return false; } }
	public bool IsExitShowing { get { return false; } }

	public void ShowAd(GameState state) { Debug.Log("Ads stand-in: ad asked for " + state); }
	public void HideGplus() { Debug.Log("Ads stand-in: hide Google+ button"); }
	public void Share() { Debug.Log("Ads stand-in: share asked"); }
	public void LoadMarketURL() { Application.OpenURL("market://details?id=com.example.moto"); }
	public void CloseMenuAd() { Debug.Log("Ads stand-in: menu ad closed"); }
}
