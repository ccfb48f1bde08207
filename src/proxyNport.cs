namespace IE_Proxy_Switch
{
    /// <summary>
    /// One named proxy: a line "name;ip;port" of proxies.txt.
    /// </summary>
    public class proxyNport
    {
        public string name;
        public string proxyIP;
        public string port;

        public proxyNport()
        {
        }

        public proxyNport(string name, string proxyIP, string port)
        {
            this.name = name;
            this.proxyIP = proxyIP;
            this.port = port;
        }
    }
}
