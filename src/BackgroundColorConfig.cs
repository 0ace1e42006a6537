/*
 * Wraps one color setting, kept as an unparsed string, in a struct.
 */
namespace NetworkMoniteringnitWellatia7
{
    public struct BackgroundColorConfig
    {
        public string color;
        public BackgroundColorConfig(string color)
        {
            this.color = color;
        }
    }
}
