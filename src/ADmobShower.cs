/*
 * Shows a top smart-banner ad through the Google Mobile Ads API from the first instance only, kept
 * alive across scene loads. It skips the banner while the "No_ads" preference is 1, and
 * DisableAdsForever sets that flag and hides any live banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class admobshower : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		
		
		// The static flag outlives scene reloads, so every later copy destroys itself.
		if (created==true){
			Destroy(gameObject);
			return;
		}

		DontDestroyOnLoad (this);


		

		created=true;


		if (PlayerPrefs.GetInt ("No_ads") == 1) {
			return;
		}

		
		bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.SmartBanner, AdPosition.Top);
		
		
		
		
		AdRequest request = new AdRequest.Builder().Build();
		
		
		
		
		
		bannerView.LoadAd(request);
		
		
		
		
	}

	BannerView bannerView;

	static bool created;

	public void DisableAdsForever()
	{
		PlayerPrefs.SetInt ("No_ads", 1);
		PlayerPrefs.Save ();
		
		if (bannerView != null) {
			bannerView.Hide();
				}
	}
	
}
