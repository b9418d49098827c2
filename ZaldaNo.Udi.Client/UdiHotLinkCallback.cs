/*
 * Adapts a typed hot-link delegate to one Execute method that takes a raw server message. Each
 * subclass decodes the message payload as doubles or strings and passes the parameter ID, indexes,
 * job ID and decoded values to its delegate.
 */
using System;
using System.Collections.ObjectModel;

using ZaldaNo.Udi.Protocol;

namespace ZaldaNo.Udi.Client
{
    /// <summary> ホットリンクのコールバック処理 </summary>
    internal abstract class AbstractHotLinkCallback
    {
        /// <summary>コールバック処理の実行</summary>
        /// <param name="message">UDIサーバーからのメッセージ</param>
        public abstract void Execute(UdiRawServerMessage message);
    }

    internal class HotLinkCallbackDouble : AbstractHotLinkCallback
    {
        /// <summary>
        /// A null delegate is rejected here, so Execute never invokes a null delegate.
        /// </summary>
        public HotLinkCallbackDouble(GetDoubleHotLinkCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback", "callback != null");
            }

            m_callback = callback;
        }

        //// <inheritdoc />
        public override void Execute(UdiRawServerMessage message)
        {
            // The payload is decoded before the delegate runs, so a decode failure throws before
            // user code is reached.
            ReadOnlyCollection<double> data = message.GetDataAsDouble();
            m_callback(message.ParameterId, message.Indexes, message.JobId, data);
        }

        private GetDoubleHotLinkCallback m_callback;
    }

    internal class HotLinkCallbackString : AbstractHotLinkCallback
    {
        public HotLinkCallbackString(GetStringHotLinkCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback", "callback != null");
            }

            m_callback = callback;
        }

        //// <inheritdoc />
        public override void Execute(UdiRawServerMessage message)
        {
            // Same flow as the double variant, but the payload is decoded as strings.
            ReadOnlyCollection<string> data = message.GetDataAsString();
            m_callback(message.ParameterId, message.Indexes, message.JobId, data);
        }

        private GetStringHotLinkCallback m_callback;
    }
}
