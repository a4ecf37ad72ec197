// Stand-in for the Tweetinvi library, which no registry here serves: only the members that FormMain
// calls, doing the real calls over HTTP to the Twitter API at the base URL in the environment
// variable TWITTER_API_URL (by default http://localhost/, where stubs/server.py answers). Requests
// carry OAuth 1.0a headers signed with the PLAINTEXT method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using Tweetinvi.Models;

namespace Tweetinvi
{
    public static class Auth
    {
        // Each thread reads with the credentials that it set, so instances reading side by side
        // keep their own tokens.
        [ThreadStatic]
        private static ITwitterCredentials credentials;

        internal static ITwitterCredentials Credentials
        {
            get { return credentials; }
        }

        public static void SetCredentials(ITwitterCredentials newCredentials)
        {
            credentials = newCredentials;
        }
    }

    public static class Trends
    {
        public static IPlaceTrends GetTrendsAt(long woeid)
        {
            // A failed request throws here, where Tweetinvi, which swallows web exceptions by
            // default, gives null instead.
            object[] places = (object[])TwitterApi.Json(TwitterApi.Call("GET", "/1.1/trends/place.json?id=" + woeid, Auth.Credentials, null, null));
            object[] trends = (object[])((Dictionary<string, object>)places[0])["trends"];

            return new PlaceTrends(trends.Select(trend => new Trend((string)((Dictionary<string, object>)trend)["name"])).ToList());
        }
    }

    /// <summary>
    /// PIN-based sign-in: a request token, the authorize page that shows the PIN, and the PIN
    /// exchanged for an access token.
    /// </summary>
    public static class AuthFlow
    {
        public static IAuthenticationContext InitAuthentication(ITwitterCredentials appCredentials)
        {
            Dictionary<string, string> reply = TwitterApi.Form(TwitterApi.Call("POST", "/oauth/request_token", appCredentials, null, null, "oauth_callback", "oob"));

            return new AuthenticationContext(appCredentials, reply["oauth_token"], reply["oauth_token_secret"]);
        }

        public static ITwitterCredentials CreateCredentialsFromVerifierCode(string verifierCode, IAuthenticationContext authContext)
        {
            AuthenticationContext context = (AuthenticationContext)authContext;
            Dictionary<string, string> reply = TwitterApi.Form(TwitterApi.Call("POST", "/oauth/access_token", context.AppCredentials, context.Token, context.TokenSecret, "oauth_verifier", verifierCode));

            return new TwitterCredentials(context.AppCredentials.ConsumerKey, context.AppCredentials.ConsumerSecret, reply["oauth_token"], reply["oauth_token_secret"]);
        }
    }

    public static class User
    {
        /// <summary>
        /// The user of the credentials set on this thread.
        /// </summary>
        public static AuthenticatedUser GetAuthenticatedUser()
        {
            // The reply is not read, and a rejected token throws, where Tweetinvi by default gives
            // null; the user returned carries only the credentials, with none of the account's
            // fields.
            TwitterApi.Call("GET", "/1.1/account/verify_credentials.json", Auth.Credentials, null, null);

            return new AuthenticatedUser(Auth.Credentials);
        }
    }

    public class AuthenticatedUser
    {
        private readonly ITwitterCredentials credentials;

        internal AuthenticatedUser(ITwitterCredentials credentials)
        {
            this.credentials = credentials;
        }

        public Dictionary<string, object> GetAccountSettings()
        {
            return (Dictionary<string, object>)TwitterApi.Json(TwitterApi.Call("GET", "/1.1/account/settings.json", this.credentials, null, null));
        }
    }

    internal static class TwitterApi
    {
        private static readonly string baseUrl = (Environment.GetEnvironmentVariable("TWITTER_API_URL") ?? "http://localhost/").TrimEnd('/');

