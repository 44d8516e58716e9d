using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ImageFromUrl : MonoBehaviour
    {
        //不能直接引用Image,Image需要带有输出写入，在编辑器模式下无法输出写入
        Image m_image;
        public string m_imageUrl;
        public GameObject waitImage;
        /// <summary>
        /// Both load paths set this to true on success. Only Load resets it to false.
        /// </summary>
        public bool isLoadComplete;

        /// <summary>
        /// Set only by OnPageChanged. It keeps downLoadCB from changing waitImage while this is not
        /// the current page.
        /// </summary>
        private bool isCurPage;

        void Start()
        {
            //获取图片控件
            m_image = gameObject.GetComponent<Image>();
            if (null == m_image)
            {
                CustomDebug.DebugLog("这个脚本必须挂在有Image 组件的gameObject 上");
                return;
            }
            //设置图片
            if (m_imageUrl.Length > 1)
            {
                StartCoroutine(loadImpl());
            }
        }

        public void Load(string imageUrl)
        {
            m_imageUrl = imageUrl;
            // An empty URL is still stored but starts no download.
            if (m_imageUrl.Length < 1)
            {
                return;
            }
            isLoadComplete = false;
            if (null == m_image)
            {
                m_image = gameObject.GetComponent<Image>();
            }
            MgrSingleton<ImageDownloadMgrEx>.instance.loadImageByUrl(m_image, m_imageUrl, downLoadCB);
        }

        internal void OnPageChanged(bool isCurPage)
        {
            this.isCurPage = isCurPage;
            // When the page stops being current, waitImage is left in whatever state it was in.
            if (isCurPage)
            {
                if(!isLoadComplete)
                {
                    waitImage.SetActive(true);
                }
                else
                {
                    waitImage.SetActive(false);
                }
            }
        }

        void downLoadCB()
        {
            if (isCurPage)
            {
                waitImage.SetActive(false); 
            }
            isLoadComplete = true;
            m_image.SetNativeSize();
        }

        IEnumerator loadImpl()
        {
            WWW w = new WWW(m_imageUrl);
            yield return w;
            // On an error nothing is assigned, so isLoadComplete stays false. This path never
            // changes waitImage.
            if (w != null && string.IsNullOrEmpty(w.error))
            {
                Texture2D t = w.texture;
                // The sprite covers the whole texture, with its pivot at the centre.
                Sprite sp = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
                m_image.sprite = sp;
                m_image.SetNativeSize();
                isLoadComplete = true;
            }
        }
    }
}
