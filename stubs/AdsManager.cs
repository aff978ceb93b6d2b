// Stand-in for the Unity Ads interstitial manager: no ad service is reached; each interstitial is
// printed as "interstitial shown".
namespace UnityEngine.Advertisements
{
	public class AdsManager
	{
		public static readonly AdsManager Instance = new AdsManager();

		public void ShowInterstitial()
		{
			Debug.Log("interstitial shown");
		}
	}
}
