/*
 * Carries a UDI error code alongside the exception message. When only a code is supplied, the
 * message is derived from the UdiError enum. The code survives serialization under the key
 * "UdiErrorCode".
 */
using System;
using System.Runtime.Serialization;
using ZaldaNo.Udi.Protocol;

namespace ZaldaNo.Udi.Client
{
    [Serializable]
    public class UdiClientException : Exception
    {
        /// <summary>
        /// With no arguments the code is 0, and the message comes from ConvertToErrorString(0).
        /// </summary>
        public UdiClientException() : this(0)
        {
        }

        public UdiClientException(string message) : this(0, message)
        {
        }

        public UdiClientException(string message, Exception innerException) : this(0, message, innerException)
        {
        }

        public UdiClientException(int udiErrorCode) : this(udiErrorCode, ConvertToErrorString(udiErrorCode))
        {
        }

        public UdiClientException(int udiErrorCode, string message) : base(message)
        {
            UdiErrorCode = udiErrorCode;
        }

        public UdiClientException(int udiErrorCode, string message, Exception innerException) : base(message, innerException)
        {
            UdiErrorCode = udiErrorCode;
        }

        protected UdiClientException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one written in GetObjectData, or deserialization fails.
            UdiErrorCode = info.GetInt32("UdiErrorCode");
        }

        public int UdiErrorCode { get; private set; }

        /// <inheritdoc/>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info", "info != null");
            }

            info.AddValue("UdiErrorCode", UdiErrorCode);

            base.GetObjectData(info, context);
        }

        private static string ConvertToErrorString(int intUdiError)
        {
            string strError = "Unknown Error";

            UdiError udiError = ConvertToUdiError(intUdiError);

            // A nonzero code is reported as "Unknown Error" only when the cast yields the enum
            // default; otherwise the enum's ToString supplies the text.
            if ((udiError == default(UdiError)) && (intUdiError != 0))
            {
                strError = "Unknown Error";
            }
            else
            {
                strError = udiError.ToString();
            }

            return strError;
        }

        private static UdiError ConvertToUdiError(int intUdiError)
        {
            return (UdiError)intUdiError;
        }
    }
}
