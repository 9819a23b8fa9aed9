/*
 * Swaps the texture on one bike part to match the selected bike. The part is identified by its
 * material name. Start loads the texture for Menu.countbike, and changebiketexture loads the one
 * for Menu.bikenumber. While the static isbikeclicked is set, each instance running Update
 * schedules False for 0.75 s later; False applies the new texture and clears the flag.
 */
using UnityEngine;

public class biketexturechange : MonoBehaviour {
	public static bool isbikeclicked;
	string Texturetoload;
	
	void Start () 
	{
		 isbikeclicked = false;
		// Accessing renderer.material gives a per-object copy whose name ends in " (Instance)",
		// and the comparisons below rely on that suffix.
		string theMaterial = transform.renderer.material.name;
		string entreString = "(Instance)";
		// Texturetoload is the name with "(Instance)" cut out, so "seat (Instance)" gives "seat ".
		// If the marker is absent, IndexOf returns -1 and Substring throws.
		string partOne = theMaterial.Substring(0,theMaterial.IndexOf(entreString));
		string partTwo = theMaterial.Substring(theMaterial.IndexOf(entreString) + entreString.Length,theMaterial.Length - (theMaterial.IndexOf(entreString) + entreString.Length));
		
		Texturetoload = partOne + partTwo;
		if(theMaterial =="seat (Instance)")
		{
			// With countbike 3, this loads BIKES/BIKE3/Seat3. A missing asset yields null, which
			// clears the texture.
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Seat"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="fork (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Fork"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="seatbottom (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Seatbottom"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="engine (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Engine"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="silencenprote (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Silencer"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="frontfork (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Frontfork"+Menu.countbike) as Texture2D;
		}
		if(theMaterial =="handl_rod (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.countbike+"/Handle"+Menu.countbike) as Texture2D;
		}
	}
	void Update()
	{
		if(isbikeclicked)
		{
			// This is called every frame while the flag is set, so several invokes can queue up.
			// False cancels the rest once it runs.
			Invoke("False",0.75f);
		}	
	}
	/// <summary>
	/// Uses the same material-name lookup as Start, but keyed by Menu.bikenumber instead of
	/// Menu.countbike.
	/// </summary>
	public void changebiketexture()
	{
		
		string theMaterial = transform.renderer.material.name;
		string entreString = "(Instance)";
		string partOne = theMaterial.Substring(0,theMaterial.IndexOf(entreString));
		string partTwo = theMaterial.Substring(theMaterial.IndexOf(entreString) + entreString.Length,theMaterial.Length - (theMaterial.IndexOf(entreString) + entreString.Length));
		
		Texturetoload = partOne + partTwo;
		if(theMaterial =="seat (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Seat"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="fork (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Fork"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="seatbottom (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Seatbottom"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="engine (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Engine"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="silencenprote (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Silencer"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="frontfork (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Frontfork"+Menu.bikenumber) as Texture2D;
		}
		if(theMaterial =="handl_rod (Instance)")
		{
			transform.renderer.material.mainTexture = Resources.Load("BIKES/BIKE"+Menu.bikenumber+"/Handle"+Menu.bikenumber) as Texture2D;
		}
	}
	/// <summary>
	/// The order matters. It applies the texture, clears the shared flag so Update stops queueing,
	/// and then drops any calls already queued, so the texture loads once per click.
	/// </summary>
	void False()
	{
		changebiketexture();
		isbikeclicked = false;
		CancelInvoke("False");
	}
}
