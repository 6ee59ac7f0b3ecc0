/*
 * Stand-in for the Android plugin and the device behind it (not a device): a static call on the
 * plugin class answers from the charging state and volumes that the host set in StandIn.Host.
 */
using System;
using StandIn;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object answer = methodName switch
            {
                "isCharge" => Host.charging,
                "getMaxVolume" => Host.maxVolume,
                "getVolume" => Host.volume,
                _ => throw new MissingMethodException(className, methodName)
            };
            return (T)answer;
        }
    }
}
