using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Boilerplate.Scripts.General;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;


namespace SuperGoal
{
    [Hotfix]
    public class LanguageController : MgrSingleton<LanguageController>
    {
        public const string PPREF_CURLANG = "CurrentLang";
        public const string DEF_LANG = "en_US";

        private const string _LANG_PATH = "Language/";
        private const string _LANG_SETTING = "Langs";
        private const string languageData = "LanguageData";

        private const string _COL_FULLNAME = "FullName";
        private const string _COL_DISPLAY = "Display";
        private const string STORE_DATA = "StoreData";

        private static Hashtable _langSettings = new Hashtable();
        private static Dictionary<string, string> _langData = new Dictionary<string, string>();
        public static Hashtable StoreData = new Hashtable();

        public static string curLang = DEF_LANG;

        public List<string> langInstalled = new List<string>();

        //记录当前使用的文化,之前旧项目自定义的为en_US 适配ios要为en-US,此变量用于ios的NSsting初始化值指定
        private string curCultureLan = "en-US";
        //游戏语言切换，Setting界面上游戏语言显示，和下次进入游戏实际语言显示，避免不一致；
        // 还有一种方案是让用户点击“确定”按钮才会改变_currentLanguage 的值，但是用户体验较差。
        private const string keyOfCurrentLanguage = "CurrentLanguage";
        private static ClientLanguageType defaultLanguage = ClientLanguageType.en_US;
        private ClientLanguageType _currentLanguage = defaultLanguage;
        public string strCurrentLanguage;
        public event Action OnLanguageChanged;

        //The supported language list; while new languages are added, this list should be updated, too.
        private List<ClientLanguageType> supportedLanguages = new List<ClientLanguageType>
        {
            ClientLanguageType.en_US,
            ClientLanguageType.en_UK,
            ClientLanguageType.de_DE,
            ClientLanguageType.ru_RU,
            ClientLanguageType.es_ES,
            ClientLanguageType.pt_PT,
            ClientLanguageType.zh_CN,
            ClientLanguageType.zh_HK
        };
        public ClientLanguageType currentLanguage
        {
            get { return _currentLanguage; }
            set { _currentLanguage = value; strCurrentLanguage = _currentLanguage.ToString(); }
        }

        /// <summary>
        /// 本地化支持的语言类型
        /// </summary>
        public List<ClientLanguageType> SupportedLanguages
        {
            get
            {
                return supportedLanguages;
            }
        }


        public ClientLanguageType CurrentLanguage
        {
            get { return currentLanguage; }
        }

        /// <summary>
        /// 当前语言设置环境,
        /// </summary>
        public string CurrentCultureLan
        {
            get
            {
                //特殊处理，英国指向ios的UK字段区分
                if (curCultureLan == "en-UK")
                {
                    curCultureLan = "en-GB";
                }
                return curCultureLan;
            }
        }

        /// <summary>
        /// 获取当前设定语言
        /// </summary>
        /// <returns></returns>
        public DRAROVO.GoalOn.Frontend.Protocol.LanguageType GetLanguageType()
        {
            if (currentLanguage == ClientLanguageType.en_UK)
            {
                return LanguageType.en_US;
            }

            return (LanguageType)currentLanguage;
        }

        public ClientLanguageType GetDefaultLanguage()
        {
            var sysLang = Application.systemLanguage;
            switch (sysLang)
            {
                case SystemLanguage.ChineseTraditional:
                    return ClientLanguageType.zh_HK;
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.Chinese:
                    return ClientLanguageType.zh_CN;
                case SystemLanguage.German:
                    return ClientLanguageType.de_DE;
                case SystemLanguage.Russian:
                    return ClientLanguageType.ru_RU;
                case SystemLanguage.Spanish:
                    return ClientLanguageType.es_ES;
                    
                case SystemLanguage.Portuguese:
                    return ClientLanguageType.pt_PT;
                case SystemLanguage.English:
#if UNITY_ANDROID
                    return ClientLanguageType.en_US;
#else
                    return ClientLanguageType.en_UK;
#endif
                default:
                    return ClientLanguageType.en_US;
            }
        }

        bool _initLangSetting()
        {
            var tAsset = DRAROVOResourceManager.loadFromBundle<TextAsset>(_LANG_PATH + _LANG_SETTING);
            if (tAsset == null)
            {
                CustomDebug.DebugLogError("Parse language setting error.");
                return false;
            }
            var success = false;
            _langSettings = JSON.JsonDecode(tAsset.text, ref success) as Hashtable;

            if (!success)
            {
                CustomDebug.DebugLogError("Parse language setting error.");
                return false;
            }

            return true;
        }

