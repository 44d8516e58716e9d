// Stand-in for Unity's UnityEngine.UI.Text (engine not available here).
namespace UnityEngine.UI
{
    /// <summary>Holds its string and font settings; sizes are a plain estimate (nothing is laid out or drawn).</summary>
    public class Text : Graphic
    {
        [SerializeField]
        protected string m_Text = string.Empty;

        [SerializeField]
        private Font m_Font;

        [SerializeField]
        private int m_FontSize = 14;

        [SerializeField]
        private FontStyle m_FontStyle = FontStyle.Normal;

        [SerializeField]
        private float m_LineSpacing = 1f;

        [SerializeField]
        private TextAnchor m_Alignment = TextAnchor.UpperLeft;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        private static Font s_DefaultFont;

        /// <summary>The set font, else the built-in Arial that Unity gives a Text.</summary>
        public Font font
        {
            get
            {
                if (m_Font != null)
                {
                    return m_Font;
                }
                if (s_DefaultFont == null)
                {
                    s_DefaultFont = new Font("Arial");
                }
                return s_DefaultFont;
            }
            set { m_Font = value; }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public FontStyle fontStyle
        {
            get { return m_FontStyle; }
            set { m_FontStyle = value; }
        }

        public float lineSpacing
        {
            get { return m_LineSpacing; }
            set { m_LineSpacing = value; }
        }

        public TextAnchor alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        /// <summary>Width of the longest line, each character taken as half the font size wide.</summary>
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in m_Text.Split('\n'))
                {
                    if (line.Length > longest)
                    {
                        longest = line.Length;
                    }
                }
                return longest * CharWidth;
            }
        }

        /// <summary>
        /// Line count times the line height (font size times line spacing); lines wider than the element's width
        /// wrap onto more lines.
        /// </summary>
        public virtual float preferredHeight
        {
            get
            {
                RectTransform rt = rectTransform;
                float width = rt == null ? 0f : rt.rect.width;
                int lines = 0;
                foreach (string line in m_Text.Split('\n'))
                {
                    float lineWidth = line.Length * CharWidth;
                    lines += width > 0f && lineWidth > width ? Mathf.CeilToInt(lineWidth / width) : 1;
                }
                return lines * m_FontSize * m_LineSpacing;
            }
        }

        /// <summary>Text takes no flexible space (-1, as Unity's Text answers).</summary>
        public virtual float flexibleHeight
        {
            get { return -1f; }
        }

        private float CharWidth
        {
            get { return m_FontSize * 0.5f; }
        }
    }
}
