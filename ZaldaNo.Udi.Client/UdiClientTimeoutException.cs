/*
 * Marks a request that got no reply, reported with error code -1 and the message "Receive failed".
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace ZaldaNo.Udi.Client
{
    [Serializable]
    public class UdiClientTimeoutException : UdiClientException
    {
        public UdiClientTimeoutException() : base(-1, "Receive failed")
        {
        }

        protected UdiClientTimeoutException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
