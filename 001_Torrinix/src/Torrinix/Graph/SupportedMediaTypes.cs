using Microsoft.Graph;

namespace Torrinix.Graph
{
    ///<summary>
    ///Contains supported media types for various operations.
    ///</summary>
    public class SupportedMediaTypes
    {
        /// <summary>
        /// application/json Accept and Content-Type header value, JSON encoded objects.
        /// </summary>
        public const string ApplicationJson = "application/json";

        /// <summary>
        /// application/sep+xml Accept and Content-Type header value, XML encoded objects of "sep" format.
        /// </summary>
        public const string ApplicationSepXml = "application/sep+xml";

    }
}
