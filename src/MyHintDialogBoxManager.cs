/*
 * Drives a hint confirmation dialog: setting HintType shows one of three icons, and TitleText and
 * MessageText push their values to labels. Both OK and Cancel play a click, go back one screen,
 * then report true or false through dialogBoxDelegate. clickDisabled is set in Awake, cleared in
 * OnEnable and set again on the first click, so each showing of the dialog accepts one click.
 */
using UnityEngine;

public class MyHintDialogBoxManager : MonoBehaviour {

	private MyHintEnum _HintType;
	public MyHintEnum HintType
	{
		get{return _HintType;}
		set
		{
			_HintType = value;
			// A value outside these three cases leaves the icons as they were.
			switch(_HintType)
			{
			case MyHintEnum.HINT_SOLVE_QUESTION:
				SolveHintIcon.enabled = true;
				ShowLetterHintIcon.enabled = false;
				RemoveLetterHintIcon.enabled = false;
				break;
				
			case MyHintEnum.HINT_SHOW_LETTER:
				SolveHintIcon.enabled = false;
				ShowLetterHintIcon.enabled = true;
				RemoveLetterHintIcon.enabled = false;
				break;
				
			case MyHintEnum.HINT_REMOVE_LETTER:
				SolveHintIcon.enabled = false;
				ShowLetterHintIcon.enabled = false;
				RemoveLetterHintIcon.enabled = true;
				break;
				
			}
		}
	}


	

	public UILabel UILabelTitle;
	private string _TitleText;
	public string TitleText
	{
		get{return _TitleText;}
		set
		{
			_TitleText = value;
			// UILabelTitle must be assigned before this setter runs.
			UILabelTitle.text = _TitleText;
		}
	}


	public UILabel UILabelMessage;
	private string _MessageText;
	public string MessageText
	{
		get{return _MessageText;}
		set
		{
			_MessageText = value;
			UILabelMessage.text = _MessageText;
		}
	}


	void Awake()
	{
		clickDisabled = true;
		if(OkButton!=null)
			UIEventListener.Get(OkButton).onClick = OkButtonOnClick;
		if(CancelButton!=null)
			UIEventListener.Get(CancelButton).onClick = CancelButtonOnClick;
	}

	void OnEnable()
	{
		clickDisabled = false;
	}

	public delegate void DialogBoxResultDelegate(bool response);
	public DialogBoxResultDelegate dialogBoxDelegate;
	/// <summary>
	/// Its initializer already makes the dialog reject clicks until OnEnable clears the flag.
	/// </summary>
	private bool clickDisabled = true;



	private void OkButtonOnClick(GameObject go)
	{
		if(clickDisabled == true)
			return;

		clickDisabled = true;

		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();

		// The screen goes back before the delegate runs, so the delegate acts after the dialog has
		// closed.
		GameObject.Find("GameManager").GetComponent <MyScreensLoader>().GoBack();
		
		if(dialogBoxDelegate != null)
		{
			dialogBoxDelegate(true);
		}
	}

	private void CancelButtonOnClick(GameObject go)
	{
		if(clickDisabled == true)
			return;

		clickDisabled = true;

		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();

		GameObject.Find("GameManager").GetComponent <MyScreensLoader>().GoBack();
		
		if(dialogBoxDelegate != null)
		{
			dialogBoxDelegate(false);
		}

	}

	public UISprite SolveHintIcon;
	public UISprite ShowLetterHintIcon;
	public UISprite RemoveLetterHintIcon;

	public GameObject OkButton;
	public GameObject CancelButton;

}
