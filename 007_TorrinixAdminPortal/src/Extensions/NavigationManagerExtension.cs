using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Extensions;

/// <summary>
///     Extensions for NavigationManager
/// </summary>
public static class NavigationManagerExtension
{
    /// <summary>
    ///     This method extracts a query string parameter from the current URL.
    /// </summary>
    /// <param name="navManager">The navigation manager instance.</param>
    /// <param name="key">The query string parameter key.</param>
    /// <returns>The value of the query string parameter.</returns>
    public static string ExtractQueryStringByKey(this NavigationManager navManager, string key)
    {
        // The Uri is made absolute first so that its Query part can be read; ParseQuery yields an
        // empty set when there is no query.
        var queryStrings = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(navManager.ToAbsoluteUri(navManager.Uri).Query);
        queryStrings.TryGetValue(key, out var queryStringValue);

        // A missing key leaves an empty StringValues, which becomes an empty string; repeated keys
        // come back joined with commas.
        return queryStringValue.ToString();
    }

    /// <summary>
    ///     This method checks if the current URL contains a specific tab parameter.
    /// </summary>
    /// <param name="navManager">The navigation manager instance.</param>
    /// <param name="key">The tab parameter key.</param>
    /// <returns>True if the current URL contains the specified tab parameter, false otherwise.</returns>
    public static bool IsTab(this NavigationManager navManager, string key)
    {
        var uri = navManager.ToAbsoluteUri(navManager.Uri);

        var urlArray = uri.ToString().Split('/');
        // A trailing GUID segment counts as a tab for any key, so a detail page address matches
        // every tab.
        var isAGuid = Guid.TryParse(urlArray[urlArray.Length - 1], out var result);
        var checkStatus = string.Equals(urlArray[urlArray.Length - 1], "status", StringComparison.InvariantCultureIgnoreCase) && key == "status";

        // The substring test runs on the whole address, path and query included, so a key that
        // appears anywhere in it also matches.
        return uri.ToString().Contains(key, StringComparison.InvariantCultureIgnoreCase) || isAGuid || checkStatus;
    }

    /// <summary>
    ///     This method updates a query string parameter in the current URL.
    /// </summary>
    /// <param name="navManager">The navigation manager instance.</param>
    /// <param name="key">The query string parameter key.</param>
    /// <param name="value">The new value for the query string parameter.</param>
    public static void UpdateQueryParam(this NavigationManager navManager, string key, string? value)
    {
        var uri = navManager.ToAbsoluteUri(navManager.Uri);

        var queryStrings = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(uri.Query);

        if (value != null)
        {
            // Setting a key replaces every value already held under it, leaving a single value.
            queryStrings[key] = (Microsoft.Extensions.Primitives.StringValues)value;
        }
        else
        {
            // A null value drops the key from the address instead of writing it with an empty
            // value.
            queryStrings.Remove(key);
        }

        // The address is rebuilt from the path plus the remaining parameters, so any fragment is
        // dropped. The false arguments keep the navigation in the client without a forced reload
        // and add a history entry rather than replacing the current one.
        navManager.NavigateTo(Microsoft.AspNetCore.WebUtilities.QueryHelpers.AddQueryString(
                                  uri.GetLeftPart(UriPartial.Path),
                                  queryStrings.ToDictionary(q => q.Key, q => q.Value.ToString())!),
                              false,
                              false);
    }
}
