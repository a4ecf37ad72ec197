using System.Collections.Generic;

namespace dummyReader
{
    public static class Globals
    {
        /// <summary>
        /// Set when the program exits, so the closing instance windows save themselves instead of
        /// asking to be deleted.
        /// </summary>
        public static bool exit = false;

        /// <summary>
        /// Filled by the instance windows as they close on exit, then saved.
        /// </summary>
        public static List<Instance> instances = new List<Instance>();

        /// <summary>
        /// Twitter place name to its WOEID.
        /// </summary>
        public static Dictionary<string, long> locations = new Dictionary<string, long>()
        {
            { "Worldwide", 1 },
            { "United States", 23424977 },
            { "United Kingdom", 23424975 },
            { "Canada", 23424775 },
            { "New York", 2459115 },
            { "London", 44418 }
        };

        public static string consumerKey = "dummyReader-consumer-key";
        public static string consumerSecret = "dummyReader-consumer-secret";

        /// <summary>
        /// The app's shared access token, used by every instance that has none of its own.
        /// </summary>
        public static string accessKey = "dummyReader-app-token";
        public static string accessSecret = "dummyReader-app-token-secret";
    }
}
