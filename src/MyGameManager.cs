using UnityEngine;
using System.IO;

[RequireComponent (typeof(MyScreensLoader))]
public class MyGameManager : MonoBehaviour {

	/*** 
	 * Start is used to set up the Database Conecction and check the language. After them, start the first Screen of the APP
	 * 
	 * */
	void Start () {

		// A stored zero marks the first launch. Starting coins are saved before the marker becomes
		// 1, so they are granted once.
		if(MyPlayerPrefsManager.loadZeroIfFirstTime()==0)
		{
			MyPlayerPrefsManager.saveCoin(MyGameConstants.COIN_FIRST_TIME);
			MyPlayerPrefsManager.saveZeroIfFirstTime(1);
		}

		// The connection strings are set before the file copies and the first screen, so any
		// database access later finds them filled in.
		MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_QUESTION_NAME;
		MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_GAMESTATE_NAME;
		MyGameConstants.DB_CONNECTION_STRING_FILE_HINT = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_HINT_NAME;

		// Questions are refreshed from the bundle on every start. Game state and hints are copied
		// only once, so player progress survives.
		CopyFile(MyGameConstants.FILE_QUESTION_NAME);
		CopyFileIfNoFile(MyGameConstants.FILE_GAMESTATE_NAME);
		CopyFileIfNoFile(MyGameConstants.FILE_HINT_NAME);

		Localization.language = MyGameConstants.DEFAULT_LANGUAGE;
		MyPlayerPrefsManager.saveLanguage (MyGameConstants.DEFAULT_LANGUAGE);
		Debug.Log("MyGameManager. End SetLanguage. Time:" + Time.realtimeSinceStartup);

		Debug.Log("MyGameManager. Start StartInterface. Time:" + Time.realtimeSinceStartup);

		// Needs a scene object named "GameManager" that holds MyScreensLoader.
		GameObject.Find("GameManager").GetComponent <MyScreensLoader>().StartInterface();

		Debug.Log("MyGameManager. End StartInterface. Time:" + Time.realtimeSinceStartup);

	}



	#region DB COPY METHODS
	public void CopyFileIfNoFile(string filename)
	{
		//Confirm if the file is present, if not copy from Assets/StreamingAssets to Application.persistentDataPath
		string targetPath = Application.persistentDataPath + "/"+ filename;
		if (!File.Exists(targetPath)) 
		{
			WWW data_url = new WWW(Application.streamingAssetsPath+ "/"+ filename);
			// Blocks the main thread until the read ends. WWW is used because streaming assets may
			// sit inside the package, where File cannot read them.
			while(!data_url.isDone) {}
			
			File.WriteAllBytes(targetPath, data_url.bytes);

		}

	}

	public void CopyFile(string filename)
	{
		//Forces a copy from Assets/StreamingAssets to Application.persistentDataPath every time APP is started
		string targetPath = Application.persistentDataPath + "/"+ filename;

		WWW data_url = new WWW(Application.streamingAssetsPath+ "/"+ filename);
		while(!data_url.isDone) {}

		File.WriteAllBytes(targetPath, data_url.bytes);

	}


	#endregion
}
