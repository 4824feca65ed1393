// Stand-in for the Google Mobile Ads plugin's banner, which can't be had here: no ad is fetched
// or shown. BannerView works through the plugin's IGoogleMobileAdsBannerClient, and the stand-in
// client keeps the banner's state for a run to read.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

	public class BannerView {

		public readonly BannerClient client = new BannerClient ();
		IGoogleMobileAdsBannerClient Client => client;

		public BannerView (string adUnitId, AdSize adSize, AdPosition adPosition) {
			Client.CreateBannerView (adUnitId, adSize, adPosition);
		}

		public void LoadAd (AdRequest request) => Client.LoadAd (request);
		public void Show () => Client.ShowBannerView ();
		public void Hide () => Client.HideBannerView ();
		public void Destroy () => Client.DestroyBannerView ();
	}

	public class AdSize {

		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest {

		public class Builder {

			public AdRequest Build () => new AdRequest ();
		}
	}

	public class BannerClient : IGoogleMobileAdsBannerClient {

		public string adUnitId;
		public AdPosition position;
		public bool loaded, shown, destroyed;

		void IGoogleMobileAdsBannerClient.CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
			shown = true;
		}

		void IGoogleMobileAdsBannerClient.LoadAd (AdRequest request) => loaded = !destroyed;
		void IGoogleMobileAdsBannerClient.ShowBannerView () => shown = !destroyed;
		void IGoogleMobileAdsBannerClient.HideBannerView () => shown = false;

		void IGoogleMobileAdsBannerClient.DestroyBannerView () {
			destroyed = true;
			shown = false;
		}
	}
}
