// Stand-ins for the ad and in-app purchase plugins, which can't be had here. Like the plugins,
// each lives on its own object that survives scene loads and is reached by SendMessage.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("tests")]

/// <summary>Chartboost ads: reports that an ad was shown.</summary>
public class ChartboostAds : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void ShowChartboostAd()
	{
		print("ad shown: Chartboost");
	}
}

/// <summary>AppLovin ads: reports that an ad was shown.</summary>
public class AppLovinAds : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void ShowAd()
	{
		print("ad shown: AppLovin");
	}
}

/// <summary>The billing service: answers unpaid. Only a test's own call sets paid; then a purchase
/// or a restore is recorded where the game reads it.</summary>
public class InAppStore : MonoBehaviour
{
	internal static bool paid;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void TryToConsumeProduct(string product)
	{
		print("purchase " + product + ": " + (paid ? "paid" : "not paid"));
		Record();
	}

	void TryToRestorePurchases()
	{
		print("restore purchases: " + (paid ? "paid" : "nothing to restore"));
		Record();
	}

	void Record()
	{
		if (!paid)
			return;
		PlayerPrefs.SetInt("hasBoughtStages", 1);
		foreach (GameObject o in Engine.Objects)
			foreach (stages s in o.GetComponents<stages>())
				s.hasBought = true;
	}
}
