using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ads class
/// </summary>
public class AdsManager
{
	public BannerView CurrentBanner { get; private set; }
	
	public InterstitialAd CurrentInterstitial { get; private set; }
	
	public bool IsBannerLoaded { get; private set; }
	
	public bool IsBannerLoading { get; private set; }
	
	public bool IsInterstitialLoaded { get; private set; }
	
	public bool IsInterstitialLoading { get; private set; }
	
	private bool isBannerDisabled;
	
	/// <summary>
	/// A lazy singleton that is not thread safe, which is fine only from Unity's main thread.
	/// </summary>
	private static AdsManager instance = null;
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsManager();
			}
			
			return instance;
		}
	}
	
	/// <summary>
	/// The return value is the game count at the last interstitial; callers have to store it and
	/// pass it back in.
	/// </summary>
	public int ShowGameOverAd(int gamesPlayed, int lastInterstitialGame)
	{
		// In this mode no ads are loaded or shown, and 0 is returned.
		if (Config.IsMouseSupported)
		{
			return 0;
		}
		
		if (!IsInterstitialLoaded && !IsInterstitialLoading)
		{
			LoadInterstitial();
		}
		
		// The interstitial shows only when the gap is more than 8 either way, for example 20
		// against 11; otherwise the banner is shown instead.
		if (gamesPlayed - lastInterstitialGame > 8 || gamesPlayed - lastInterstitialGame < -8)
		{
			if (IsInterstitialLoaded)
			{
				return ShowInterstitial(gamesPlayed, lastInterstitialGame);
			}
		}
		
		if (!isBannerDisabled)
		{
			ShowBanner();
		}

		
		return lastInterstitialGame;
	}
	
	public int ShowInterstitial(int gamesPlayed, int lastInterstitialGame)
	{	
		if (IsInterstitialLoaded)
		{
			CurrentInterstitial.Show();
			// An interstitial shows once, so the next ShowGameOverAd loads a new one.
			IsInterstitialLoaded = false;
			lastInterstitialGame = gamesPlayed;
		}
		else if (!IsInterstitialLoading)
		{
			LoadInterstitial();
		}
		
		return lastInterstitialGame;
	}
	
	public void LoadInterstitial()
	{
		// Ads load only on the two mobile platforms.
		if (!Config.IsTouchSupported)
		{
			return;
		}
		
		// The old ad and its handlers are released first so the callbacks don't stack up.
		DestroyInterstitial();
		
		// IsInterstitialLoading marks a load in progress and stops repeat requests until a load callback clears it.
		IsInterstitialLoading = true;
		if (Application.platform == RuntimePlatform.Android)
		{
			CurrentInterstitial = new InterstitialAd(Config.AndroidInterstitialId);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			CurrentInterstitial = new InterstitialAd(Config.IPhoneInterstitialId);
		}

		AdRequest request = new AdRequest.Builder().Build();
		CurrentInterstitial.LoadAd(request);
		// Handlers are attached after LoadAd, so a load that completes synchronously would be
		// missed.
		CurrentInterstitial.AdLoaded += OnInterstitialLoaded;
		CurrentInterstitial.AdFailedToLoad += OnInterstitialFailedToLoad;
		
	}
	
	public void ShowBanner()
	{
		if (IsBannerLoaded)
		{
			CurrentBanner.Show();
		}
		else if (!IsBannerLoading)
		{
			LoadBanner();
		}
	}
	
	public void LoadBanner()
	{
		if (!Config.IsTouchSupported)
		{
			return;
		}
		
		DestroyBanner();
		
		// IsBannerLoading is the same in-flight guard, applied to the banner.
		IsBannerLoading = true;
		if (Application.platform == RuntimePlatform.Android)
		{
			CurrentBanner = new BannerView(Config.AndroidBannerId, AdSize.Banner, AdPosition.Bottom);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			CurrentBanner = new BannerView(Config.IPhoneBannerId, AdSize.Banner, AdPosition.Bottom);
		}

		AdRequest request = new AdRequest.Builder().Build();
		CurrentBanner.LoadAd(request);
		CurrentBanner.AdLoaded += HandleAdLoaded;
		CurrentBanner.AdFailedToLoad += HandleAdFailedToLoad;
	}

	void HandleAdLoaded(object sender, EventArgs e)
	{
		IsBannerLoaded = true;
		IsBannerLoading = false;
	}

	void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
		IsBannerLoading = false;
	}


	void OnInterstitialLoaded(object sender, EventArgs e)  
	{
		IsInterstitialLoaded = true;
		IsInterstitialLoading = false;
		
	}
	
	void OnInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
		IsInterstitialLoading = false;
	}
	
	
	public void DestroyAds()
	{
		DestroyBanner();
		DestroyInterstitial();
	}
	
	public void DestroyBanner()
	{
		if (CurrentBanner != null)
		{
			IsBannerLoaded = false;
			IsBannerLoading = false;
			
			// Handlers are detached before Destroy so the dead instance can't change the flags.
			CurrentBanner.AdLoaded -= HandleAdLoaded;
			CurrentBanner.AdFailedToLoad -= HandleAdFailedToLoad;
			
			CurrentBanner.Destroy();
			CurrentBanner = null;
		}
	}
	
	public void DestroyInterstitial()
	{
		if (CurrentInterstitial != null)
		{
			IsInterstitialLoaded = false;
			IsInterstitialLoading = false;
			
			CurrentInterstitial.AdLoaded -= OnInterstitialLoaded;
			CurrentInterstitial.AdFailedToLoad -= OnInterstitialFailedToLoad;
			
			CurrentInterstitial.Destroy();
			CurrentInterstitial = null;
		}
	}

	public void HideBanner()
	{
		if (CurrentBanner != null)
		{
			CurrentBanner.Hide();
		}
	}
}
