/*
 * Raycasts from the first touch through MainCamera each frame. On a frame where
 * GetMouseButtonDown(0) is true, hitting MenuAd opens the market link. Hitting CloseButton hides
 * this panel and notifies the ads manager. Nothing is handled while the more-games or exit view
 * shows.
 */
using UnityEngine;

public class MenuAdButtonHandler : MonoBehaviour
{
	public Camera MainCamera;
	public GameObject MenuAd;
	public GameObject CloseButton;
	private Ray ray;
    private RaycastHit hit;
    private Vector3 touchPosition;

	void Start () {
		if (!MainCamera)
        {
            MainCamera = Camera.main;
        }
	}
	void Update () {
        if (DaldaLorAdsManager.Instance.IsMoreGamesShowing || DaldaLorAdsManager.Instance.IsExitShowing)
        {
            return;
        }
		if (Input.touchCount > 0)
        {
            touchPosition = Input.GetTouch(0).position;
			ray = MainCamera.ScreenPointToRay (touchPosition);
			if (Physics.Raycast (ray, out hit)) {
				if (Input.GetMouseButtonDown(0)) {
					if(hit.collider.gameObject == MenuAd) {
						BribeviaDebug.Log ("MenuAd Clicked");
						DaldaLorAdsManager.Instance.LoadMarketURL();
					}else if(hit.collider.gameObject == CloseButton){
						BribeviaDebug.Log ("Closed Menu Ad");
						this.gameObject.SetActive(false);
						DaldaLorAdsManager.Instance.CloseMenuAd();
					}
				}
			}
		}
	}
}
