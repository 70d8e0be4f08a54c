// Stand-in for the ad service: it prints the banner's position or the full-screen ad it was asked for,
// and shows nothing else.
using UnityEngine;

public static class TeldetixAli
{
	public enum TeldetixAdPostion { POSITION_TOP, POSITION_BOTTOM, POSITION_RIGHT }

	public static void ShowAddBanner (TeldetixAdPostion position) { Engine.Report ("ad: banner at " + position); }
	public static void ShowUnityAd () { Engine.Report ("ad: full-screen ad"); }
}
