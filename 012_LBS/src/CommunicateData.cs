/*
 * Holds the PC address and one scale's network settings, all as strings, for XML serialization.
 */
namespace LBS
{
    public class CommunicateData
    {
        public string ipPcAddress;

        public ScaleData scaleDat;

        public struct ScaleData {
            public string masterAddress;
            public string ipAddress;
            public string rxPort;
            public string txPort;
            public string group;
            public string modelScale;
        }
    }
}
