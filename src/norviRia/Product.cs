/*
 * Holds product details as plain strings: a title, a version, sales and support text, and several
 * URLs. Each pd_ property reads and writes one private field directly, with no checks, so null or
 * empty values pass through unchanged.
 */
namespace norviRia
{
    public class Product
    {
        private string title;
        private string version;
        private string buyUrl;
        private string sales;
        private string support;
        private string helpUrl;
        private string supportUrl;
        private string aboutUrl;
        private string contactUrl;
        private string demoUrl;
        /// <summary>
        /// Property names differ from field names: for example, pd_support_url maps to supportUrl
        /// while pd_support maps to support.
        /// </summary>
        public string pd_title { get { return title; } set { title = value; } }
        public string pd_version { get { return version; } set { version = value; } }
        public string pd_buyurl { get { return buyUrl; } set { buyUrl = value; } }
        public string pd_sales { get { return sales; } set { sales = value; } }
        public string pd_support { get { return support; } set { support = value; } }
        public string pd_helpurl { get { return helpUrl; } set { helpUrl = value; } }
        public string pd_support_url { get { return supportUrl; } set { supportUrl = value; } }
        public string pd_about_url { get { return aboutUrl; } set { aboutUrl = value; } }
        public string pd_contact_url { get { return contactUrl; } set { contactUrl = value; } }
        public string pd_demo_url { get { return demoUrl; } set { demoUrl = value; } }
    }
}
