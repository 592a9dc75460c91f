namespace Zalvalor
{
    /// <summary>
    /// Logger model, as answered by GET_DEVICETYPE
    /// </summary>
    public enum DeviceType : byte
    {
        T8K = 0x00,
        T8K_R3 = 0x01,
        T16K = 0x02,
        TH20K = 0x03,
        TH30K = 0x04,
        T8K_PT100 = 0x05,
        T8K_DRYICE = 0x06,
        T_LCD = 0x07
    }
}
