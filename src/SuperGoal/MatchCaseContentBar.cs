/*
 * Renders one match-event row on either the home or the away side, each with up to two entries
 * made of a player text and an icon. Player texts wider than a pixel limit are shortened to fit
 * and given a "..." suffix. Width is measured by summing each glyph's advance in the Text's font
 * and size. The suffix width is measured once in Awake and reused by every shortening.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class MatchCaseContentBar : SVItemBarBase
    {
        [SerializeField] private GameObject homeCase;
        [SerializeField] private GameObject homeCaseInfo1;
        [SerializeField] private GameObject homeCaseInfo2;
        [SerializeField] private Text homeCasePlayerInfo1;
        [SerializeField] private Text homeCasePlayerInfo2;
        [SerializeField] private Image homeCaseIcon1;
        [SerializeField] private Image homeCaseIcon2;
        [SerializeField] private Text caseTime;
        [SerializeField] private GameObject awayCase;
        [SerializeField] private GameObject awayCaseInfo1;
        [SerializeField] private GameObject awayCaseInfo2;
        [SerializeField] private Text awayCasePlayerInfo1;
        [SerializeField] private Text awayCasePlayerInfo2;
        [SerializeField] private Image awayCaseIcon1;
        [SerializeField] private Image awayCaseIcon2;

        private string suffix = "...";
        /// <summary>
        /// Pixel width of the suffix, measured with homeCasePlayerInfo1's font and size and used
        /// for all four player texts.
        /// </summary>
        private int suffixWidth;

        protected override void Awake()
        {
            base.Awake();
            suffixWidth = GetTitleLength(this.suffix, homeCasePlayerInfo1);
        }

        public void ShowMatchCaseItem(MatchCaseContentInfo contentInfo)
        {
            // A null entry only logs an error and leaves whatever the bar showed before.
            if (contentInfo == null)
            {
                CustomDebug.DebugLogError("case content info is null");
                return;
            }
            caseTime.text = contentInfo.CaseMinute;

            // Exactly one side's root object is active after this call.
            if (contentInfo.IsHome)
            {
                homeCase.SetActive(true);
                awayCase.SetActive(false);
                // Both entry containers start hidden; each is shown when its text or its icon is
                // present.
                homeCaseInfo1.SetActive(false);
                homeCaseInfo2.SetActive(false);
                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo1) || contentInfo.CaseIcon1 != null)
                {
                    homeCaseInfo1.SetActive(true);
                }

                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo1))
                {
                    homeCasePlayerInfo1.gameObject.SetActive(true);
                    homeCasePlayerInfo1.text = StripTitleWithLength(contentInfo.PlayerInfo1, homeCasePlayerInfo1);
                }
                else
                {
                    homeCasePlayerInfo1.gameObject.SetActive(false);
                }
                
                // The icon sprite is assigned even when null, then the Image is resized to the
                // sprite's native size.
                homeCaseIcon1.sprite = contentInfo.CaseIcon1;
                homeCaseIcon1.SetNativeSize();

                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo2) || contentInfo.CaseIcon2 != null)
                {
                    homeCaseInfo2.SetActive(true);
                }
                
                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo2))
                {
                    homeCasePlayerInfo2.gameObject.SetActive(true);
                    homeCasePlayerInfo2.text = StripTitleWithLength(contentInfo.PlayerInfo2, homeCasePlayerInfo2);
                }
                else
                {
                    homeCasePlayerInfo2.gameObject.SetActive(false);
                }
                
                homeCaseIcon2.sprite = contentInfo.CaseIcon2;
                homeCaseIcon2.SetNativeSize();
            }
            else
            {
                // The away branch mirrors the home branch using the away objects.
                homeCase.SetActive(false);
                awayCase.SetActive(true);
                awayCaseInfo1.SetActive(false);
                awayCaseInfo2.SetActive(false);

                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo1) || contentInfo.CaseIcon1 != null)
                {
                    awayCaseInfo1.SetActive(true);
                }
                
                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo1))
                {
                    awayCasePlayerInfo1.gameObject.SetActive(true);
                    awayCasePlayerInfo1.text = StripTitleWithLength(contentInfo.PlayerInfo1, awayCasePlayerInfo1);
                }
                else
                {
                    awayCasePlayerInfo1.gameObject.SetActive(false);
                }
                
                awayCaseIcon1.sprite = contentInfo.CaseIcon1;
                awayCaseIcon1.SetNativeSize();

                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo2) || contentInfo.CaseIcon2 != null)
                {
                    awayCaseInfo2.SetActive(true);
                }
                
                if (!string.IsNullOrEmpty(contentInfo.PlayerInfo2))
                {
                    awayCasePlayerInfo2.gameObject.SetActive(true);
                    awayCasePlayerInfo2.text = StripTitleWithLength(contentInfo.PlayerInfo2, awayCasePlayerInfo2);
                }
                else
                {
                    awayCasePlayerInfo2.gameObject.SetActive(false);
                }
                
                awayCaseIcon2.sprite = contentInfo.CaseIcon2;
                awayCaseIcon2.SetNativeSize();
            }
        }

        /// <summary>
        /// Texts at or under maxWidth pass unchanged. Otherwise the text is cut to maxWidth minus
        /// the suffix width and the suffix is appended. With a 30 px suffix and the default 260, a
        /// 300 px title is cut near 230 px and ends close to 260.
        /// </summary>
        private string StripTitleWithLength(string title, Text info, int maxWidth = 260)
        {
            int titleLength = GetTitleLength(title, info);
            if (titleLength > maxWidth)
            {
                return StripTitleString(title, info, maxWidth - suffixWidth) + suffix;
            }
            return title;
        }

        private int GetTitleLength(string title, Text info)
        {
            int len = 0;
            Font font = info.font;
            // Glyphs are first requested into the font texture so that GetCharacterInfo can return
            // their metrics for this size and style.
            font.RequestCharactersInTexture(title, info.fontSize, info.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();
            char[] arr = title.ToCharArray();
            for (int i = 0; i < arr.Length; i++)
            {
                font.GetCharacterInfo(arr[i], out characterInfo, info.fontSize);
                // Width is the sum of horizontal advances in pixels; an empty string measures 0.
                len += characterInfo.advance;
            }

            return len;
        }

        /// <summary>
        /// Returns the longest prefix that fits. It adds at most one more character, when that
        /// character overshoots the limit by no more than stopping short would undershoot it.
        /// </summary>
        private string StripTitleString(string title, Text info, int maxWidth = 260)
        {
            int curLen = 0;
            Font font = info.font;
            font.RequestCharactersInTexture(title, info.fontSize, info.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();
            char[] arr = title.ToCharArray();
            int canAppendCount = 0;
            int totalLen = 0;

            for (int i = 0; i < arr.Length; i++)
            {
                font.GetCharacterInfo(arr[i], out characterInfo, info.fontSize);
                totalLen = curLen + characterInfo.advance;
                // At the first character that crosses the limit, the nearer edge wins. With
                // maxWidth 230 and 225 used, an 8 px glyph reaches 233 (3 over against 5 under)
                // and is kept. A 12 px glyph reaches 237 (7 over) and is dropped.
                if (totalLen > maxWidth)
                {
                    if (Mathf.Abs(totalLen - maxWidth) > Mathf.Abs(maxWidth - curLen))
                    {
                        break;
                    }
                    else
                    {
                        curLen = totalLen;
                        canAppendCount++;
                        break;
                    }
                }
                curLen += characterInfo.advance;
                canAppendCount++;
            }
            // If every character fits, the whole title is returned.
            return title.Substring(0, canAppendCount);
        }
    }
}
