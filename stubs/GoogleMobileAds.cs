// Stand-in for types of the mobile ads SDK that src/GoogleMobileAds names and no file holds: plain
// empty declarations, since nothing calls a member. There is no ad service here.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
