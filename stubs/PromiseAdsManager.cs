// Stand-in for the ads service: it logs the ads it would show; nothing is shown or earned.
using UnityEngine;

public enum GameState
{
	LEVEL_COMPLETE
}

public class PromiseAdsManager : MonoBehaviour
{
	/// <summary>Set while the more-games page is open; the host clears it to close the page.</summary>
	public bool IsMoreGamesShowing;
	bool adsRemoved;

	/// <summary>The one in the scene, null when there is none.</summary>
	public static PromiseAdsManager Instance { get { return FindObjectOfType<PromiseAdsManager>(); } }

	public void ShowAd(GameState state)
	{
		if (!adsRemoved) Debug.Log("ShowAd " + state);
	}

	public void RemoveAds()
	{
		adsRemoved = true;
	}

	public void ShowMoreGamesNew()
	{
		Debug.Log("ShowMoreGamesNew");
		IsMoreGamesShowing = true;
	}
}
