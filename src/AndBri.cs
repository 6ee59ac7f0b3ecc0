/*
 * Exposes three static methods of an Android Java plugin class, returning the charging flag,
 * maximum volume and current volume. Start stores the shared instance and creates the class
 * handle, so it must run before any call.
 */
using UnityEngine;
using UnityEngine.UI;

public class AndBri : MonoBehaviour {
    int cadr;
    static string fullClassName = "ru.mivonor.thatlevelagain2.android.tla2lib";
    static string mainActivityClassName = "com.unity3d.player.UnityPlayerNativeActivity";

    public static AndBri instance;

    AndroidJavaClass pluginClass;
    AndroidJavaClass Context;

    // Use this for initialization
    void Start() {
        instance = this;
        pluginClass = new AndroidJavaClass(fullClassName);
    }

    public bool isCharge()
    {
        return pluginClass.CallStatic<bool>("isCharge");
    }
    public int getMaxVolume()
    {
        return pluginClass.CallStatic<int>("getMaxVolume");
    }
    public int getVolume()
    {
        return pluginClass.CallStatic<int>("getVolume");
    }
}
