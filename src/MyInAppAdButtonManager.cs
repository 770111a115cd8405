/*
 * Holds one in-app ad entry, where each setter stores its value and updates the child UI.
 * appOrder, appName and appDescription write to the first, second and third child UILabel, so
 * label order in the prefab decides which text shows where. Setting appIcon starts a download of
 * the icon image.
 */
using UnityEngine;
using System.Collections;

public class MyInAppAdButtonManager : MonoBehaviour {

	private string _order;
	public string appOrder
	{
		get
		{
			return _order;
		}
		set
		{
			_order = value;
			this.gameObject.GetComponentsInChildren<UILabel>()[0].text = _order;

		}
		
	}

	private string _icon;
	public string appIcon
	{
		get
		{
			return _icon;
		}
		set
		{
			_icon = value;
			// Each assignment starts a new download coroutine.
			StartCoroutine(ChangeIcon());
			
		}
		
	}

	private string _name;
	public string appName
	{
		get
		{
			return _name;
		}
		set
		{
			_name = value;
			this.gameObject.GetComponentsInChildren<UILabel>()[1].text = _name;
			
		}
		
	}

	private string _description;
	public string appDescription
	{
		get
		{
			return _description;
		}
		set
		{
			_description = value;
			this.gameObject.GetComponentsInChildren<UILabel>()[2].text = _description;
			
		}
		
	}



	private string _url;
	/// <summary>
	/// Only stored; MyInAppAdManager reads it when the button is clicked and opens it.
	/// </summary>
	public string appURL
	{
		get
		{
			return _url;
		}
		set
		{
			_url = value;
			
		}
		
	}
	

	IEnumerator ChangeIcon()
	{
		
		// The icon value is appended to a fixed base URL, so it must be a bare file name or
		// relative path.
		string iconURL = "http://dratavan.example/icons/" + _icon;
		
		WWW www = new WWW (iconURL);
		yield return www;
		
		UITexture texture_icon = this.gameObject.GetComponentInChildren<UITexture>();
		// The downloaded image goes to the first UITexture found among the children.
		texture_icon.mainTexture = www.texture;
		
	}
}
