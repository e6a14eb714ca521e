using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button targets for ad calls. Each method forwards to the matching static AdsManager method and
/// adds no checks or state of its own.
/// </summary>
public class Demo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void ShowBanner()
	{
		AdsManager.ShowBanner ();
	}
	
	public void HideBanner()
	{
		AdsManager.HideBanner ();
	}
	
	// Show Admob Interstitial Banner
	
	public void ShowAdmobInterstitial()
	{
		AdsManager.ShowAdmobInterstitial ();
	}
	
	// Show Unity Ads
	
	public void ShowUnity()
	{
		AdsManager.ShowUnity ();
	}
	
	// Show Heyzap Video
	
	public void ShowHeyzapVideo()
	{
		AdsManager.ShowHeyzapVideo ();
	}
	
	// Show Heyzap Interstitial
	
	public void ShowHeyzapInterstitial()
	{
		AdsManager.ShowHeyzapInterstitial ();
	}
	
	// Show Unity heyzap Ads SDK's by mediation
	
	public void ShowUnityHeyzap()
	{
		// Forwards to the lower-case AdsManager method name as it is written.
		AdsManager.showUnityHeyzappVideo ();
	}
	
	// Show Admob heyzap Ads SDK's by mediation
	
	public void ShowAdmobHeyzap()
	{
		AdsManager.ShowAdmobHeyzapInterstitial ();
	}

}
