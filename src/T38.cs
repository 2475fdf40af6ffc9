using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ads class
/// </summary>
public class T38
{
	public BannerView P11 { get; private set; }
	
	public InterstitialAd P12 { get; private set; }
	
	public bool P13 { get; private set; }
	
	public bool P14 { get; private set; }
	
	public bool P15 { get; private set; }
	
	public bool P16 { get; private set; }
	
	private bool isBannerDisabled;
	
	/// <summary>
	/// A lazy singleton that is not thread safe, which is fine only from Unity's main thread.
	/// </summary>
	private static T38 instance = null;
	public static T38 P17
	{
		get
		{
			if (instance == null)
			{
				instance = new T38();
			}
			
			return instance;
		}
	}
	
	/// <summary>
	/// The return value is the game count at the last interstitial; callers have to store it and
	/// pass it back in.
	/// </summary>
	public int M31(int gamesPlayed, int gameOverAddLastShowAfterXGames)
	{
		// In this mode no ads are loaded or shown, and 0 is returned.
		if (T76.P68)
		{
			return 0;
		}
		
		if (!P15 && !P16)
		{
			M33();
		}
		
		// The interstitial shows only when the gap is more than 8 either way, for example 20
		// against 11; otherwise the banner is shown instead.
		if (gamesPlayed - gameOverAddLastShowAfterXGames > 8 || gamesPlayed - gameOverAddLastShowAfterXGames < -8)
		{
			if (P15)
			{
				gameOverAddLastShowAfterXGames = M32(gamesPlayed, gameOverAddLastShowAfterXGames);
				return gameOverAddLastShowAfterXGames;
			}
		}
		
		if (!isBannerDisabled)
		{
			M34();
		}

		
		return gameOverAddLastShowAfterXGames;
	}
	
	public int M32(int gamesPlayed, int gameOverAddLastShowAfterXGames)
	{	
		if (P15)
		{
			P12.Show();
			// An interstitial shows once, so the next M31 loads a new one.
			P15 = false;
			gameOverAddLastShowAfterXGames = gamesPlayed;
		}
		else if (!P16)
		{
			M33();
		}
		
		return gameOverAddLastShowAfterXGames;
	}
	
	public void M33()
	{
		// Ads load only on the two mobile platforms.
		if (!T76.P69)
		{
			return;
		}
		
		// The old ad and its handlers are released first so the callbacks don't stack up.
		M42();
		
		// P16 marks a load in progress and stops repeat requests until a load callback clears it.
		P16 = true;
		if (Application.platform == RuntimePlatform.Android)
		{
			P12 = new InterstitialAd(T76.F311);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			P12 = new InterstitialAd(T76.F312);
		}

		AdRequest request = new AdRequest.Builder().Build();
		P12.LoadAd(request);
		// Handlers are attached after LoadAd, so a load that completes synchronously would be
		// missed.
		P12.AdLoaded += OnInterstitialLoaded;
		P12.AdFailedToLoad += OnInterstitialFailedToLoad;
		
	}
	
	public void M34()
	{
		if (P13)
		{
			P11.Show();
		}
		else if (!P14)
		{
			M35();
		}
	}
	
	public void M35()
	{
		if (!T76.P69)
		{
			return;
		}
		
		M41();
		
		// P14 is the same in-flight guard, applied to the banner.
		P14 = true;
		if (Application.platform == RuntimePlatform.Android)
		{
			P11 = new BannerView(T76.F309, AdSize.Banner, AdPosition.Bottom);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			P11 = new BannerView(T76.F310, AdSize.Banner, AdPosition.Bottom);
		}

		AdRequest request = new AdRequest.Builder().Build();
		P11.LoadAd(request);
		P11.AdLoaded += HandleAdLoaded;
		P11.AdFailedToLoad += HandleAdFailedToLoad;
	}

	void HandleAdLoaded(object sender, EventArgs e)
	{
		P13 = true;
		P14 = false;
	}

	void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
		P14 = false;
	}


	void OnInterstitialLoaded(object sender, EventArgs e)  
	{
		P15 = true;
		P16 = false;
		
	}
	
	void OnInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
		P16 = false;
	}
	
	
	public void M40()
	{
		M41();
		M42();
	}
	
	public void M41()
	{
		if (P11 != null)
		{
			P13 = false;
			P14 = false;
			
			// Handlers are detached before Destroy so the dead instance can't change the flags.
			P11.AdLoaded -= HandleAdLoaded;
			P11.AdFailedToLoad -= HandleAdFailedToLoad;
			
			P11.Destroy();
			P11 = null;
		}
	}
	
	public void M42()
	{
		if (P12 != null)
		{
			P15 = false;
			P16 = false;
			
			P12.AdLoaded -= OnInterstitialLoaded;
			P12.AdFailedToLoad -= OnInterstitialFailedToLoad;
			
			P12.Destroy();
			P12 = null;
		}
	}

	public void M43()
	{
		if (P11 != null)
		{
			P11.Hide();
		}
	}
}
