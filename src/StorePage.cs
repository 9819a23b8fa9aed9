/*
 * Handles taps on the coin store screen. Start caches each button's GUITexture and hides the
 * purchase buttons already owned. Each mouse press is hit-tested against every button. A hit
 * either starts a Google Play purchase for a pack or, once per reward, grants free coins two
 * seconds later. Ownership and reward flags are stored in PlayerPrefs as the strings "true" and
 * "false", and the lock check reruns after every press.
 */
using UnityEngine;

public class StorePage : MonoBehaviour {
	bool onTimeclick;
	GUITexture Noads;
	GUITexture boostpack;
	GUITexture propack;
	GUITexture megapack;
	GUITexture superpack;
	GUITexture likebtn;
	GUITexture downloadbtn;
	GUITexture sharebtn;
	
	void Start () {
		
		Noads = GameObject.Find("buyCoinsNoAdsButton").guiTexture;
		boostpack= GameObject.Find("buyCoinsBoosterPackButton").guiTexture;
		propack = GameObject.Find("buyCoinsProPackButton").guiTexture;
		megapack = GameObject.Find("buyCoinsMegaPackButton").guiTexture;
		superpack = GameObject.Find("buyCoinsSuperPackButton").guiTexture;
		downloadbtn = GameObject.Find("freeCoinsDownload").guiTexture;
		sharebtn = GameObject.Find("freeCoinsShare").guiTexture;
		likebtn = GameObject.Find("freeCoinsLike").guiTexture;
		checkLocks();
		
	}
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
	void clickcontrol(Vector2 pos)
	{
		// Only an exact stored "false" passes. Any other stored value, or a key that was never
		// set, does not.
		if(likebtn.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Likeus)=="false")
		{
			Invoke("Getcoins",2f);
			// The flag is set at once while the coins arrive 2 s later, so a second tap within
			// that time is already blocked.
			PlayerPrefs.SetString(gameEnum.Likeus,"true");
		}
		if(sharebtn.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Share)=="false")
		{
			Invoke("Getcoins",2f);
			PlayerPrefs.SetString(gameEnum.Share,"true");
		}
		if(downloadbtn.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Download)=="false")
		{
			Invoke("Getdownloadcoins",2f);
			PlayerPrefs.SetString(gameEnum.Download,"true");
		}
		// Unlike the other packs, this button has no ownership check, so it starts a purchase on
		// every tap.
		if(Noads.GetScreenRect().Contains(pos))
		{
			Debug.Log("Noads");
			onTimeclick=true;
			// allSkus indices map to the buttons as 0 no-ads, 1 booster, 2 pro, 3 super and 4
			// mega.
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);
		}
		if(propack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Pro)=="false")
		{
			Debug.Log("pro");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[2]);
			onTimeclick=true;
		}
		if(boostpack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Booster)=="false")
		{
			Debug.Log("boo");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
			onTimeclick=true;
		}
		if(megapack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(gameEnum.Mega)=="false")
		{
			print("Mega");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[4]);
			onTimeclick=true;
		}
		if(superpack.GetScreenRect().Contains(pos)  && PlayerPrefs.GetString(gameEnum.Super)=="false")
		{
			Debug.Log("spr");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[3]);
			onTimeclick=true;
		}
		// The checks are not exclusive, so buttons with overlapping rects would all act on one
		// tap.
		checkLocks();
	}
	void Getcoins()
	{		
		// Adds 1000 to Earnedcash, so 500 becomes 1500, and then refreshes the on-screen total.
		PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash)+1000);
		Checkearnedcash();
	}
	void Getdownloadcoins()
	{		
		PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash)+2500);
		Checkearnedcash();
	}
	void Checkearnedcash()
	{
			GameObject.Find("Earnedcash").guiText.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
	}
	void checkLocks(){
		if(PlayerPrefs.GetString("NoAds") =="true")
		{
			GameObject.Find("BuyNoads").guiTexture.enabled =false;
		}
		if(PlayerPrefs.GetString(gameEnum.Booster) == "true")
		{
			GameObject.Find("Buybooster").guiTexture.enabled =false;
		}
		if(PlayerPrefs.GetString(gameEnum.Pro) == "true"){
			GameObject.Find("Buypro").guiTexture.enabled =false;
		}
		if(PlayerPrefs.GetString(gameEnum.Super) == "true"){
			GameObject.Find("Buysuper").guiTexture.enabled =false;
		}
		if (PlayerPrefs.GetString(gameEnum.Mega) == "true")
		{
			GameObject.Find("Buymega").guiTexture.enabled =false;
		}
		if (PlayerPrefs.GetString(gameEnum.Likeus) == "true")
		{
		}
		if (PlayerPrefs.GetString(gameEnum.Share) == "true")
		{
		}
		if (PlayerPrefs.GetString(gameEnum.Download) == "true")
		{
		}
	}
}
