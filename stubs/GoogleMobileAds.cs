// Stand-in for the Google Mobile Ads SDK (not its code): the two types that src/GoogleMobileAds names; no member of them is called.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}
