/*
 * Keeps promotion red-point markers in a JSON file under the persistent data path, with a pending
 * table in memory. Initialize must run first, because the other methods use the JsonConfig it
 * creates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class DRAROVOPromotionRedPointManager : MgrSingleton<DRAROVOPromotionRedPointManager>
	{
		private JsonConfig jsonConfig;
		private string filePath;
        private Hashtable tempData = new Hashtable();
        private string promotionKey;
		private string promotionValue;
		/// <summary>
		/// Before Initialize this returns a fresh empty table. After that it returns the pending
		/// table while the file's table is empty, and the file's table otherwise.
		/// </summary>
		public Hashtable RedPointData
		{
			get 
			{ 
				if (jsonConfig != null)
				{
					if (jsonConfig.hashTable.Count == 0)
					{
						return tempData;
					}
					return jsonConfig.hashTable;
				}
				return new Hashtable();
				
			}
		}

		public void Initialize ()
		{
			promotionKey = "PromotionRedPointData";
			filePath = Application.persistentDataPath+ "/PromotionRedPointData.json";
			jsonConfig = new JsonConfig(filePath);
		}

        public void HandlePromotionRedPointCache()
        {
	        List<PromotionInfo> promotionInfo = PromotionManager.instance.NoticePromotionInfo;
            if (promotionInfo.Count > 0)
            {
                for (int i = 0; i < promotionInfo.Count; i++)
                {
                    if (promotionInfo[i].PromotionType == PromotionType.Promotion_Type_Notice)
                    {
                        // Every notice-type promotion is marked with 1, keyed by MessageID.
                        tempData[promotionInfo[i].MessageID] = 1;
                    }
                }
            }
	    }

		public void ReadPromotionRedPointCache()
		{
			jsonConfig.readFile();
			HandlePromotionRedPointCache();
		}

		public void UpdatePromotionRedPointData(string key, int value)
		{
			tempData[key] = value;
			jsonConfig.hashTable[key] = value;
		}

		/// <summary>
		/// For shared keys the file's values win, then the pending table replaces the file table,
		/// so keys found only in the file are dropped.
		/// </summary>
		public void SaveData()
		{
			foreach(var key in jsonConfig.hashTable.Keys)
			{
				if (tempData.ContainsKey(key))
				{
					tempData[key] = jsonConfig.hashTable[key];
				}
			}
			
			jsonConfig.hashTable.Clear();
			jsonConfig.hashTable = tempData;
			jsonConfig.saveFile();
			tempData = new Hashtable();
		}
	}

}
