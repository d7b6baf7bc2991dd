/*
 * Settings screen that shows whether the user is signed in to the social platform. It switches
 * between a logged-on panel, with name and picture, and a logged-off panel, with a default
 * picture. Each refresh re-reads the platform's state and rebinds the one button's label and click
 * action, so the same button logs on or off.
 */
using UnityEngine;
using System;

public class IS_SettingsSocial : SettingsScreen
{
	[SerializeField]
	private UIButton socialButton;
	
	[SerializeField]
	private UILabel socialButton_label;

	[SerializeField]
	private SerializedString stringButtonLogOff;

	[SerializeField]
	private SerializedString stringButtonLogOn;

	[SerializeField]
	private Texture2D defaultUserPic;

	[SerializeField]
	private GameObject root_loggedOn;
	
	[SerializeField]
	private GameObject root_loggedOff;

	[SerializeField]
	private UILabel userName;
	
	[SerializeField]
	private UITexture userPic;
	
	/// <summary>
	/// Starts as a no-op, so a click before the first refresh does nothing; every status refresh
	/// rebinds it.
	/// </summary>
	private Action onButtonClicked = ()=> {};

	private Social.SocialPlatform platform = new Social.FacebookPlatform();
	
	public override void Initialize()
	{
		base.Initialize();
		SetLoggedOnStatus();
		socialButton.RequestDisable(this);
	}
	
	public override void Activate()
	{
		base.Activate();
		SetLoggedOnStatus();
	}
	
	private void OnButtonClicked()
	{
		onButtonClicked();
	}
	
	private void SetLoggedOnStatus()
	{
		if (platform.LoggedIn)
		{
			ShowLoggedOn(platform.User);
		}
		else
		{
			ShowLoggedOff();
		}
	}
	
	private void ShowLoggedOn(Social.Person current)
	{
		root_loggedOn.SetActive(true);
		root_loggedOff.SetActive(false);
		
		userName.text = new UnlocalizedStringItem( current.name, StringItem.Effect.NoEffect );
		userPic.mainTexture = current.picture;
		
		socialButton_label.text = stringButtonLogOff;
		onButtonClicked = LogOff;
	}
	
	private void ShowLoggedOff()
	{
		root_loggedOn.SetActive(false);
		root_loggedOff.SetActive(true);
		userPic.mainTexture = defaultUserPic;
		
		socialButton_label.text = stringButtonLogOn;
		onButtonClicked = LogOn;
	}
	
	private void LogOn()
	{
		platform.Login();
		// Status is re-read right after Login returns, so the view follows whatever LoggedIn
		// reports at that moment.
		SetLoggedOnStatus();
	}
	
	private void LogOff()
	{
		platform.Logout();
		SetLoggedOnStatus();
	}
}
