// Stand-in for the ad services (AdsManager over its ad networks, and the StartApp plugin's
// StartApp.StartAppWrapper): no ad is fetched or shown; each prints "ad: " and what it would show.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowStartApp()
	{
		Show("StartApp interstitial");
	}

	public void ShowInterstitial()
	{
		Show("interstitial");
	}

	public void ShowHeyzappadd()
	{
		Show("Heyzap interstitial");
	}

	public void ShowUnityAddAndHeyzapp()
	{
		Show("Unity video, else Heyzap interstitial");
	}

	public void ShowUnityAddAndAdmob()
	{
		Show("Unity video, else AdMob interstitial");
	}

	static void Show(string what)
	{
		Debug.Log("ad: " + what);
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		// Loads one ad.
		public static void loadAd()
		{
			loaded = true;
		}

		// Shows the loaded ad and takes the back press; false when none is loaded.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			Debug.Log("ad: StartApp interstitial on back press from " + gameObjectName);
			return true;
		}
	}
}
