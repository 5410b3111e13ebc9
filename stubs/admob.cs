// Stand-in for the AdMob plug-in for Unity. There is no ad network: an interstitial is ready as
// soon as it is loaded, and a shown ad is a line on the console. initAdmob starts afresh, with no
// ad loaded and no banner up.
using System;

namespace admob {
	public enum AdSize {
		SmartBanner
	}

	public enum AdPosition {
		TOP_CENTER
	}

	public class Admob {
		static Admob instance = new Admob ();
		bool ready;
		bool banner;

		public static Admob Instance () {
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId) {
			ready = false;
			banner = false;
		}

		public void loadInterstitial () {
			ready = true;
		}

		public bool isInterstitialReady () {
			return ready;
		}

		public void showInterstitial () {
			if (ready) {
				ready = false;
				Console.WriteLine ("admob: interstitial shown");
			}
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) {
			if (!banner) {
				banner = true;
				Console.WriteLine ("admob: banner " + name + " shown at " + position);
			}
		}
	}
}
