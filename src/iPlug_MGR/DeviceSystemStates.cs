namespace Zalvalor
{
    /// <summary>
    /// Logger status, as answered by GET_SYSTEM_STATUS
    /// </summary>
    public enum DeviceSystemStates : byte
    {
        BLANK = 0x00,
        READY = 0x01,
        LOGGING = 0x02,
        STOPPED = 0x03,
        ERROR = 0x04
    }
}
