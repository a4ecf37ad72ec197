/*
 * Holds one instance window's settings as public fields, which FormLauncher saves to and loads
 * from instances.xml through XmlSerializer.
 */
namespace dummyReader
{
    /// <summary>
    /// The saved settings of one FormMain window.
    /// </summary>
    public class Instance
    {
        public string name;
        public string MySQLServer;
        public string MySQLUserid;
        public string MySQLPassword;
        public string DatabaseName;
        public int clockInterval;
        public bool enabled;
        public string flowURL;
        public string contentGroup;
        /// <summary>
        /// Place names joined by '|', as "Nowhere|Canada" in the tests.
        /// </summary>
        public string locations;
        public int maxTrends;
        public string accessKey;
        public string accessSecret;
    }
}
