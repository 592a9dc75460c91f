/*
 * Carries a refresh failure message, which Device.Refresh prefixes with the logger's name and id.
 */
using System;

namespace Zalvalor
{
    class DeviceRefreshException : Exception
    {
        public DeviceRefreshException(string message) : base(message)
        {
        }
    }
}
