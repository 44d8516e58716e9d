/*
 * Detects when the player's roulette wheel level has risen above the level last saved for them. On
 * a rise, it restores the prizes saved before the rise so the old wheel can be shown, then plays
 * the level-up animation. The saved level and a prizes-stored flag live in PlayerPrefs under keys
 * built from the user ID, while the prize list is written as JSON to a file under the persistent
 * data path. InitializeFields must run first, because every other method uses the keys and path it
 * builds. CheckRouletteLevelUp or GetCurrentRouletteLevel flags a level-up, and
 * PlayRouletteLevelUpAnim consumes it, saving the new level and prizes as the baseline for the
 * next comparison.
 */
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
  [Hotfix(HotfixFlag.Stateless)]
  public class DRAROVORouletteManager : MgrSingleton<DRAROVORouletteManager>
  {
    private List<WheelItem> wheelPrizeItems = new List<WheelItem>();
    /// <summary>
    /// Never returns less than 1, so a level that was never set reads as 1.
    /// </summary>
    public int CurrentRouletteLevel
    {
      get { return currentRouletteLevel > 0 ? currentRouletteLevel : 1; }
    }

    /// <summary>
    /// Filled only by ReadStoredWheelPrizes, with the prizes that were saved before a level-up.
    /// </summary>
    public List<RouletteItem> CurrentRouletteItems
    {
      get { return currentRouletteItems; }
    }

    /// <summary>
    /// Set once ReadStoredWheelPrizes finds at least one saved prize, and stays set until
    /// ResetUseStoredStatus clears it.
    /// </summary>
    public bool UseStoredWheelPrizes
    {
      get { return useStoredWheelPrizes; }
    }

    public bool IsRouletteLevelUp
    {
      get { return isRouletteLevelUp; }
    }

    /// <summary>
    /// Level reported through GetCurrentRouletteLevel.
    /// </summary>
    private int currentRouletteLevel;
    /// <summary>
    /// Last level read from PlayerPrefs; PlayRouletteLevelUpAnim uses it as the starting level of
    /// the animation, so a check must have run before it.
    /// </summary>
    private int curRouletteLvl;
    private string curRouletteKey;
    private string wheelPrizeStoredKey;

    private string storePath;
    private string storeDirectory;
    private const string fileName = "WheelPrizes.json";
    /// <summary>
    /// Each stream is held only for the duration of one CreateFile or LoadFile call.
    /// </summary>
    private StreamWriter streamWriter;
    private StreamReader streamReader;

    private List<RouletteItem> currentRouletteItems = new List<RouletteItem>();

    private WheelPrizes wheelPrizes;
    private bool isRouletteLevelUp;
    private bool useStoredWheelPrizes;
    /// <summary>
    /// Level given by UpdateRouletteLevel, which CheckRouletteLevelUp compares against the saved
    /// one.
    /// </summary>
    private int newRouletteLevel;
    public void InitializeFields()
    {
      // The keys include the user ID, so each account on the device keeps its own saved level and
      // flag.
      curRouletteKey = string.Format("{0}_CurrentRouletteLevel", DRAROVOUserManager.instance.UserID);
      wheelPrizeStoredKey = string.Format("{0}_WheelPrizeStored", DRAROVOUserManager.instance.UserID);

      storeDirectory = string.Format("{0}/{1}", Application.persistentDataPath, "WheelPrizes");
      storePath = string.Format("{0}/{1}", storeDirectory, fileName);

      useStoredWheelPrizes = false;
      // Starts with an empty list so that StoreWheelPrizes and LoadFromJSON can clear it without a
      // null check.
      wheelPrizes = new WheelPrizes();
      wheelPrizes.WheelItemList = new List<WheelItem>();
    }

    public void CheckRouletteLevelUp()
    {
      // PlayerPrefs.GetInt returns 0 for a missing key, so with nothing saved the level falls back
      // to currentRouletteLevel. Example: saved 2 with newRouletteLevel 3 takes the level-up
      // branch, while saved 3 with new 3 only logs.
      curRouletteLvl = PlayerPrefs.GetInt(curRouletteKey);
      if (curRouletteLvl <= 0)
      {
        curRouletteLvl = currentRouletteLevel;
      }

      CustomDebug.DebugLogFormat("[DRAROVORouletteManager CheckRouletteLevelUp] curRouletteLvl = {0} newRouletteLevel = {1}",
        curRouletteLvl, newRouletteLevel);
      if (curRouletteLvl != 0 && curRouletteLvl < newRouletteLevel)
      {
        CustomDebug.DebugLogFormat("xxxxx[roulette level: {0}] - [new roulette level: {1}]", curRouletteLvl,
          newRouletteLevel);
        ReadStoredWheelPrizes();
        isRouletteLevelUp = true;
        RouletteManager.instance.RequestGetUserRoulette();
      }
      else
      {
        CustomDebug.DebugLogFormat("******[roulette level: {0}] - [new roulette level: {1}] - [current roulette level: {2}]",
          curRouletteLvl, newRouletteLevel, currentRouletteLevel);
      }
    }

    public void GetCurrentRouletteLevel(int curWheelLvl)
    {
      currentRouletteLevel = curWheelLvl;
      // A saved 0 means no level has been saved yet for this user, so the current level is
      // recorded as the baseline instead of counting as a level-up. Example: saved 1 with current
      // 2 reads the old prizes and flags a level-up.
      curRouletteLvl = PlayerPrefs.GetInt(curRouletteKey);
      if (curRouletteLvl != 0)
      {
        if (curRouletteLvl < currentRouletteLevel)
        {
          ReadStoredWheelPrizes();
          isRouletteLevelUp = true;
          RouletteManager.instance.RequestGetUserRoulette();
        }
      }
      else
      {
        PlayerPrefs.SetInt(curRouletteKey, currentRouletteLevel);
      }
    }

    public void UpdateRouletteLevel(int rouletteLevel)
    {
      CustomDebug.DebugLogFormat("[DRAROVORouletteManager UpdateRouletteLevel] newRouletteLevel = {0}, rouletteLevel = {1}",
        newRouletteLevel, rouletteLevel);
      newRouletteLevel = rouletteLevel;
    }

    public void PlayRouletteLevelUpAnim()
    {
      // The animation runs from curRouletteLvl, which the preceding check left at the old saved
      // level, up to the new level.
      var page = PageManager.instance.CreatePageByPrefab<LuckWheelPage>("LuckWheelPage", false, true);
      PageManager.instance.pushPage("LuckWheelPage");
      page.ShowNewWheel(CurrentRouletteLevel);
      page.ShowWheelLevelUpAnim(curRouletteLvl, CurrentRouletteLevel);

      // Saving the new level makes the next check see no rise, so the animation plays once per
      // level-up; the current prizes are then saved as the baseline for the next rise.
      PlayerPrefs.SetInt(curRouletteKey, currentRouletteLevel);
      isRouletteLevelUp = false;

      StoreWheelPrizes();
    }

    public int GetStoredRouletteLevel()
    {
      curRouletteLvl = PlayerPrefs.GetInt(curRouletteKey);
      return curRouletteLvl;
    }

    public bool CheckWheelPrizeStoredStatus()
    {
      return PlayerPrefs.GetInt(wheelPrizeStoredKey) > 0;
    }

    public void StoreWheelPrizes()
    {
      // Copies the prizes currently held by DRAROVOIncentivesManager into the serialisable list.
      wheelPrizes.WheelItemList.Clear();
      foreach (var item in DRAROVOIncentivesManager.instance.CurrentRouletteItems)
      {
        wheelPrizes.WheelItemList.Add(new WheelItem()
        {
          RouletteID = item.RouletteID,
          PropType = item.PropType,
          PropName = item.PropName,
          PropAmount = item.PropAmount,
          ItemPosition = item.ItemPosition,
          ItemWeight = item.ItemWeight,
          PropIconID = item.PropIconID
        });
      }

      // The old file has to be removed because CreateFile appends to an existing file, which would
      // leave two JSON objects in it.
      ClearData();
      DataToJson();
      PlayerPrefs.SetInt(wheelPrizeStoredKey, 1);
    }

    public void ClosePushPage()
    {
      PageManager.instance.sendPageMessage("UserVipInfoPage", "closePage");
      PageManager.instance.sendPageMessage("VipActivityPage", "closePage");
      PageManager.instance.sendPageMessage("StorePage", "closePage");
    }

    public void ResetUseStoredStatus()
    {
      useStoredWheelPrizes = false;
    }

    private void ReadStoredWheelPrizes()
    {
      LoadFromJSON();
      // If the file was missing or empty, LoadFromJSON returns early and whatever list wheelPrizes
      // already held in memory is used.
      if (wheelPrizes != null && wheelPrizes.WheelItemList != null)
      {
        currentRouletteItems.Clear();
        foreach (var item in wheelPrizes.WheelItemList)
        {
          currentRouletteItems.Add(new RouletteItem()
          {
            RouletteID = item.RouletteID,
            PropType = item.PropType,
            PropName = item.PropName,
            PropAmount = item.PropAmount,
            ItemPosition = item.ItemPosition,
            ItemWeight = item.ItemWeight,
            PropIconID = item.PropIconID
          });
        }

        // An empty list leaves useStoredWheelPrizes unchanged rather than resetting it.
        if (currentRouletteItems.Count > 0)
        {
          useStoredWheelPrizes = true;
        }
      }
    }

    public void ClearData()
    {
      DeleteFile();
    }

    #region Json File

    void DataToJson()
    {
      if (wheelPrizes == null)
      {
        CustomDebug.DebugLogError("wheel prizes is null.");
        return;
      }

      DeleteFile();

      var content = JsonUtility.ToJson(wheelPrizes);
      CreateFile(content);
    }

    void LoadFromJSON()
    {
      var jsonStr = LoadFile();
      if (string.IsNullOrEmpty(jsonStr))
      {
        CustomDebug.DebugLogWarning("json str is empty or null.");
        return;
      }

      if (wheelPrizes == null)
      {
        wheelPrizes = new WheelPrizes();
        wheelPrizes.WheelItemList = new List<WheelItem>();
      }
      else
      {
        wheelPrizes.WheelItemList.Clear();
      }

      // The list is emptied first because FromJsonOverwrite leaves fields that are absent from the
      // JSON as they were.
      JsonUtility.FromJsonOverwrite(jsonStr, wheelPrizes);
    }

    private void CreateFile(string content)
    {
      if (!Directory.Exists(storeDirectory))
      {
        Directory.CreateDirectory(storeDirectory);
      }

      var file = new FileInfo(storePath);
      if (!file.Exists)
      {
        streamWriter = file.CreateText();
      }
      else
      {
        streamWriter = file.AppendText();
      }

      streamWriter.WriteLine(content);
      streamWriter.Close();
      streamWriter.Dispose();
    }

    /// <summary>
    /// Returns the whole file content, or an empty string when the file is missing or reading
    /// throws; the exception is only logged.
    /// </summary>
    private string LoadFile()
    {
      string jsonStr = string.Empty;
      try
      {
        if (File.Exists(storePath))
        {
          streamReader = File.OpenText(storePath);
          if (streamReader != null)
          {
            jsonStr = streamReader.ReadToEnd();
            streamReader.Close();
            streamReader.Dispose();
          }
        }
      }
      catch (System.Exception ex)
      {
        CustomDebug.DebugLogError(ex.ToString());
      }

      return jsonStr;
    }

    private void DeleteFile()
    {
      if (File.Exists(storePath))
      {
        File.Delete(storePath);
      }
    }

    #endregion
  }
}
