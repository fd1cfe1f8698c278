using UnityEngine;
using UnityEngine.Advertisements;

public class RewardedButtonGameObject : MonoBehaviour 
{
	private SpriteRenderer gameObjectRenderer;
	private BoxCollider myBoxCollider;

	public Sprite lockIcon;

	public GameObject RewardedPopUp;
	public GameObject videoIcon;
	Sprite videoIconSprite;

	bool adAvailable;
	// Use this for initialization
	void Start () 
	{
		gameObjectRenderer = GetComponent<SpriteRenderer> ();
		myBoxCollider = GetComponent<BoxCollider> ();
		videoIconSprite = videoIcon.GetComponent<SpriteRenderer> ().sprite;
		if (PlayerPrefs.GetInt (this.gameObject.name) == 1) 
		{
			Destroy (GetComponent<RewardedButtonGameObject>());
			gameObjectRenderer.color = new Color (1f, 1f, 1f, 1f);
			Destroy (videoIcon);
			videoIcon = null;
			GetComponent<BoxCollider> ().enabled = true;
			GetComponent<tk2dButton> ().enabled = true;
		}
	}

	string placementId = "rewardedVideo";

	void OnMouseDown()
	{
		Debug.Log ("Clicked");

		if (adAvailable) 
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
#if UNITY_EDITOR || UNITY_EDITOR_WIN || UNITY_EDITOR_LINUX || UNITY_ANDROID || UNITY_IOS || UNITY_WP8 || UNITY_TIZEN || UNITY_STANDALONE
			Advertisement.Show(placementId, options);
#endif
		}

		else
		{
			RewardedPopUp.GetComponent<Animator> ().enabled = true;
			RewardedPopUp.GetComponent<Animator> ().Rebind ();
			RewardedPopUp.GetComponent<Animator> ().Play ("RewardedPop");
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if (myBoxCollider && videoIcon != null)
		{
			adAvailable = Advertisement.IsReady (placementId);
			if (!adAvailable)
			{
				videoIcon.GetComponent<SpriteRenderer> ().sprite = lockIcon;
				gameObjectRenderer.color = new Color (0.23529412f, 0.19607843f, 0.19607843f, 1f);
			}
			else
			{
				videoIcon.GetComponent<SpriteRenderer> ().sprite = videoIconSprite;
				gameObjectRenderer.color = new Color (1f, 1f, 1f, 1f);
			}
		}
	}

	void HandleShowResult (ShowResult result)
	{
		switch (result) 
		{
		case ShowResult.Finished:
			Debug.Log ("-----------------------------Video completed - Offer a reward to the player-----------------------");
			PlayerPrefs.SetInt (this.gameObject.name, 1);
			Destroy (GetComponent<RewardedButtonGameObject>());
			gameObjectRenderer.color = new Color (1f, 1f, 1f, 1f);
			Destroy (videoIcon);
			videoIcon = null;
			GetComponent<BoxCollider> ().enabled = true;
			GetComponent<tk2dButton> ().enabled = true;
			break;

		case ShowResult.Skipped:
			Debug.LogWarning ("------------------------Video was skipped - Do NOT reward the player-------------------------------");
			break;

		case ShowResult.Failed:
			Debug.LogError ("---------------------------------Video failed to show-------------------------------------");
			break;
		}
	}
}
