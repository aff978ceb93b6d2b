// Stand-in for the AdMob plug-in: no ad service is reached; each banner shown or removed is
// printed as "banner NAME shown" or "banner NAME removed".
using UnityEngine;

namespace admob
{
	public enum AdPosition
	{
		TOP_LEFT,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	}

	public class AdSize
	{
		public AdSize(int width, int height)
		{
		}
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance() => instance;

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string instanceName)
		{
			Debug.Log("banner " + instanceName + " shown");
		}

		public void removeNativeBanner(string instanceName)
		{
			Debug.Log("banner " + instanceName + " removed");
		}
	}
}
