/*
 * Drives an upgrade page of five item categories, each with a heading texture, a group of buttons
 * and a panel of items that scrolls through three vertical positions. Start shows the first
 * category. After that, Update sends each new left-click position to BtnClicks, which tests it
 * against the screen rectangles of GUITextures, some held in the fields and most found by name. A
 * heading click fades the chosen heading in and the rest down, slides the matching group and panel
 * into view, and pushes the others out along x. Next and previous clicks step a per-category
 * counter from 1 to 3 and move that panel's y to match, while other rectangles start purchases or
 * return to the menu. Resetbutton runs half a second after each heading click to restore the Buy
 * texture and clear the cost text.
 */
using UnityEngine;

public class UpgradePageNew : MonoBehaviour 
{
		/// <summary>
		/// Item panels, one per category, in the order bike, helmet, jacket, pants, packs. Only one
		/// at a time is placed at local x 1.42 and the others are sent to local x 5. The next and
		/// previous buttons move the visible one in local y.
		/// </summary>
		public GameObject allBikesIn,allHelmatsIn,allJacketsIn,allpantsIn,allPacksIn;
		/// <summary>
		/// Button groups in the same category order. The selected group goes to local x 0.65 and
		/// every other group to 5. They move with their panel on each heading click but are never
		/// moved in y.
		/// </summary>
		public GameObject BikesAndBtns,HelmatsAndBtns,JacketsAndBtns,PantsAndBtns,PacksAndBtns;
		/// <summary>
		/// Heading textures in category order. They are faded to 1 when selected and 0.2 otherwise,
		/// and their screen rectangles are the hit areas for heading clicks. The press pulse on a
		/// heading click goes to an object found by name, not to these fields.
		/// </summary>
		public GUITexture chooseBike ,ChooseHelmat ,chooseJacket ,choosePants ,choosePacks;
		/// <summary>
		/// Per-category scroll counters shared by the next and previous branches. From their start
		/// of 1, a next press acts only below 3 and a previous press only above 1, so they stay
		/// between 1 and 3. Each value maps to a panel y: 1 to -1.42, 2 to -0.4, 3 to 0.6. Start
		/// and the heading clicks do not reset them, so a hidden panel keeps its counter and its y.
		/// </summary>
		public int movingBikes =1,movingHelmat=1, movingJacket=1, movingPant=1,movingTotalPack=1;  
	// Use this for initialization
	void Start () 
		{
				// Sets up the bike category as selected before any click, with its heading fully
				// opaque and the other four at alpha 0.2 over half a second. The bike heading
				// branch in BtnClicks repeats these fade and move values. Change both together, or
				// the opening look and the reselected look will differ.
				iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
			iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				// Only x is given, so each panel keeps its y, and islocal makes the target
				// relative to the parent. After a 0.05 s delay the bike panel comes to 1.42 and
				// the other four go to 5.
				iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.42, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
			iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
			iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				// Button groups follow the same pattern, 0.65 for the selected group and 5 for the
				// rest. They share the panels' timing, so both arrive together.
				iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 0.65, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
			iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
			iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
	
		}
	
	// Update is called once per frame
		void Update () 
		{
				// GetMouseButtonDown is true only on the frame the left button goes down, so
				// holding the button does not repeat a click. While Upgraderestrict on
				// Menu_Vallavex.mee is active, clicks are ignored. That object must exist, because
				// its activeSelf is read on every press.
				if (Input.GetMouseButtonDown(0) && !Menu_Vallavex.mee.Upgraderestrict.activeSelf)
					{
						// Input.mousePosition is a Vector3 in screen pixels. Passing it as a
						// Vector2 drops z and leaves the same pixel space that
						// GUITexture.GetScreenRect uses, so click and rectangle compare directly.
						BtnClicks(Input.mousePosition);

					}
		}

