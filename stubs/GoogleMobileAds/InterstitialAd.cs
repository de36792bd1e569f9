// Stand-in for the ad library: the one type a script names as a field type. No ad is shown.
namespace GoogleMobileAds.Api
{
	public class InterstitialAd { }
}
