/*
 * Builds query strings for outgoing links and opens a page in the desktop's browser, all through
 * one shared instance. TryAddParam appends one name or name=value pair, or leaves the URL as is
 * when it would grow too long.
 */
using System;
using System.Security;

namespace Core.Code
{
    public class WebHelper
    {
        public const int DEF_MAX_URL_LENGTH = 2000;
        public const string DEF_PARAM_USAGE_LOG = "t";

        /// <summary>
        /// Created once when the type loads; the private constructor leaves Instance as the only
        /// way in.
        /// </summary>
        private static WebHelper _instance = new WebHelper();

        public static WebHelper Instance
        {
            get { return _instance; }
        }


        private WebHelper()
        { }

        /// <summary>
        /// Try add param, if it fits, if not we send the url without params
        /// </summary>
        public string TryAddParam(string url, string paramName, string paramValue)
        {
            string result = url;

            // Escapes XML characters first and then turns '&' and '?' into '_', so "a&b" becomes
            // "a&amp;b" and then "a_amp;b".
            paramValue = SecurityElement.Escape(paramValue);
            paramValue = paramValue.Replace('&', '_');
            paramValue = paramValue.Replace('?', '_');


            // Only the URL and the value count toward the limit; the name's length is not added.
            if (url.Length + paramValue.Length < DEF_MAX_URL_LENGTH)
            {
                var formatinput = "";

                if (!string.IsNullOrEmpty(paramName))
                {
                    if (string.IsNullOrEmpty(paramValue))
                    {
                        formatinput = "{1}";
                    }
                    else
                    {
                        formatinput = "{1}={2}";
                    }
                }
                // Uses '&' when the URL already has a '?': "x?a=1" with t and v gives "x?a=1&t=v".
                // With no name, only the separator is added.
                var format = (url.IndexOf('?') >= 0 ? "{0}&" + formatinput : "{0}?" + formatinput);

                result = string.Format(format, url, paramName, paramValue);
            }
            return result;
        }

		public void OpenWebPage(string url)
		{
			// Mono on Linux does not hand a URL to the desktop's opener by itself.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\"");
			else
				System.Diagnostics.Process.Start(url);
		}
    }
}
