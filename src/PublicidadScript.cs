/*
 * Creates a top AdMob banner, loads it hidden, and lets other code show, hide or destroy it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class PublicidadScript : MonoBehaviour {

	public BannerView bannerView;
	private string admobId = "ca-app-pub-0000000000000000/0000000000";
	private string admobIdiOS = "ca-app-pub-0000000000000000/1111111111";

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showBanner()
	{
		bannerView = new BannerView (admobId, AdSize.Banner, AdPosition.Top);
		
		AdRequest request = new AdRequest.Builder().Build();
		
		bannerView.LoadAd (request);
		// Hidden as soon as the load is requested, until MostrarBanner shows it. The other three
		// methods use bannerView, so showBanner must run first.
		bannerView.Hide ();

	}

	public void MostrarBanner()
	{

		bannerView.Show ();
	}

	public void OcultarBanner()
	{

		bannerView.Hide ();
	}
	public void removeBanner()
	{
		bannerView.Destroy();
	}
}
