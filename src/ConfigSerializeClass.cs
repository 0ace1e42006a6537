/*
 * Plain value structs that carry network, port, server name, password, H.264 refresh time, camera
 * time adjustment, audio output, power button, NTP and DNS settings. Every field is a public
 * string set by a one-argument constructor, except NetworkConfig, which takes three. No parsing or
 * range check happens here, so any text, including null or an empty string, is stored as given.
 */
namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// Groups address, mask and gateway so the three values are passed together. Each one is kept
    /// in whatever text form the caller supplies.
    /// </summary>
    public struct NetworkConfig
    {
        public string ipAddress;
        public string subnetMask;
        public string gateway;

        public NetworkConfig(string ipAddress, string subnetMask, string gateway)
        {
            this.ipAddress = ipAddress;
            this.subnetMask = subnetMask;
            this.gateway = gateway;
        }
    }
    public struct PortConfig
    {
        /// <summary>
        /// Kept as text, not a number, so a port value outside 0–65535 is not rejected here.
        /// </summary>
        public string port;

        public PortConfig(string port)
        {
            this.port = port;
        }
    }

    public struct ServerNameConfig
    {
        public string serverName;

        public ServerNameConfig(string serverName)
        {
            this.serverName = serverName;
        }
    }
    public struct WellatiaConfig
    {
        /// <summary>
        /// Held in a plain string field with no transformation.
        /// </summary>
        public string passwd;

        public WellatiaConfig(string passwd)
        {
            this.passwd = passwd;
        }
    }


    public struct H264RefreshConfig
    {
        /// <summary>
        /// Stored as text; the unit is not fixed by this struct.
        /// </summary>
        public string refreshTime;

        public H264RefreshConfig(string refreshTime)
        {
            this.refreshTime = refreshTime;
        }
    }

    public struct CameraTimeAdjustConfig
    {

        public string cameraTimeAdj;

        public CameraTimeAdjustConfig(string cameraTimeAdj)
        {
            this.cameraTimeAdj = cameraTimeAdj;
        }
    }
    
    public struct AudioConfig
    {

        public string output;

        public AudioConfig(string output)
        {
            this.output = output;
        }
    }
    public struct PowerButtonConfig
    {

        public string powerButton;

        public PowerButtonConfig(string powerButton)
        {
            this.powerButton = powerButton;
        }
    }

    public struct NtpConfig
    {
        public string ntpAddress;

        public NtpConfig(string ntpAddress)
        {
            this.ntpAddress = ntpAddress;
        }
    }

    public struct ResolvHeadConfig
    {
        /// <summary>
        /// Carries a single DNS address; the struct has room for only one.
        /// </summary>
        public string dnsAddress;

        public ResolvHeadConfig(string dnsAddress)
        {
            this.dnsAddress = dnsAddress;
        }
    }
}
