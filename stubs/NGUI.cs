// Stand-in for the NGUI interface library: a replacement written from the game's calls. Widgets keep
// what is set on them; nothing is drawn, and labels log their text.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	private string shownText;
	// Shown in the log, as nothing is drawn.
	public string text
	{
		get { return shownText; }
		set
		{
			shownText = value;
			Debug.Log("UILabel " + gameObject.name + ": " + value);
		}
	}
}

public class UISprite : MonoBehaviour {}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIGrid : MonoBehaviour
{
	// Lays the children out; there is no layout without a renderer.
	public void Reposition() {}
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		return go;
	}

	public static void Destroy(Object obj)
	{
		GameObject go = (GameObject)obj;
		go.SetActive(false);
		go.transform.parent = null;
		GameObject.roots.Remove(go);
	}
}

public static class Localization
{
	private static string currentLanguage;
	private static Dictionary<string, string> values = new Dictionary<string, string>();

	// Setting it loads that language's column of Resources/Localization.txt.
	public static string language
	{
		get { return currentLanguage; }
		set
		{
			currentLanguage = value;
			string[][] rows = File.ReadAllLines(Application.dataPath + "/Resources/Localization.txt").Select(line => line.Split(',')).ToArray();
			int column = System.Array.IndexOf(rows[0], value);
			values = rows.Skip(1).Where(row => column > 0 && row.Length > column).ToDictionary(row => row[0], row => row[column]);
		}
	}

	public static string Get(string key)
	{
		return values.GetValueOrDefault(key, key);
	}
}
