using System.Diagnostics.Tracing;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     単純なメッセージのログを表現します。
	/// </summary>
	[EventData]
	public class SimpleMessageLogEvent : LogEvent
	{
		/// <summary>
		///     <see cref="SimpleMessageLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		/// <param name="errorId">エラー Id</param>
		public SimpleMessageLogEvent(string message, string errorId = null)
			: base(message)
		{
			this.ErrorId = errorId;
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public override void Write(EventSource eventSource)
		{
			// A null event source skips writing. The event name follows the class name, so a
			// rename changes what listeners receive.
			eventSource?.Write(nameof(SimpleMessageLogEvent), this);
		}
	}
}
