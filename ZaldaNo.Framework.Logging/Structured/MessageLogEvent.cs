using System.Diagnostics.Tracing;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     システムメッセージに関するログを表現します。
	/// </summary>
	[EventData]
	public class MessageLogEvent : LogEvent
	{
		/// <summary>
		///     MessageId プロパティの値を取得または設定します。
		/// </summary>
		public string MessageId { get; set; }

		/// <summary>
		///     MessageNumber プロパティの値を取得または設定します。
		/// </summary>
		public string MessageNumber { get; set; }

		/// <summary>
		///     <see cref="MessageLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		/// <param name="messageId">Message ID</param>
		/// <param name="messageNumber">Message Number</param>
		public MessageLogEvent(string message, string messageId, string messageNumber)
			: base(message)
		{
			// Both values are stored exactly as given, null included.
			this.MessageId = messageId;
			this.MessageNumber = messageNumber;
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public override void Write(EventSource eventSource)
		{
			// A null event source makes this a no-op. The event name comes from nameof, so
			// renaming the class also renames the event that listeners see.
			eventSource?.Write(nameof(MessageLogEvent), this);
		}
	}
}
