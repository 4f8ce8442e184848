// Stands in for Mono.Android's Android.Net.Uri: parses a URI string into scheme, host, path and
// query, as android.net.Uri.parse does.
using System;
using System.Collections.Generic;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _uriString;

        Uri(string uriString)
        {
            _uriString = uriString;
            var rest = uriString;
            var hashIndex = rest.IndexOf('#');
            if (hashIndex >= 0)
            {
                rest = rest.Substring(0, hashIndex);
            }
            var colonIndex = rest.IndexOf(':');
            var slashIndex = rest.IndexOf('/');
            if (colonIndex > 0 && (slashIndex < 0 || colonIndex < slashIndex))
            {
                Scheme = rest.Substring(0, colonIndex);
                rest = rest.Substring(colonIndex + 1);
            }
            var queryIndex = rest.IndexOf('?');
            if (queryIndex >= 0)
            {
                Query = rest.Substring(queryIndex + 1);
                rest = rest.Substring(0, queryIndex);
            }
            if (rest.StartsWith("//", StringComparison.Ordinal))
            {
                rest = rest.Substring(2);
                var pathIndex = rest.IndexOf('/');
                var authority = pathIndex >= 0 ? rest.Substring(0, pathIndex) : rest;
                Path = pathIndex >= 0 ? rest.Substring(pathIndex) : "";
                var atIndex = authority.LastIndexOf('@');
                var hostAndPort = atIndex >= 0 ? authority.Substring(atIndex + 1) : authority;
                var portIndex = hostAndPort.LastIndexOf(':');
                if (portIndex >= 0 && int.TryParse(hostAndPort.Substring(portIndex + 1), out _))
                {
                    hostAndPort = hostAndPort.Substring(0, portIndex);
                }
                Host = hostAndPort.Length > 0 ? hostAndPort : null;
            }
            else
            {
                // For an opaque URI such as "package:name", this stub keeps the part after the
                // scheme as Path, unlike Android, whose getPath gives null.
                Path = rest;
            }
        }

        public static Uri Parse(string uriString)
        {
            if (uriString == null)
                throw new ArgumentNullException(nameof(uriString));
            return new Uri(uriString);
        }

        public string Scheme { get; }

        public string Host { get; }

        public string Path { get; }

        public string Query { get; }

        /// <summary>The decoded value of the first query parameter with this name, or null.</summary>
        public string GetQueryParameter(string key)
        {
            // An opaque URI still yields parameters here, unlike Android, whose getQueryParameter
            // throws UnsupportedOperationException on one.
            foreach (var pair in QueryPairs())
            {
                if (pair.Key == key)
                    return pair.Value;
            }
            return null;
        }

        /// <summary>The distinct query parameter names, decoded, in order.</summary>
        public ICollection<string> GetQueryParameterNames()
        {
            var names = new List<string>();
            foreach (var pair in QueryPairs())
            {
                if (!names.Contains(pair.Key))
                    names.Add(pair.Key);
            }
            return names;
        }

        IEnumerable<KeyValuePair<string, string>> QueryPairs()
        {
            if (string.IsNullOrEmpty(Query))
                yield break;
            foreach (var part in Query.Split('&'))
            {
                if (part.Length == 0)
                    continue;
                var equalsIndex = part.IndexOf('=');
                var name = equalsIndex >= 0 ? part.Substring(0, equalsIndex) : part;
                var value = equalsIndex >= 0 ? part.Substring(equalsIndex + 1) : "";
                yield return new KeyValuePair<string, string>(Decode(name), Decode(value));
            }
        }

        static string Decode(string s) => System.Net.WebUtility.UrlDecode(s);

        public override string ToString() => _uriString;
    }
}
