/*
 * Wraps a feed URL; Id is the URL string's hash code.
 */
namespace WK2014
{
    public class RSSFeed
    {
        public string Url { get; set; }

        public string Id
        {
            get
            { 
                return Url.GetHashCode().ToString();
            }
        }
        
    }
}
