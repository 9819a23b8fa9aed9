/*
 * Downloads user-made level lists in a chain of batch requests, and separately fetches the daily
 * challenge name, using Unity coroutines. Start stores this instance in the static mee and
 * launches the first list request with counter 0, along with the daily challenge request. Each
 * JSON entry in a response's alldata array becomes an LVO that is appended to the shared static
 * list, which batch 0's alldata empties first. The coroutine then requests the next batch,
 * passing the incremented counter as need.
 * Static helpers convert serializable objects to Base64 text and back, and build random uppercase
 * strings.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
 using System;
using System.Text;
 using UnityEngine;
using Boomlagoon.JSON;

public class MironoJsonListParser : MonoBehaviour {

	public static List<LVO> AllUserLevelsList = new List<LVO>();
	
	public static MironoJsonListParser mee;
	public static string dailyChallengelevelName=string.Empty;
	private int hundredCounter;



    void Start()
    {

		hundredCounter=0;
        // The static handle lets getAllUserLevelData start coroutines on this instance. It stays
        // null until Start runs.
        mee = this;
        
			mee.StartCoroutine(getTopLevelsList(hundredCounter));

			mee.StartCoroutine("getDailyChallenge");


		print("random number="+RandomString(5));

    }

    
	public static void getAllUserLevelData () {
		mee.hundredCounter=0;
		mee.StartCoroutine(mee.getTopLevelsList(0));
	}
	
	IEnumerator getTopLevelsList(int batch) {
		Debug.Log("balatm Loading Data from php");


   
			string url="http://levels.example/stuntman3d/list_new.php?need="+batch;
        WWW downloader = new WWW(url);

     
			
			
					print("loading list w8.."+url);
			
			
        yield return downloader;
		
        if (downloader.error == null) {
					
			

			JSONObject jsonObject =JSONObject.Parse(downloader.text);
			if(jsonObject==null)
			{
				hundredCounter=100;
				Debug.LogError("Failed to parse string, JSONObject == null");
			}
			else
			{
				Debug.Log("Succesfully created JSONObject"+jsonObject.ToString());	

				JSONArray alldata = jsonObject.GetArray("alldata");
				if(alldata!=null && batch==0) AllUserLevelsList.Clear();
				if(alldata!=null)
				for(int i=0;i<alldata.Length;i++)
				{
					LVO templv = new LVO();
					JSONObject tempJobj = alldata[i].Obj;

					templv.uname = tempJobj.GetString("uname");
					templv.levelname = tempJobj.GetString("levelname");
					templv.played = tempJobj.GetString("played");
					

					// stars is optional; when the key is missing, the LVO keeps whatever value it
					// was created with.
					if(tempJobj.ContainsKey("stars"))
					{	templv.stars = int.Parse(tempJobj.GetString("stars"));
				
					}
					
						

					AllUserLevelsList.Add(templv);
				}
				else
				{
					hundredCounter=100;
					print("List User leves not Availble Database empty...");
				}
				
				
				
			

			
				// When alldata is missing, the counter was set to 100, so it becomes 101 here and
				// the chain stops. Otherwise batches 0 through 9 are requested, and after batch 9
				// the counter reaches 10 and loading ends.
				hundredCounter++;
				
				if(hundredCounter<10)
				{
					print("mirono loading next 100 data="+hundredCounter);
					mee.StartCoroutine(getTopLevelsList(hundredCounter));
				}
				else
				{
					print("mirono all list data loading done..");
				}
			}
        } else {
            Debug.Log("balatm error getting top levels data " + downloader.error + downloader.text);

        }



    }


    IEnumerator getDailyChallenge()
    {
        Debug.Log("balatm Loading Data from php");
        WWW downloader = new WWW("http://levels.example/stuntman3d/dailychanllenge.php");


        yield return downloader;

        if (downloader.error == null)
        {

            // Stores the raw response body as is. On an error, the previous value (initially
            // empty) is kept.
            dailyChallengelevelName = downloader.text;

            print("dailyChallengelevelName=" + dailyChallengelevelName);
        }
        
        else
        {
            Debug.Log("balatm error getting daily challenge data " + downloader.error + downloader.text);

        }



    }
	
				public static  string ObjectToStr<T>(T _saveMe)
					{
						BinaryFormatter binForm = new BinaryFormatter();
						MemoryStream memStr = new MemoryStream();
					
						binForm.Serialize(memStr, _saveMe);
					
						return  Convert.ToBase64String (memStr.ToArray());
					}
					
					public static  T StrToObject<T>(string _data) where T:class
					{
						if( !string.IsNullOrEmpty(_data) )
						{
							BinaryFormatter binForm = new BinaryFormatter();
							try
							{
								MemoryStream memStr = new MemoryStream(Convert.FromBase64String (_data));
								// as T yields null instead of throwing when the stored object is
								// not a T.
								T returnObj = binForm.Deserialize(memStr) as T;
								return returnObj;
							}
							catch(Exception e)
							{
								// Any Base64 or deserialization failure is rethrown as a plain
								// Exception that carries only the message.
								throw new Exception(e.Message);
							}
						}
						
						throw new Exception("_data is null or empty");
					}

					public static string RandomString(int size)
			    {
			    StringBuilder sb = new StringBuilder();
			    System.Random random = new System.Random();
			    char ch;
			    for (int i = 0; i < size; i++)
			    {
			        // Maps NextDouble's [0,1) range to codes 65 to 90, uppercase A to Z; for
			        // example, 0.5 gives 78, which is 'N'.
			        ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
			        sb.Append(ch);
			    }
			    return sb.ToString();
			    }



}
