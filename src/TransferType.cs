namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// Which transfer form asks for the unit's firmware version check.
    /// </summary>
    public enum TransferType
    {
        DOWNLOAD,
        UPLOAD
    }
}
