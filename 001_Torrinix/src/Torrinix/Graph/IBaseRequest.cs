using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Torrinix.Graph
{
    /// <summary>
    /// Defines a request based on the provided client. At a minimum, a request will have the base Uri to make a request.
    /// Different methods (Get, Post, Patch, Delete) can are exposed. A request exposes the methods available on a resource.
    /// For example, in Office 365 if you have mail resource <see cref="IBaseClient"/> client = "https://api.office.com/v2.0", to get to the
    /// Post resource your request URI would be https://api.office.com/v2.0/posts. You can also extend the segments to include
    /// _id -&gt; 5 and _op -&gt; publish where the request would look like this: https://api.office.com/v2.0/posts/5/publish.
    /// A request contains the logic to map generated SDKs to performing REST operations. Usually, an <see cref="IBaseClient"/>
    /// is initialized and then an <see cref="IRequestBuilder"/> is initialized with the client. From there, one or more n
    /// <see cref="Option"/>s are added and finally, the entity to insert or update.
    /// For example, 
    /// <c>client.AppendSegmentToRequest("CUSTOM URL")</c>
    /// <c>.SetQueryOption(new SetQueryOption(“startTime”,45));</c>
    /// <c>.WithStartTime(45);</c>
    /// sets the custom URL and then sets query string parameter for the Web API call.
    /// </summary>
    public interface IBaseRequest
    {
        /// <summary>
        /// Get the corresponding client.
        /// </summary>
        IBaseClient Client { get; }

        /// <summary>
        /// Exposes custom headers for the request. When the request is sent, all the custom headers will be sent.
        /// </summary>
        IList<HeaderOption> Headers { get; }
    
        /// <summary>
        /// Exposes custom query string parameters for the request. When the request is sent, all the custom query string parameters will be sent.
        /// </summary>
        IList<QueryOption> QueryOptions { get; }

        /// <summary>
        /// The segments this request turns into its target URL. BaseRequest resolves them on every
        /// send rather than once at construction, and checks the result before building the
        /// message.
        /// </summary>
        IRequestSegments RequestSegments { get; }
    }
}
