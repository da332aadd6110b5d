// Stand-in for Google Mobile Ads (GoogleMobileAds.Api, GoogleMobileAds.Common): no network and no
// ads; an interstitial loads at once and showing it prints one line.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum TagForChildDirectedTreatment { Unspecified, True, False }

	public class InitializationStatus
	{
	}

	public class RequestConfiguration
	{
		public TagForChildDirectedTreatment tagForChildDirectedTreatment;
		public List<string> testDeviceIds = new List<string>();

		public class Builder
		{
			RequestConfiguration made = new RequestConfiguration();

			public Builder SetTagForChildDirectedTreatment(TagForChildDirectedTreatment tag)
			{
				made.tagForChildDirectedTreatment = tag;
				return this;
			}

			public Builder SetTestDeviceIds(List<string> ids)
			{
				made.testDeviceIds = ids;
				return this;
			}

			public RequestConfiguration build()
			{
				return made;
			}
		}
	}

	public static class MobileAds
	{
		public static RequestConfiguration requestConfiguration;

		public static void SetRequestConfiguration(RequestConfiguration configuration)
		{
			requestConfiguration = configuration;
		}

		public static void Initialize(Action<InitializationStatus> initCompleteAction)
		{
			initCompleteAction(new InitializationStatus());
		}
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		public List<string> testDevices = new List<string>();
		public List<string> keywords = new List<string>();
		public bool childDirected;
		public Dictionary<string, string> extras = new Dictionary<string, string>();

		public class Builder
		{
			AdRequest made = new AdRequest();

			public Builder AddTestDevice(string id)
			{
				made.testDevices.Add(id);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				made.keywords.Add(keyword);
				return this;
			}

			public Builder TagForChildDirectedTreatment(bool childDirected)
			{
				made.childDirected = childDirected;
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				made.extras[key] = value;
				return this;
			}

			public AdRequest Build()
			{
				return made;
			}
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("interstitial ad shown (" + adUnitId + ")");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			loaded = false;
		}
	}

	public class BannerView
	{
	}

	public class RewardedAd
	{
	}

	public class RewardedInterstitialAd
	{
	}
}

namespace GoogleMobileAds.Common
{
	public static class MobileAdsEventExecutor
	{
		public static void ExecuteInUpdate(Action action)
		{
			action();
		}
	}
}
