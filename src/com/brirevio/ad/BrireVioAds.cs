/*
 * Forwards ad and login requests from Unity to a Java-side SuperADManager singleton on Android,
 * and does nothing on other platforms. Callers reach the single component through getInstance,
 * which lazily creates a persistent GameObject to host it. Each public method and each pause or
 * resume event follows the same path: fetch the current Android activity from UnityPlayer, fetch
 * the Java manager through its static getInstance, then call one named Java method with the
 * activity. No state is held besides the shared instance; the code itself imposes no call order.
 */
using UnityEngine;
namespace com.brirevio.ad{
	public class BrireVioAds : MonoBehaviour
	{

		/// <summary>
		/// Set only by getInstance; OnApplicationPause routes through this field rather than the
		/// receiving component.
		/// </summary>
		private static BrireVioAds instance;
		/// <summary>
		/// Repeated calls return the same component; only the first call builds the host object, so
		/// later calls cost one null check.
		/// </summary>
		public static BrireVioAds getInstance ()
		{
			if (instance == null) {
				//先在Hierarchy 建立一個GameObject
				GameObject obj = new GameObject ("SuperADManager");
				// Keeps the host, and so the pause and resume forwarding, alive across scene
				// loads.
				DontDestroyOnLoad (obj);
				//將新建的Api綁定上去 讓他讀執行過程(注意! 若Scene 沒有使用這個Api 物件是不會做任何事的)
				instance = obj.AddComponent<BrireVioAds> ();
			}
			return instance;
		}

		/// <summary>
		/// Unity calls this on the hosting component when the app is paused (true) or resumed
		/// (false), so the Java side hears about lifecycle changes without any caller code.
		/// </summary>
		private void OnApplicationPause(bool pauseStatus) {
			if (pauseStatus) {
				instance.onPause();
			} else {
				instance.onResume();
			}
		}

		private void onPause(){
			// The platform guard comes first because the JNI classes below only work on an Android
			// player.
			if (Application.platform != RuntimePlatform.Android) return;
			Debug.Log ("onpause");
			using AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			using AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity");

			using AndroidJavaClass superAD = new AndroidJavaClass ("com.brirevio.superad.SuperADManager");
			using AndroidJavaObject install = superAD.CallStatic <AndroidJavaObject > ("getInstance");
			// The current activity is passed along so the Java manager can act on the foreground
			// activity at the moment of the pause.
			install.Call ("onPause",activity);
		}

		private void onResume(){
			if (Application.platform != RuntimePlatform.Android) return;
			Debug.Log ("onresume");
			using AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			using AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity");

			using AndroidJavaClass superAD = new AndroidJavaClass ("com.brirevio.superad.SuperADManager");
			using AndroidJavaObject install = superAD.CallStatic <AndroidJavaObject > ("getInstance");
			install.Call ("onResume",activity);
		}
      
		
		/// <summary>
		/// Each using block disposes its JNI reference when the call returns, so no Java handles
		/// outlive the call.
		/// </summary>
		public void init()
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						// The AndroidJavaClass for SuperADManager is created inline and not
						// wrapped in using, unlike the returned manager object.
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("Init");
							install.Call ("init",activity);
						}
					}
				}
			}
		}



		/// <summary>
		/// The string is handed unchanged to the Java setListener together with the activity; a
		/// game object name is the usual target for Unity's UnitySendMessage callbacks.
		/// </summary>
		public void setListener(string gameObject)
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("setListener");
							install.Call ("setListener",activity,gameObject);
						}
					}
				}
			}
		}
		public void login()
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("login");
							install.Call ("login",activity);
						}
					}
				}
			}
		}
        
		public void exit()
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("exit");
							install.Call ("exit",activity);
						}
					}
				}
			}

		}

		/// <summary>
		/// The placement ID is passed through unchanged as a Java int to loadVideo, with no range
		/// check here.
		/// </summary>
		public void loadVideoAds(int placementID)
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("load video");
							install.Call ("loadVideo",activity,placementID);
						}
					}
				}
			}
		}


		/// <summary>
		/// Calls the Java method named video, which is separate from loadVideo above.
		/// </summary>
		public void videoAds()
		{

			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install=new AndroidJavaClass("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("video  start");
							install.Call ("video", activity);
						}
					}
				}
			}
		}

		public void loadInterstitialAds()
		{
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install = new AndroidJavaClass ("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("load Ins");
							install.Call ("loadIns",activity);
						}
					}
				}
			}
		}
		/// <summary>
		/// Calls the Java method named Ins, separate from loadIns; this class does not check
		/// whether loadIns ran first.
		/// </summary>
		public void interstitialAds()
		{

			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass obj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
					using(AndroidJavaObject activity = obj.GetStatic <AndroidJavaObject>("currentActivity")){
						using(AndroidJavaObject install=new AndroidJavaClass("com.brirevio.superad.SuperADManager").CallStatic <AndroidJavaObject > ("getInstance")){
							Debug.Log ("Ins  start");
							install.Call ("Ins", activity);
						}
					}
				}
			}

		}
  
	}
}
