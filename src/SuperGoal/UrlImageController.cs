using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Shows a picture from an address in the Image of its node: Get(go) adds it once, SetUrl loads
    /// the picture (through ImageDownloadMgrEx) unless it is the one already shown.
    /// </summary>
    public class UrlImageController : MonoBehaviour
    {
        private string _url = string.Empty;

        public string Url
        {
            get { return _url; }
        }

        public static UrlImageController Get(GameObject go)
        {
            UrlImageController controller = go.GetComponent<UrlImageController>();
            if (controller == null)
            {
                controller = go.AddComponent<UrlImageController>();
            }
            return controller;
        }

        public void SetUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url == _url)
            {
                return;
            }
            _url = url;
            Image image = GetComponent<Image>();
            MgrSingleton<ImageDownloadMgrEx>.instance.loadImageByUrl(image, url, null);
        }
    }
}
