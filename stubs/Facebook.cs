// Stand-in for the Facebook SDK (sign-in and analytics service, not rebuilt): Init initialises at
// once and calls back; ActivateApp only prints.
namespace Facebook {
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);

	public static class FB {
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
			IsInitialized = true;
			onInitComplete();
		}

		public static void ActivateApp() {
			System.Console.WriteLine("FB.ActivateApp");
		}
	}
}
