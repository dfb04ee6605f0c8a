/*
 * Holds one news feed item and renders it as HTML by filling placeholders in an embedded template.
 */
using System;
using WK2014.BL.Contracts;

using WK2014.DAL;

namespace WK2014.BL
{
    public class RSSEntry : BusinessEntityBase 
    {
        public RSSEntry()
        {
        }

        public string Title
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public DateTime Published
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }
 
        public string Image
        {
            get;
            set;
        }

        public string ImageSource
        {
            get;
            set;
        }

        public string FeedId
        {
            get;
            set;
        }

        public string FeedSource
        {
            get;
            set;
        }

        public int Number { get; set; }

        public string Html
        {
            get
            {
                // An empty or missing template is returned as is, with no replacements or cleanup.
                var template = Utils.GetEmbeddedResource("Html.Template_Nieuws.html");
                if (!String.IsNullOrEmpty(template))
                {
                    // Each placeholder is replaced only when its value is set; unset ones stay in
                    // the text for CleanTags to handle.
                    if(!String.IsNullOrEmpty(Title))
                    {
                        template = template.Replace("[#TITLE#]", System.Net.WebUtility.HtmlEncode(Title));
                    }
                    if (!String.IsNullOrEmpty(Content))
                    {
                        // Content goes in without encoding, so any HTML it carries is kept as
                        // markup.
                        template = template.Replace("[#CONTENT#]", Content);
                    }
                    // DateTime.MinValue means no publish date, so [#DATE#] is left in place.
                    if (Published != DateTime.MinValue)
                    {
                        template = template.Replace("[#DATE#]", Published.ToString("dd-MM-yyyy"));
                    }
                    if (!String.IsNullOrEmpty(Image))
                    {
                        // The src attribute is delimited by single quotes, so any remaining single
                        // quote is turned into &#39; to keep the attribute closed.
                        var image = "<img src='" + System.Net.WebUtility.HtmlEncode(Image).Replace("'", "&#39;") + "' width='100%' />";
                        template = template.Replace("[#IMAGE#]", image);
                        // The image credit is only filled in when an image is present.
                        if (!String.IsNullOrEmpty(ImageSource))
                        {
                            template = template.Replace("[#IMAGESOURCE#]", System.Net.WebUtility.HtmlEncode(ImageSource));
                        }
                    }

                    // remove unwanted tags
                    template = Utils.CleanTags(template);
                }
                return template;
            }
        }
    }
}
