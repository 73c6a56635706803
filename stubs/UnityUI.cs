// A plain stand-in for Unity's UI and Unity Ads, which don't run here: no ad network; an ad is ready
// once initialised.
namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool ready;
		public static void Initialize(string gameId, bool testMode) => ready = true;
		public static bool IsReady() => ready;
		public static void Show() => Debug.Log("Advertisement shown");
	}
}