        bool LoadLanguageData()
        {
            _langData.Clear();
            var langPath = string.Format("{0}{1}_{2}", _LANG_PATH, languageData, currentLanguage);
            var tAsset = DRAROVOResourceManager.loadFromBundle<TextAsset>(langPath);
            if (tAsset == null)
            {
                CustomDebug.DebugLogError("Parse language setting error.");
                return false;
            }
            var success = false;
            var sb = new StringBuilder();
            string txt = tAsset.text;
            string key = null;
            string value = null;
            for (int i = 0; i < txt.Length; i++)
            {
                if (txt[i] == '\t')
                {
                    if (key == null)
                    {
                        key = sb.ToString();
                        sb.Remove(0, sb.Length);
                    }
                }
                else if (txt[i] == '\r' && i + 1 < txt.Length && txt[i + 1] == '\t')
                {
                    if (value == null)
                    {
                        value = sb.ToString();
                        sb.Remove(0, sb.Length);
                    }
                    if (value == null || key == null)
                    {
                        CustomDebug.DebugLogErrorFormat(" LanguageData readError key{0} value {1}  |{2}", key, value, i);
                    }
                    else if (_langData.ContainsKey(key))
                    {
                        CustomDebug.DebugLogErrorFormat("LanguageData repeat Key! :{0}", key);
                    }
                    else
                    {
                        _langData.Add(key, value);
                    }
                    key = null;
                    value = null;

                    //Skip 换行字符
                    i++;
                }
                else
                {
                    sb.Append(txt[i]);
                }

            }
            return true;
        }

        void LoadStoreData()
        {
            var tAsset = DRAROVOResourceManager.loadFromBundle<TextAsset>(_LANG_PATH + STORE_DATA);
            if (tAsset == null)
            {
                CustomDebug.DebugLogError("Parse language setting error.");
                return;
            }
            var success = false;
            StoreData = JSON.JsonDecode(tAsset.text, ref success) as Hashtable;

            if (!success)
            {
                CustomDebug.DebugLogError("Parse language setting error.");
            }
        }

        private void _checkLangPacks()
        {
            foreach (var key in _langSettings.Keys)
            {
                langInstalled.Add(key as string);
            }
        }

        public void Init()
        {
            currentLanguage = GetDefaultLanguage();

            //load lang setting info
            if (!_initLangSetting())
            {
                return;
            }

            LoadStoreData();

            //check lang packs
            _checkLangPacks();

            if (string.IsNullOrEmpty(PlayerPrefs.GetString(PPREF_CURLANG)))
            {
                curLang = DEF_LANG;
                PlayerPrefs.SetString(PPREF_CURLANG, curLang);
            }
            else
            {
                curLang = PlayerPrefs.GetString(PPREF_CURLANG);
            }

            //为C#业务的语言文化传递多一份备用
            curCultureLan = curLang.Replace('_', '-');

            var saveLang = PlayerPrefs.GetString(keyOfCurrentLanguage);
            if (string.IsNullOrEmpty(saveLang))
            {
                currentLanguage = GetDefaultLanguage();
                PlayerPrefs.SetString(keyOfCurrentLanguage, currentLanguage.ToString());
            }
            else
            {
                currentLanguage = (ClientLanguageType)Enum.Parse(typeof(ClientLanguageType), saveLang);
            }

            //load lang
            if (!LoadLanguageData())
            {
                return;
            }
        }

        public string GetDisplay(string tag)
        {

            if (_langSettings.ContainsKey(tag))
            {
                var itm = _langSettings[tag] as Hashtable;
                if (itm.ContainsKey(_COL_DISPLAY))
                {
                    return itm[_COL_DISPLAY] as string;
                }
            }

            return string.Empty;

        }

        public static int GetEnumType(string tag)
        {
            if (_langSettings.ContainsKey(tag))
            {
                var itm = _langSettings[tag] as Hashtable;
                if (itm.ContainsKey("EnumType"))
                {
                    int i = int.Parse(itm["EnumType"].ToString());
                    return i;
                }
            }
            return -1;
        }

        public static string GetString(string key)
        {
            if (string.IsNullOrEmpty(key) || !key.StartsWith("@"))
            {
                return key;
            }
            if (_langData.ContainsKey(key))
            {
                return _langData[key];
            }

            CustomDebug.DebugLogErrorFormat("----can not find Language key:{0}", key);
            return key;
        }

        public static string GetStoreData(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            if (StoreData.ContainsKey(key))
            {
                var itm = StoreData[key] as Hashtable;
                var curLang = instance.strCurrentLanguage;
                if (itm.ContainsKey(curLang))
                {
                    return itm[curLang] as string;
                }
            }
            return key;
        }

        public void UpdateCurrentLanguage(ClientLanguageType language)
        {
            if (currentLanguage != language)
            {
                currentLanguage = language;
                PlayerPrefs.SetString(keyOfCurrentLanguage, currentLanguage.ToString());

                curLang = language.ToString();
                curCultureLan = curLang.Replace('_', '-');

                PlayerPrefs.SetString(PPREF_CURLANG, curLang);

                LoadLanguageData();
            }
        }
    }
}
