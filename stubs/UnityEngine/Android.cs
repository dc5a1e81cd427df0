// Stand-in for the Unity engine's Android bridge. "com.unity3d.player.UnityPlayer" gives a
// placeholder "currentActivity"; "com.brirevio.superad.SuperADManager".getInstance is a plain
// stand-in for the ad SDK: every call is logged with its arguments, setListener remembers the
// listener object's name, loadVideo answers at the next frame with "VideoAdsLoadSuccess" and video
// (the rewarded video played to its end) with "VideoAdsCallBack", both sent to that object.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public virtual void Call(string methodName, params object[] args)
        {
            Debug.Log(className + "." + methodName + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject j ? j.className : a)) + ")");
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className == "com.brirevio.superad.SuperADManager" && methodName == "getInstance") return (T)(object)AdManager.instance;
            Debug.Log(className + "." + methodName + " (static)");
            return default;
        }
    }

    sealed class AdManager : AndroidJavaObject
    {
        internal static readonly AdManager instance = new AdManager();
        string listener;

        AdManager() : base("com.brirevio.superad.SuperADManager") { }

        public override void Call(string methodName, params object[] args)
        {
            base.Call(methodName, args);
            if (methodName == "setListener") listener = (string)args[1];
            else if (methodName == "loadVideo") Engine.Later(() => Answer("VideoAdsLoadSuccess"));
            else if (methodName == "video") Engine.Later(() => Answer("VideoAdsCallBack"));
        }

        void Answer(string message)
        {
            Debug.Log("SuperADManager answers " + message + " to " + listener);
            GameObject.Find(listener)?.SendMessage(message);
        }
    }
}