        /// <summary>
        /// Sends one request. token and tokenSecret stand in for the credentials' access token
        /// when given; extras are more oauth_ name and value pairs. A failure status throws.
        /// </summary>
        internal static string Call(string method, string path, ITwitterCredentials credentials, string token, string tokenSecret, params string[] extras)
        {
            token = token ?? credentials.AccessToken;
            tokenSecret = tokenSecret ?? credentials.AccessTokenSecret;

            // Tweetinvi signs with HMAC-SHA1 and adds a nonce and timestamp; this stub sends only
            // the escaped secrets, joined by "&", as the signature.
            List<string> oauth = new List<string>()
            {
                Pair("oauth_consumer_key", credentials.ConsumerKey),
                Pair("oauth_signature_method", "PLAINTEXT"),
                Pair("oauth_signature", Uri.EscapeDataString(credentials.ConsumerSecret ?? string.Empty) + "&" + Uri.EscapeDataString(tokenSecret ?? string.Empty)),
                Pair("oauth_version", "1.0")
            };

            if (!string.IsNullOrEmpty(token))
            {
                oauth.Add(Pair("oauth_token", token));
            }

            for (int i = 0; i + 1 < extras.Length; i += 2)
            {
                oauth.Add(Pair(extras[i], extras[i + 1]));
            }

            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers[HttpRequestHeader.Authorization] = "OAuth " + string.Join(", ", oauth);

                // POST requests send an empty body, so extra parameters travel only in the
                // Authorization header, not in the form body as Tweetinvi sends them.
                return method == "POST" ? client.UploadString(baseUrl + path, string.Empty) : client.DownloadString(baseUrl + path);
            }
        }

        /// <summary>
        /// The sign-in page that shows the PIN for a request token.
        /// </summary>
        internal static string AuthorizeUrl(string token)
        {
            return baseUrl + "/oauth/authorize?oauth_token=" + Uri.EscapeDataString(token);
        }

        private static string Pair(string name, string value)
        {
            return string.Format("{0}=\"{1}\"", name, Uri.EscapeDataString(value ?? string.Empty));
        }

        internal static object Json(string text)
        {
            return new JavaScriptSerializer().DeserializeObject(text);
        }

        /// <summary>
        /// Parses a reply such as "oauth_token=a&amp;oauth_token_secret=b".
        /// </summary>
        internal static Dictionary<string, string> Form(string text)
        {
            return text.Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : string.Empty);
        }
    }
}

namespace Tweetinvi.Models
{
    public interface ITwitterCredentials
    {
        string ConsumerKey { get; }
        string ConsumerSecret { get; }
        string AccessToken { get; }
        string AccessTokenSecret { get; }
    }

    public class TwitterCredentials : ITwitterCredentials
    {
        public string ConsumerKey { get; private set; }
        public string ConsumerSecret { get; private set; }
        public string AccessToken { get; private set; }
        public string AccessTokenSecret { get; private set; }

        public TwitterCredentials(string consumerKey, string consumerSecret)
            : this(consumerKey, consumerSecret, null, null)
        {
        }

        public TwitterCredentials(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
        {
            this.ConsumerKey = consumerKey;
            this.ConsumerSecret = consumerSecret;
            this.AccessToken = accessToken;
            this.AccessTokenSecret = accessTokenSecret;
        }
    }

    public interface IPlaceTrends
    {
        List<Trend> Trends { get; }
    }

    internal class PlaceTrends : IPlaceTrends
    {
        public List<Trend> Trends { get; private set; }

        internal PlaceTrends(List<Trend> trends)
        {
            this.Trends = trends;
        }
    }

    public class Trend
    {
        public string Name { get; private set; }

        internal Trend(string name)
        {
            this.Name = name;
        }
    }

    public interface IAuthenticationContext
    {
        string AuthorizationURL { get; }
    }

    internal class AuthenticationContext : IAuthenticationContext
    {
        internal readonly ITwitterCredentials AppCredentials;
        internal readonly string Token;
        internal readonly string TokenSecret;

        public string AuthorizationURL { get; private set; }

        internal AuthenticationContext(ITwitterCredentials appCredentials, string token, string tokenSecret)
        {
            this.AppCredentials = appCredentials;
            this.Token = token;
            this.TokenSecret = tokenSecret;
            this.AuthorizationURL = TwitterApi.AuthorizeUrl(token);
        }
    }
}
