using System.Diagnostics.Tracing;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     ステータス変更に関するログを表現します。
	/// </summary>
	[EventData]
	public class StatusChangedLogEvent : LogEvent
	{
		/// <summary>
		///     <see cref="BeforeState" /> プロパティの値を取得または設定します。
		/// </summary>
		public string BeforeState { get; set; }

		/// <summary>
		///     <see cref="AfterState" /> プロパティの値を取得または設定します。
		/// </summary>
		public string AfterState { get; set; }

		/// <summary>
		///     <see cref="StatusChangedLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		/// <param name="beforeState">状態変化前の状態</param>
		/// <param name="afterState">状態変化後の状態</param>
		public StatusChangedLogEvent(string message, string beforeState, string afterState)
			: base(message)
		{
			// Both states are stored as given. Nothing checks that they differ or that they are
			// non-null.
			this.BeforeState = beforeState;
			this.AfterState = afterState;
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public override void Write(EventSource eventSource)
		{
			// A null event source skips writing, and nameof ties the event name to this class
			// name.
			eventSource?.Write(nameof(StatusChangedLogEvent), this);
		}
	}
}
