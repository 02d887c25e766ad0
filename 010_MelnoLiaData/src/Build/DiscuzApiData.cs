/*
 * Holds four string settings as get/set properties over private fields, with no validation or
 * defaults.
 */
namespace MelnoLia.Data.Build
{
    public class DiscuzApiData
    {
        private string _isuse;
        private string _bbsurl;
        private string _apikey;
        private string _miyao;

        /// <summary>
        /// IsUse is stored as text, and nothing here treats it as a flag.
        /// </summary>
        public string IsUse
        {
            get { return _isuse; }
            set { _isuse = value; }
        }

        public string BbsUrl
        {
            get { return _bbsurl; }
            set { _bbsurl = value; }
        }

        public string ApiKey
        {
            get { return _apikey; }
            set { _apikey = value; }
        }

        public string MiYao
        {
            get { return _miyao; }
            set { _miyao = value; }
        }

    }
}
