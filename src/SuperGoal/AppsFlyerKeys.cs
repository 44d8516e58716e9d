/*
 * Loads the appsFlyerData JSON resource on the first lookup and keeps it as a table of per-channel
 * entries. getData returns a channel's whole entry, and getAppsFlyerKey returns only its
 * appsFlyerKey value.
 */
using System.Collections;
using UnityEngine;
using Boilerplate.Scripts.General;
using XLua;


namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class AppsFlyerKeys : Singleton<AppsFlyerKeys>
    {
        /// <summary>
        /// This holds the decoded JSON root, keyed by channel ID. It stays null until Init runs,
        /// and each getter runs Init the first time it is needed.
        /// </summary>
        Hashtable hashTable;

       public virtual void Init()
       {
         
            TextAsset bindata = DRAROVOResourceManager.loadResource<TextAsset>("Bundle/configs/appsFlyerData");
            object objdata = JSON.JsonDecode(bindata.text);
            // The cast requires the JSON root to be an object. A root that is an array or a scalar
            // makes this cast throw.
            hashTable = (Hashtable)objdata;
       }

        public Hashtable getData(string channel)
        {
            if (hashTable == null) {
                Init();
            }
            if (hashTable.ContainsKey(channel))
            {
                return (Hashtable)hashTable[channel];
            }
            return null;
        }

        public string getAppsFlyerKey(string channel)
        {
            if (hashTable == null)
            {
                Init();
            }
            if (hashTable.ContainsKey(channel))
            {
                Hashtable configdata = (Hashtable)hashTable[channel];
                // If the entry has no appsFlyerKey, or the value is not a string, this returns
                // null. An unknown channel instead gets an empty string.
                string appsFlyerKey = configdata["appsFlyerKey"] as string;
                return appsFlyerKey;
            }
            return string.Empty;
        }

         public virtual void reset()
        {
           
        }
    }
}
