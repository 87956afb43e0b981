using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

class HttpHelper
{
    public static IDictionary<string, string> ParseQueryString(string s)
    {
        var beforeFragment = s.Split('#')[0];
        // A '?' that stands only in the fragment starts no query, so the query is empty.
        s = s.Contains("?") && !beforeFragment.Contains("?") ? string.Empty : beforeFragment;
        if (s.Contains("?"))
        {
            // With the fragment cut off above, everything after the first '?' is kept, so a later '?' stays in the
            // last value.
            s = s.Substring(s.IndexOf('?') + 1);
        }

        var dictionary = new Dictionary<string, string>();
        var queryParameters = Regex.Split(s, "&");
        foreach (var param in queryParameters)
        {
            if (param.Length == 0)
            {
                continue;
            }
            // Only the first '=' parts key from value, so a value keeps its own '=';
            // a repeated key keeps its last value.
            var kvPair = param.Split('=', 2);
            var key = kvPair[0];
            var val = kvPair.Length == 2 ? UrlDecode(kvPair[1]) : string.Empty;
            dictionary[key] = val;
        }

        return dictionary;
    }

    public static string ReplaceQueryStringParameter(string currentPageUrl, string paramToReplace, string newValue)
    {
        IDictionary<string, string> parameters = currentPageUrl.Contains("?") ? ParseQueryString(currentPageUrl) : new Dictionary<string, string>();
        parameters[paramToReplace] = newValue;

        StringBuilder sb = new StringBuilder();
        bool separatorNeeded = true;
        foreach (var keyValuePair in parameters)
        {
            if (!separatorNeeded)
            {
                sb.Append("&");
            }
            sb.Append(keyValuePair.Key);
            sb.Append("=");
            // Values are stored decoded, so each is escaped again here.
            sb.Append(Uri.EscapeDataString(keyValuePair.Value));
            separatorNeeded = false;
        }

        // UriBuilder replaces the whole query, so parameters outside the dictionary are dropped.
        return new UriBuilder(currentPageUrl) { Query = sb.ToString() }.ToString();
    }


    public static string UrlDecode(string url)
    {
        return WWW.UnEscapeURL(url);
    }
}
