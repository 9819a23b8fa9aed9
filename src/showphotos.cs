/*
 * Loads the captured PNGs for slots 1 to 9 into textures; LoadImage resizes each one to its image.
 * Each texture goes on the matching quad, and quads with empty slots are hidden. The capture store
 * is then cleared, so the next captures start again at slot 1.
 */
using UnityEngine;

public class showphotos : MonoBehaviour {

	private Texture2D[] Textures = new Texture2D[10];
	public GameObject[] Quads = new GameObject[10];
	
	public GUITexture p1;
	public GUITexture p2;
	public GUITexture p3;
	private Texture2D  Tex1,Tex2,Tex3;
	
	public SpriteRenderer Spr1;
	public SpriteRenderer Spr2;
	public SpriteRenderer Spr3;
	public GameObject Quad1,Quad2,Quad3;
	
	void Start () {
		
		for (int a=1; a<Textures.Length; a++) {
			if(capture.Photosarray[a] != null ){
				Textures[a] = new Texture2D (Screen.width, Screen.height);
				Textures[a].LoadImage(capture.Photosarray[a]);
				
				Quads[a].transform.renderer.material.mainTexture = Textures[a];
				
				Spr1.sprite = Sprite.Create(Textures[1], new Rect(0f, 0f, Screen.width/2, Screen.height/2), new Vector2(0.0f,0.0f));

			
			}else{
				Quads[a].SetActive(false);
			}
			
			
		}
		capture.Mee.Resetcapture();
	  
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