		/// <summary>
		/// Hit-tests one click against every button on the page in a fixed order. Each test is its
		/// own if, not an else-if, so a position inside two overlapping rectangles runs both
		/// branches. Most buttons are looked up with GameObject.Find by exact name on every click,
		/// so each must be active in the scene when a click arrives. If one is missing, the
		/// guiTexture access throws and the rest of that click is not handled.
		/// </summary>
		void BtnClicks(Vector2 position)
		{
				// The purchase call is the whole branch; nothing in this class changes or records
				// its outcome.
				if (GameObject.Find ("Vehicle").guiTexture.GetScreenRect ().Contains (position)) {
						print ("Vehicle");
						// Uses index 5 of DaldaLorInApps.Instance.allSkus, so that list must hold
						// at least six entries.
						GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[5]);
			
				} 
				// Same as the branch above but with index 6, so the list needs at least seven
				// entries.
				if (GameObject.Find ("levels").guiTexture.GetScreenRect ().Contains (position)) {
						print ("level");
						GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[6]);
						
				}  

				// Leaves the upgrade page. It sets the shared page name, hands off to the menu
				// classes, and scales the headings and item icons of every category to fixed
				// values, whichever category was showing.
				if (GameObject.Find ("backUpgradePage").guiTexture.GetScreenRect ().Contains (position)) 
				{
						print ("BCkveh");
						// CurrentPage is a static string on Menu_Vallavex and is set to "menu"
						// before any tween starts.
						Menu_Vallavex.CurrentPage = "menu";
						// These three moves have no islocal, so their targets are in world space;
						// each runs linearly for one second after a 0.1 s delay. The Vehicle
						// object, which is also a purchase hit area on this page, is sent to y -3.
						iTween.MoveTo(GameObject.Find("Noads"), iTween.Hash("x",0.54, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo(GameObject.Find("rateus"), iTween.Hash("x",0.84, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));  
						iTween.MoveTo(GameObject.Find("Vehicle"), iTween.Hash("y",-3, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
						// The back button gets the same press pulse as the other buttons. A
						// half-second ScaleTo starts at once, then a second one follows 0.12 s
						// later, and the object ends at the second's target.
						iTween.ScaleTo (GameObject.Find("backUpgradePage"), iTween.Hash("x", -0.01, "y", 0, "time", 0.5));
						iTween.ScaleTo (GameObject.Find("backUpgradePage"), iTween.Hash("x", 0.005, "y", 0.03, "time", 0.5,"delay",0.12));
						// Bikedetails is hidden quickly here; only the bike heading branch fades
						// it back to alpha 1.
						iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", 0.1));
						// The rest of the page change is done by these three calls into the menu
						// classes, in this order, after the tweens above are queued.
						Menu_Bramevo.MenuPageUp2();
						Menu_Vallavex.upgradePageDown();
						Menu.Mee.Restorestorepos();
						// The five headings are scaled with delays that grow by 0.1 s from 0.6 s
						// and times that grow from 0.5 s. So heading one finishes at 1.1 s and
						// heading five at 1.9 s, settling one after another.
						iTween.ScaleTo (GameObject.Find("ChooseBike"), iTween.Hash("x", -0.11 , "y", -0.125 , "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("ChooseHelmat"), iTween.Hash("x", -0.11 , "y", -0.125 , "time", 0.6, "delay", 0.7));
						iTween.ScaleTo (GameObject.Find("ChooseJacket"), iTween.Hash("x", -0.11 , "y", -0.125 , "time", 0.7, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("ChoosePants"), iTween.Hash("x", -0.11 , "y", -0.125 , "time",0.8, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("ChoosePack"), iTween.Hash("x", -0.11 , "y", -0.125 , "time",0.9, "delay", 1.0));
						// Each category has nine items, scaled here to -0.234 on both axes. Only
						// the first three get their own time and delay: 0.8/0.6, 0.9/0.8 and
						// 1.0/0.9 s. Items 4 to 9 share 0.5 s after 0.6 s, so they move together.
						iTween.ScaleTo (GameObject.Find("Bike1"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike2"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("Bike3"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",1.0, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("Bike4"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike5"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike6"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike7"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike8"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Bike9"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));


						// Helmets use the same nine-item schedule as the bikes.
						iTween.ScaleTo (GameObject.Find("Helmet1"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet2"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("Helmet3"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",1.0, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("Helmet4"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet5"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet6"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet7"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet8"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Helmet9"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));


						// Jackets, again on the same schedule.
						iTween.ScaleTo (GameObject.Find("Jacket1"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket2"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("Jacket3"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",1.0, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("Jacket4"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket5"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket6"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket7"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket8"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Jacket9"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));


						// Packs, on the same schedule.
						iTween.ScaleTo (GameObject.Find("Pack1"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack2"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("Pack3"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",1.0, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("Pack4"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack5"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack6"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack7"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack8"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Pack9"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));


						// The Paint objects are the items the pants heading scales, so they are
						// reset here along with the other four categories.
						iTween.ScaleTo (GameObject.Find("Paint1"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint2"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find("Paint3"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",1.0, "delay", 0.9));
						iTween.ScaleTo (GameObject.Find("Paint4"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint5"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint6"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint7"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint8"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find("Paint9"), iTween.Hash("x", -0.234 , "y", -0.234 , "time",0.5, "delay", 0.6));

				}


				// Next button for the bike panel. The press pulse runs on every press, even when
				// the counter is already at 3 and nothing else changes.
				if (GameObject.Find ("nextUpgradeBike").guiTexture.GetScreenRect ().Contains (position)) {
						// Press pulse: scale to 0.09 by 0.005, then after 0.12 s up to 0.12 by
						// 0.01. Every next and previous button ends at that second size.
						iTween.ScaleTo (GameObject.Find ("nextUpgradeBike"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
						iTween.ScaleTo (GameObject.Find ("nextUpgradeBike"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
				// The step and the move happen only below 3. For example, from 1 the counter
				// becomes 2 and the panel moves to y -0.4. Another press makes 3 and y 0.6, and a
				// third press changes nothing.
				if (movingBikes<3) {
			
								movingBikes +=1;
								if (movingBikes==2)
									{
											// The move waits 0.3 s, so it begins after the pulse,
											// and takes 0.8 s with an ease-out that slows the
											// panel as it arrives.
											iTween.MoveTo (allBikesIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
									}
								else if (movingBikes==3)
									{
											// After the guarded increment the counter can only be
											// 2 or 3, so these two cases cover every outcome.
											iTween.MoveTo (allBikesIn.gameObject, iTween.Hash ("y", 0.6, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		

									}
								print ("this is nextSelLevel btn 1 : " + movingBikes);
						}
			
				}
		// Previous button for the bike panel, the mirror of next, acting only above 1. For
		// example, from 3 the counter becomes 2 and y goes to -0.4. A second press gives 1 and y
		// -1.42, the y that goes with counter 1.
		if (GameObject.Find ("prevUpgradeBike").guiTexture.GetScreenRect ().Contains (position)) 
				{
						iTween.ScaleTo (GameObject.Find ("prevUpgradeBike"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
						iTween.ScaleTo (GameObject.Find ("prevUpgradeBike"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
						// A press at 1 still pulses the button but leaves the counter and the
						// panel alone.
						if (movingBikes > 1) {
								movingBikes -=1;
								if (movingBikes==1)
									{
											// A decrement cannot produce 3, so only 1 and 2 are
											// handled.
											iTween.MoveTo (allBikesIn.gameObject, iTween.Hash ("y", -1.42, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
									}
								else if (movingBikes==2)
									{
											iTween.MoveTo (allBikesIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
											
									}
								print ("this is prevSelLevel btn : " + movingBikes);
						}
				}


				// Helmet next and previous copy the bike pattern with movingHelmat and
				// allHelmatsIn, using the same y targets -1.42, -0.4 and 0.6. A change to one
				// category's targets has to be copied to the other four.
				if (GameObject.Find ("nextUpgradeHelmat").guiTexture.GetScreenRect ().Contains (position)) {
						iTween.ScaleTo (GameObject.Find ("nextUpgradeHelmat"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
						iTween.ScaleTo (GameObject.Find ("nextUpgradeHelmat"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
						print("....................");
						// Increments only below 3; at 3 the press just pulses and prints.
						if (movingHelmat<3) {
				
								movingHelmat +=1;
								if (movingHelmat == 2) {
										iTween.MoveTo (allHelmatsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		

						} else if (movingHelmat == 3) {
										iTween.MoveTo (allHelmatsIn.gameObject, iTween.Hash ("y", 0.6, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						}
								print ("this is nextSelLevel btn 1 : " + movingHelmat);
						}
				
				}
				// Helmet previous decrements only above 1 and moves to the y for the new counter.
				if (GameObject.Find ("prevUpgradeHelmat").guiTexture.GetScreenRect ().Contains (position)) {
						iTween.ScaleTo (GameObject.Find ("prevUpgradeHelmat"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
						iTween.ScaleTo (GameObject.Find ("prevUpgradeHelmat"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
						if (movingHelmat > 1) {
								movingHelmat -=1;
								if (movingHelmat == 1) {
										iTween.MoveTo (allHelmatsIn.gameObject, iTween.Hash ("y", -1.42, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		

						} else if (movingHelmat == 2) {
										iTween.MoveTo (allHelmatsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
								
						}
								print ("this is prevSelLevel btn : " + movingHelmat);
						}
				}
///////Jacket 
			if (GameObject.Find ("nextUpgradeJacket").guiTexture.GetScreenRect ().Contains (position)) {
					// Jacket next, with the same rules applied to movingJacket and allJacketsIn.
					iTween.ScaleTo (GameObject.Find ("nextUpgradeJacket"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("nextUpgradeJacket"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					print("....................");	
					// Same guard as the bike next: a counter of 3 is left as it is.
					if (movingJacket<3) {
					
					movingJacket +=1;
					if (movingJacket==2)
					{
						iTween.MoveTo (allJacketsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingJacket==3)
					{
						iTween.MoveTo (allJacketsIn.gameObject, iTween.Hash ("y", 0.6, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
						print ("this is nextSelLevel btn 1 : " + movingJacket);
				}
				
			}
			// Jacket previous, the mirror of the jacket next branch.
			if (GameObject.Find ("prevUpgradeJacket").guiTexture.GetScreenRect ().Contains (position)) {
					iTween.ScaleTo (GameObject.Find ("prevUpgradeJacket"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("prevUpgradeJacket"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					// Acts only above 1, so the counter never goes below 1.
					if (movingJacket > 1) {
					movingJacket -=1;
					if (movingJacket==1)
					{
						iTween.MoveTo (allJacketsIn.gameObject, iTween.Hash ("y", -1.42, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingJacket==2)
					{
						iTween.MoveTo (allJacketsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
					print ("this is prevSelLevel btn : " + movingJacket);
				}
			}
			//Pant
			
			if (GameObject.Find ("nextUpgradePant").guiTexture.GetScreenRect ().Contains (position)) {
					// Pants next, driving movingPant and allpantsIn.
					iTween.ScaleTo (GameObject.Find ("nextUpgradePant"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("nextUpgradePant"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					print("....................");
					// Counter steps to 2 or 3, with y -0.4 or 0.6.
					if (movingPant<3) {
					
					movingPant +=1;
					if (movingPant==2)
					{
						iTween.MoveTo (allpantsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingPant==3)
					{
						iTween.MoveTo (allpantsIn.gameObject, iTween.Hash ("y", 0.6, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
						print ("this is nextSelLevel btn 1 : " + movingPant);
				}
				
			}
			// Pants previous, stepping back toward y -1.42 at counter 1.
			if (GameObject.Find ("prevUpgradePant").guiTexture.GetScreenRect ().Contains (position)) {
					iTween.ScaleTo (GameObject.Find ("prevUpgradePant"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("prevUpgradePant"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					if (movingPant > 1) {
					movingPant -=1;
					if (movingPant==1)
					{
						iTween.MoveTo (allpantsIn.gameObject, iTween.Hash ("y", -1.42, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingPant==2)
					{
						iTween.MoveTo (allpantsIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
					print ("this is prevSelLevel btn : " + movingPant);
				}
			}
			//TotalPack
			
			if (GameObject.Find ("nextUpgradePacks").guiTexture.GetScreenRect ().Contains (position)) {
					// Pack next, with movingTotalPack and allPacksIn. The object names for this
					// pair end in a plural "Packs", unlike the other categories.
					iTween.ScaleTo (GameObject.Find ("nextUpgradePacks"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("nextUpgradePacks"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					print("....................");
					// Same 1-to-3 guard as every other category.
					if (movingTotalPack<3) {
					
					movingTotalPack +=1;
					if (movingTotalPack==2)
					{
						iTween.MoveTo (allPacksIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingTotalPack==3)
					{
						iTween.MoveTo (allPacksIn.gameObject, iTween.Hash ("y", 0.6, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
						print ("this is nextSelLevel btn 1 : " + movingTotalPack);
				}
				
			}
			// Pack previous, the mirror of the pack next branch.
			if (GameObject.Find ("prevUpgradePacks").guiTexture.GetScreenRect ().Contains (position)) {
					iTween.ScaleTo (GameObject.Find ("prevUpgradePacks"), iTween.Hash ("x", 0.09, "y", 0.005, "time", 0.5)); 
					iTween.ScaleTo (GameObject.Find ("prevUpgradePacks"), iTween.Hash ("x", 0.12, "y", 0.01, "time", 0.5, "delay", 0.12)); 
					// A press at 1 only pulses the button.
					if (movingTotalPack > 1) {
					movingTotalPack -=1;
					if (movingTotalPack==1)
					{
						iTween.MoveTo (allPacksIn.gameObject, iTween.Hash ("y", -1.42, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
					}
					else if (movingTotalPack==2)
					{
						iTween.MoveTo (allPacksIn.gameObject, iTween.Hash ("y", -0.4, "time", 0.8f, "delay", 0.3, "easetype", "easeOutExpo", "islocal", true));		
						
					}
					print ("this is prevSelLevel btn : " + movingTotalPack);
				}
			}

							// Bike,Vehicle Heading Btn
			if (chooseBike.GetScreenRect ().Contains (position)) {
					// Bike heading: selects the bike category by repeating Start's fades and
					// moves, and adds a press pulse on ChooseBike. The hit test uses the
					// chooseBike field, but the pulse goes to whatever object is named ChooseBike,
					// so the name must belong to that same object for the pressed heading to
					// pulse.
					iTween.ScaleTo (GameObject.Find("ChooseBike"), iTween.Hash("x", 0 , "y",0 , "time", 0.5));
					iTween.ScaleTo (GameObject.Find("ChooseBike"), iTween.Hash("x", 0.01 , "y", 0.01 , "time", 0.5, "delay", 0.12));
					// Selected heading goes to alpha 1 and the other four to 0.2; every heading
					// branch follows this rule for its own heading.
					iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					// Groups and panels take the same x values as in Start, 0.65 and 1.42 for
					// bikes and 5 for everything else.
					iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 0.65, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
	
					iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.42 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
				iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
				iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
				// Cost from Menu.Mee is moved to world y 15 in half a second with a linear ease.
				// Every heading branch does this, so any heading click sends the cost display to
				// that y.
				iTween.MoveTo (Menu.Mee.Cost.gameObject, iTween.Hash ("y", 15, "time", 0.5,"easetype","Linear"));
			// Only this heading fades Bikedetails in, to alpha 1 over 0.1 s; the other four
			// headings and the back button fade it to 0.
			iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 1, "time", 0.1));
						print ("this is choose bike"); 
						// Resetbutton is invoked by name half a second later, matching the 0.5 s
						// tweens. Renaming that method breaks this call without a compile error.
						// Each heading click queues its own call, so quick repeated clicks run it
						// more than once.
						Invoke("Resetbutton",0.5f);
				}

				// Helmet heading: same selection pattern, with the helmet panel at x 1.42, its
				// button group at 0.65, and all other panels and groups at 5.
				if (ChooseHelmat.GetScreenRect ().Contains (position)) {
						iTween.ScaleTo (GameObject.Find("ChooseHelmat"), iTween.Hash("x", 0, "y",0 , "time", 0.5));
						iTween.ScaleTo (GameObject.Find("ChooseHelmat"), iTween.Hash("x", 0.01 , "y", 0.01 , "time", 0.5, "delay", 0.12));
						// Only allHelmatsIn gets 1.42 here; the order of these moves does not
						// matter because each targets a different object.
						iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
						iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",1.42 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
						iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
				iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
				iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));

						// Fades mirror the moves: ChooseHelmat goes to alpha 1 and the rest to
						// 0.2.
						iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
						iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
						iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
						iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
						// HelmatsAndBtns comes to 0.65 while the other four groups go to 5.
						iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
						iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x",0.65 , "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
						iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
	
	
						
						// Unlike the bike heading, this branch also scales the nine helmet items,
						// to -0.03 on both axes. Their stagger matches the back button's schedule
						// except that the third item waits 1.0 s instead of 0.9 s.
						iTween.ScaleTo (GameObject.Find ("Helmet1"), iTween.Hash ("x", -0.03 , "y",-0.03 , "time", 0.8, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet2"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.9, "delay", 0.8));
						iTween.ScaleTo (GameObject.Find ("Helmet3"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 1.0, "delay", 1.0));
						iTween.ScaleTo (GameObject.Find ("Helmet4"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet5"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet6"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet7"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet8"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						iTween.ScaleTo (GameObject.Find ("Helmet9"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
						print ("this is ChooseHelmat");
						// Bikedetails is hidden whenever a non-bike heading is chosen.
						iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", 0.1));
						Invoke("Resetbutton",0.5f);
						// Same Cost move as in every heading branch; coming after Invoke changes
						// nothing, since Invoke only runs later.
						iTween.MoveTo (Menu.Mee.Cost.gameObject, iTween.Hash ("y", 15, "time", 0.5,"easetype","Linear"));
		
				} 
			
		
	////// Jacket
					if (chooseJacket.GetScreenRect ().Contains (position)) {
							// Jacket heading: jacket panel to 1.42 and jacket group to 0.65,
							// everything else to 5, then its nine items scaled as for the helmets.
							iTween.ScaleTo (GameObject.Find("ChooseJacket"), iTween.Hash("x", 0, "y",0 , "time", 0.5));
							iTween.ScaleTo (GameObject.Find("ChooseJacket"), iTween.Hash("x", 0.01 , "y", 0.01 , "time", 0.5, "delay", 0.12));
							// The bike and helmet panels are sent to 5 even if already there, so
							// the result does not depend on which heading was showing.
							iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
							iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
							iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 1.42, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
							iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
							iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
							iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
							iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
						iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
							iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
							iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
							iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 0.65, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
						
							// Jacket items use the same -0.03 schedule as the helmet items.
							iTween.ScaleTo (GameObject.Find ("Jacket1"), iTween.Hash ("x", -0.03 , "y",-0.03 , "time", 0.8, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket2"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.9, "delay", 0.8));
							iTween.ScaleTo (GameObject.Find ("Jacket3"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 1.0, "delay", 1.0));
							iTween.ScaleTo (GameObject.Find ("Jacket4"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket5"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket6"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket7"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket8"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							iTween.ScaleTo (GameObject.Find ("Jacket9"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
							print ("this is chooseJacket"); 
							iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", 0.1));
							// Queues the Buy and Cost reset half a second after this heading
							// click.
							Invoke("Resetbutton",0.5f);
							iTween.MoveTo (Menu.Mee.Cost.gameObject, iTween.Hash ("y", 15, "time", 0.5,"easetype","Linear"));
			
					} 
			
			// Pants heading, selecting allpantsIn and PantsAndBtns.
			if (choosePants.GetScreenRect ().Contains (position)) {
					iTween.ScaleTo (GameObject.Find("ChoosePants"), iTween.Hash("x", 0, "y",0 , "time", 0.5));
					iTween.ScaleTo (GameObject.Find("ChoosePants"), iTween.Hash("x", 0.01 , "y", 0.01 , "time", 0.5, "delay", 0.12));
					iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					// allpantsIn is the only panel moved to 1.42 in this branch.
					iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 1.42, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 0.65, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					
					// This heading scales Paint1 to Paint9, the same set the back button resets
					// under the Paint names.
					iTween.ScaleTo (GameObject.Find ("Paint1"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.8, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint2"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.9, "delay", 0.8));
					iTween.ScaleTo (GameObject.Find ("Paint3"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 1.0, "delay", 1.0));
					iTween.ScaleTo (GameObject.Find ("Paint4"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint5"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint6"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint7"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint8"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Paint9"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					print ("this is choosePants");
					iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", 0.1));
					// Same delayed reset as the other headings.
					Invoke("Resetbutton",0.5f);
					iTween.MoveTo (Menu.Mee.Cost.gameObject, iTween.Hash ("y", 15, "time", 0.5,"easetype","Linear"));
			
			} 
			
			// Pack heading, selecting allPacksIn and PacksAndBtns. The pulse goes to the object
			// named ChoosePack, in the singular, while the field is choosePacks.
			if (choosePacks.GetScreenRect ().Contains (position)) {
					iTween.ScaleTo (GameObject.Find("ChoosePack"), iTween.Hash("x", 0, "y",0 , "time", 0.5));
					iTween.ScaleTo (GameObject.Find("ChoosePack"), iTween.Hash("x", 0.01 , "y", 0.01 , "time", 0.5, "delay", 0.12));
					iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x",5 , "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));
					// allPacksIn comes to 1.42 and the other four panels go to 5.
					iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 1.42, "time", 0.5f, "delay", 0.05,"easetype","easeOutExpo", "islocal", true));

					iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
					iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));
				iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0,"easetype","easeInExpo"));

					iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
					iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));
				iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 0.65, "time", 0.5f, "delay", 0.05, "easetype", "easeOutExpo", "islocal", true));

					// Pack items follow the same -0.03 schedule as the other non-bike headings.
					iTween.ScaleTo (GameObject.Find ("Pack1"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.8, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack2"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.9, "delay", 0.8));
					iTween.ScaleTo (GameObject.Find ("Pack3"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 1.0, "delay", 1.0));
					
					iTween.ScaleTo (GameObject.Find ("Pack4"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack5"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack6"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack7"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack8"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					iTween.ScaleTo (GameObject.Find ("Pack9"), iTween.Hash ("x", -0.03 , "y", -0.03, "time", 0.5, "delay", 0.6));
					print ("this is choosePacks");
				
					// Bikedetails is faded out as for every non-bike heading.
					iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", 0.1));
					// As in every heading branch, the Buy and Cost reset comes half a second later
					// through Invoke.
					Invoke("Resetbutton",0.5f);
					iTween.MoveTo (Menu.Mee.Cost.gameObject, iTween.Hash ("y", 15, "time", 0.5,"easetype","Linear"));
			
			} 
		}


				/// <summary>
				/// Runs only through the delayed Invoke calls in the heading branches. Both objects
				/// are looked up by name when it runs, so they must be active at that moment.
				/// </summary>
				void Resetbutton()
					{
					
						// Resources.Load reads the asset named Available from a Resources folder.
						// The as cast gives null if the asset is missing or is not a Texture2D,
						// and that null is then set as the texture.
						GameObject.Find("Buy").guiTexture.texture=Resources.Load ("Available") as Texture2D;
						// Clearing the TextMesh leaves the Cost object in place with no text. The
						// object must carry a TextMesh, or GetComponent returns null and the
						// assignment throws.
						GameObject.Find("Cost").GetComponent<TextMesh>().text=string.Empty;

					}
}
