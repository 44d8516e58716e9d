using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Helpers shared by the pages: node lookup, time and money formatting, avatars and sprites.
    /// The page and time helpers are extension methods, so `common.X(page, ...)` and `this.X(...)`
    /// both bind.
    /// </summary>
    public static class common
    {
        #region Nodes

        /// <summary>
        /// Fills map with every node under root, by name. Where two nodes share a name the first one
        /// found (depth first) is kept.
        /// </summary>
        public static void createSearchMap(Transform root, ref Dictionary<string, GameObject> map)
        {
            if (root == null)
            {
                return;
            }
            if (map == null)
            {
                map = new Dictionary<string, GameObject>();
            }
            _addToSearchMap(root, map);
        }

        private static void _addToSearchMap(Transform node, Dictionary<string, GameObject> map)
        {
            if (!map.ContainsKey(node.name))
            {
                map.Add(node.name, node.gameObject);
            }
            for (int i = 0; i < node.childCount; i++)
            {
                _addToSearchMap(node.GetChild(i), map);
            }
        }

        /// <summary>
        /// Puts child under parent, keeping its local layout (position, rotation, scale as authored).
        /// </summary>
        public static void addToParent(Transform child, Transform parent)
        {
            if (child == null)
            {
                return;
            }
            Vector3 localPosition = child.localPosition;
            Vector3 localScale = child.localScale;
            Quaternion localRotation = child.localRotation;
            child.SetParent(parent, false);
            child.localPosition = localPosition;
            child.localScale = localScale;
            child.localRotation = localRotation;
        }

        /// <summary>
        /// Shows or hides the page's nodes by name; names the page lacks are skipped.
        /// </summary>
        public static void setNodesVisible(this BasePage page, Dictionary<string, bool> visibles)
        {
            if (page == null || visibles == null)
            {
                return;
            }
            foreach (KeyValuePair<string, bool> pair in visibles)
            {
                GameObject node = page.getVarNode(pair.Key);
                if (node != null && node.activeSelf != pair.Value)
                {
                    node.SetActive(pair.Value);
                }
            }
        }

        /// <summary>
        /// Sets the Text of the page's nodes by name; a value starting with '@' is a language key.
        /// </summary>
        public static void setTextLabel(this BasePage page, Dictionary<string, string> labels)
        {
            if (page == null || labels == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> pair in labels)
            {
                Text text = page.getVar<Text>(pair.Key);
                if (text == null)
                {
                    continue;
                }
                string value = pair.Value ?? string.Empty;
                if (value.Length > 1 && value[0] == '@')
                {
                    value = LanguageController.GetString(value);
                }
                text.text = value;
            }
        }

        /// <summary>
        /// Widens the text's box to the width its current string needs.
        /// </summary>
        public static void calculateTextBoxLength(Text text)
        {
            if (text == null)
            {
                return;
            }
            RectTransform rect = text.GetComponent<RectTransform>();
            if (rect != null)
            {
                rect.sizeDelta = new Vector2(text.preferredWidth, rect.sizeDelta.y);
            }
        }

        #endregion

        #region Time

        /// <summary>
        /// The device's time zone, as the login and version requests send it.
        /// </summary>
        public static DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo GetTimeZoneInfo()
        {
            System.TimeZoneInfo local = System.TimeZoneInfo.Local;
            return new DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo()
            {
                ID = local.Id,
                StandardName = local.StandardName,
                BaseUtcOffset = (int)local.BaseUtcOffset.TotalMinutes,
                TimeZoneAbbreviation = local.StandardName,
                SupportsDaylightSavingTime = local.SupportsDaylightSavingTime,
                IsDaylightSavingTime = local.IsDaylightSavingTime(DateTime.Now),
            };
        }

        /// <summary>
        /// A time as the server sends it: UTC ticks.
        /// </summary>
        public static long DateTimeToLong(this DateTime time)
        {
            return time.ToUniversalTime().Ticks;
        }

        /// <summary>
        /// The UTC time of a server time (UTC ticks); out-of-range values give DateTime.MinValue.
        /// </summary>
        public static DateTime LongToDateTime(this long time)
        {
            if (time < DateTime.MinValue.Ticks || time > DateTime.MaxValue.Ticks)
            {
                return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);
            }
            return new DateTime(time, DateTimeKind.Utc);
        }

        /// <summary>
        /// A time as text in the current language's culture (format as DateTime.ToString).
        /// </summary>
        public static string GetLocalDateTime(DateTime time, string format)
        {
            return time.ToString(format, _currentCulture());
        }

        /// <summary>
        /// How long ago a user went offline, as "N minutes/hours/days ago".
        /// </summary>
        public static string calOfflineTime(long offlineTime)
        {
            TimeSpan span = DateTime.UtcNow - offlineTime.LongToDateTime() - _serverTimeSpan();
            if (span.TotalMinutes < 1)
            {
                return LanguageController.GetString("@justNow");
            }
            if (span.TotalHours < 1)
            {
                return string.Format(LanguageController.GetString("@minutesAgo"), (int)span.TotalMinutes);
            }
            if (span.TotalDays < 1)
            {
                return string.Format(LanguageController.GetString("@hoursAgo"), (int)span.TotalHours);
            }
            return string.Format(LanguageController.GetString("@daysAgo"), (int)span.TotalDays);
        }

        /// <summary>
        /// The clock of a running match: runningTime is the minute within the current half, seconds
        /// the second within that minute; the text is "MM:SS", or "45'+(MM:SS)"/"90'+(MM:SS)" in
        /// stoppage time.
        /// </summary>
        public static string CalculateMatchTime(DRAROVO.GoalOn.Frontend.Protocol.Match match, out long runningTime, out long seconds)
        {
            runningTime = 0;
            seconds = 0;
            if (match == null)
            {
                return "00:00";
            }
            long total = (long)(DateTime.UtcNow - match.MatchPeriodTime.LongToDateTime() - _serverTimeSpan()).TotalSeconds;
            if (total < 0)
            {
                total = 0;
            }
            runningTime = total / 60;
            seconds = total % 60;
            bool secondHalf = match.Stage == EventStage.EventStage_RegularTimeSecondHalf;
            if (runningTime >= 45)
            {
                return string.Format("{0}'+({1}:{2})", secondHalf ? 90 : 45, (runningTime - 45).ToString("00"), seconds.ToString("00"));
            }
            return string.Format("{0}:{1}", ((secondHalf ? 45 : 0) + runningTime).ToString("00"), seconds.ToString("00"));
        }

        private static TimeSpan _serverTimeSpan()
        {
            return MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
        }

        #endregion

        #region Text

        /// <summary>
        /// Large amounts in short form: from a million up "1.25M", from a billion up "1.25B";
        /// smaller amounts grouped ("999,999"). withDecimal false drops the decimals of the short form.
        /// </summary>
        public static string HandleMoneyFormat(double value, bool withDecimal = true)
        {
            string shortFormat = withDecimal ? "0.##" : "0";
            double abs = Math.Abs(value);
            if (abs >= 1000000000d)
            {
                return _truncate(value / 1000000000d, withDecimal).ToString(shortFormat, CultureInfo.InvariantCulture) + "B";
            }
            if (abs >= 1000000d)
            {
                return _truncate(value / 1000000d, withDecimal).ToString(shortFormat, CultureInfo.InvariantCulture) + "M";
            }
            return value.ToString(withDecimal ? "#,##0.##" : "#,##0", CultureInfo.InvariantCulture);
        }

        private static double _truncate(double value, bool withDecimal)
        {
            return withDecimal ? Math.Truncate(value * 100d) / 100d : Math.Truncate(value);
        }

        /// <summary>
        /// Cuts a string to maxLength characters, ending it with "..." when cut.
        /// </summary>
        public static string HandleStringLength(string str, int maxLength)
        {
            if (string.IsNullOrEmpty(str) || str.Length <= maxLength)
            {
                return str ?? string.Empty;
            }
            return str.Substring(0, Math.Max(0, maxLength - 3)) + "...";
        }

        /// <summary>
        /// Cuts title so that it fits width in the given Text (at its font size), ending it with suffix.
        /// </summary>
        public static string StripTitleWithLength(string title, string suffix, Text text, int width)
        {
            if (string.IsNullOrEmpty(title) || text == null)
            {
                return title ?? string.Empty;
            }
            float charWidth = Math.Max(1, text.fontSize) * 0.6f;
            int maxChars = (int)(width / charWidth);
            if (title.Length <= maxChars)
            {
                return title;
            }
            return title.Substring(0, Math.Max(0, maxChars - suffix.Length)) + suffix;
        }

        /// <summary>
        /// A name in the current language: the language table's entry if the key has one, else as given.
        /// </summary>
        public static string GetLocale(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            string key = name[0] == '@' ? name : "@" + name;
            string value = LanguageController.GetString(key);
            return string.IsNullOrEmpty(value) || value == key ? name : value;
        }

        /// <summary>
        /// Whether text is acceptable input: not longer than maxLength and, for NORMAL, letters,
        /// digits, '_' and spaces only; for NUMBER digits only; for EMAIL, email characters.
        /// </summary>
        public static bool InputCheck(string text, int maxLength, InputCheckType type)
        {
            if (text == null)
            {
                return true;
            }
            if (text.Length > maxLength)
            {
                return false;
            }
            switch (type)
            {
                case InputCheckType.NUMBER:
                    return Regex.IsMatch(text, @"^[0-9]*$");
                case InputCheckType.EMAIL:
                    return Regex.IsMatch(text, @"^[A-Za-z0-9@._\-+]*$");
                case InputCheckType.NORMAL:
                    return Regex.IsMatch(text, @"^[\p{L}\p{N}_ ]*$");
                default:
                    return true;
            }
        }

        public static bool CheckInputEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }
            return Regex.IsMatch(email, @"^[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}$");
        }

        /// <summary>
        /// The sign shown before a prize's amount: real-money prizes (JD and Amazon cards) get their
        /// currency sign, the others none.
        /// </summary>
        public static string GetCurrencySymbol(int propType)
        {
            switch (propType)
            {
                case (int)PropType.JDCard:
                    return "¥";
                case (int)PropType.AmazonCard:
                    return "$";
                default:
                    return string.Empty;
            }
        }

        private static CultureInfo _currentCulture()
        {
            try
            {
                return new CultureInfo(MgrSingleton<LanguageController>.instance.CurrentLanguage.ToString().Replace('_', '-'));
            }
            catch (Exception)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        #endregion

        #region Images

        /// <summary>
        /// A sprite from the resources (a blank placeholder where the art is missing).
        /// </summary>
        public static Sprite GetSprite(string path)
        {
            return DRAROVOResourceManager.loadResource<Sprite>(path);
        }

        /// <summary>
        /// A user's avatar: the customised picture (an address) when there is one, else the
        /// built-in avatar of that id.
        /// </summary>
        public static void setChatAvatar(Image image, string customization, string avatarID)
        {
            if (image == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(customization))
            {
                MgrSingleton<ImageDownloadMgrEx>.instance.loadImageByUrl(image, customization, null);
                return;
            }
            Sprite sprite = GetSprite("Textures/Avatar/" + (string.IsNullOrEmpty(avatarID) ? "0" : avatarID));
            if (sprite != null)
            {
                image.sprite = sprite;
            }
        }

        /// <summary>
        /// Writes the screen's rect as a PNG to path (for sharing).
        /// </summary>
        public static void CaptureByRect2(Rect rect, string path)
        {
            Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
            texture.ReadPixels(rect, 0, 0);
            texture.Apply();
            File.WriteAllBytes(path, texture.EncodeToPNG());
        }

        /// <summary>
        /// Whether p lies inside the quadrangle a-b-c-d (corners in order, either direction).
        /// </summary>
        public static bool pInQuadrangle(Vector2 a, Vector2 b, Vector2 c, Vector2 d, Vector2 p)
        {
            float d1 = _cross(a, b, p);
            float d2 = _cross(b, c, p);
            float d3 = _cross(c, d, p);
            float d4 = _cross(d, a, p);
            bool hasNeg = d1 < 0 || d2 < 0 || d3 < 0 || d4 < 0;
            bool hasPos = d1 > 0 || d2 > 0 || d3 > 0 || d4 > 0;
            return !(hasNeg && hasPos);
        }

        private static float _cross(Vector2 a, Vector2 b, Vector2 p)
        {
            return (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
        }

        #endregion
    }
}
