// A plain stand-in for the game's ad service: it shows no ad, it only says where one would show.
using UnityEngine;

public static class AdsManager {
	public static void ShowBanner() { Engine.asked.Add("ad: a banner would show here"); }
}

public static class AdController {
	public static void loadAdToCache() { Engine.asked.Add("ad: an ad would be cached here"); }
	public static void loadAd() { Engine.asked.Add("ad: an ad would show here"); }
}
