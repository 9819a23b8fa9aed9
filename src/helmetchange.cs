/*
 * Puts helmet, jersey and pants textures on the rider from Menu's selection counters. The helmet
 * uses this object's renderer, and the jersey and pants use the Jersey and Paint renderers. Each
 * texture is found by appending a number to a Resources path.
 */
using UnityEngine;

public class Helmetchange : MonoBehaviour {
	public GameObject Jersey,Paint;
	// Use this for initialization
	void Start () {
		
		// The Menu scene is skipped, so textures are applied only in the other scenes.
		if(Application.loadedLevelName != "Menu"){
			// When packcount is anything but 1, one pack index sets all three textures. Otherwise
			// the helmet, jersey and pants each use their own counter.
			if(Menu.packcount != 1){
				Changepacktexture();
			}else{
				Changehelmettexture();
				Changejersytexture();
				Changepainttexture();
			}
		}
	}
	
	public void Changehelmettexture(){
		// If no texture exists at that path, the load gives null and the material is left with no
		// texture.
		transform.renderer.material.mainTexture = Resources.Load("Helmets/Helmet"+Menu.counthelmet) as Texture2D;
	}
	public void Changejersytexture(){
		Jersey.transform.renderer.material.mainTexture = Resources.Load("Jersey/jersy"+Menu.countjersey) as Texture2D;
	}
	public void Changepainttexture(){
		Paint.transform.renderer.material.mainTexture = Resources.Load("Pants/pant"+Menu.countpaint) as Texture2D;
	}
	public void Changepacktexture(){
		transform.renderer.material.mainTexture = Resources.Load("Helmets/Helmet"+Menu.countpack) as Texture2D;
		Jersey.transform.renderer.material.mainTexture = Resources.Load("Jersey/jersy"+Menu.countpack) as Texture2D;
		Paint.transform.renderer.material.mainTexture = Resources.Load("Pants/pant"+Menu.countpack) as Texture2D;
	}
	/// <summary>
	/// The View methods read a second set of Menu counters and are not called from Start.
	/// </summary>
	public void Viewhelmettexture(){
		transform.renderer.material.mainTexture = Resources.Load("Helmets/Helmet"+Menu.helmetcount) as Texture2D;
	}
	public void Viewjersytexture(){
		Jersey.transform.renderer.material.mainTexture = Resources.Load("Jersey/jersy"+Menu.jerseycount) as Texture2D;
	}
	public void Viewpainttexture(){
		Paint.transform.renderer.material.mainTexture = Resources.Load("Pants/pant"+Menu.paintcount) as Texture2D;
	}
	public void Viewpacktexture(){
		transform.renderer.material.mainTexture = Resources.Load("Helmets/Helmet"+Menu.packcount) as Texture2D;
		Jersey.transform.renderer.material.mainTexture = Resources.Load("Jersey/jersy"+Menu.packcount) as Texture2D;
		Paint.transform.renderer.material.mainTexture = Resources.Load("Pants/pant"+Menu.packcount) as Texture2D;
	}
}
