namespace DorsaTro
{
    /// <summary>
    /// How the terminal is reached.
    /// </summary>
    public class ZalreviaPosConfiguration
    {
        public ZalreviaPosConfiIngenicoEth IngenicoEth { get; set; }
    }

    /// <summary>
    /// The terminal's address on the network.
    /// </summary>
    public class ZalreviaPosConfiIngenicoEth
    {
        public string IPAddress { get; set; }
        public string Port { get; set; }
    }
}
