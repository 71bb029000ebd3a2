/*
 * Stand-in for the Google Mobile Ads plugin's banner, an ad service that can't be had here: a shown
 * banner prints its unit id, size and position.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		readonly int width;
		readonly int height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString() => width + "x" + height;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
		}

		public void Show() => Console.WriteLine("banner " + adUnitId + ", " + adSize + ", " + position);
	}
}
