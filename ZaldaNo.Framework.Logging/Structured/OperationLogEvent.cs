using System.Diagnostics.Tracing;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     操作ログを表現します。
	/// </summary>
	[EventData]
	public class OperationLogEvent : LogEvent
	{
		/// <summary>
		///     <see cref="TargetType" /> の値を取得または設定します。
		/// </summary>
		public string TargetType { get; set; }

		/// <summary>
		///     <see cref="TargetKey" /> の値を取得または設定します。
		/// </summary>
		public string TargetKey { get; set; }

		/// <summary>
		///     <see cref="LabelResourceKey" /> の値を取得または設定します。
		/// </summary>
		public string LabelResourceKey { get; set; }

		/// <summary>
		///     <see cref="LabelResourceValue" /> の値を取得または設定します。
		/// </summary>
		public string LabelResourceValue { get; set; }

		/// <summary>
		///     <see cref="EventName" /> の値を取得または設定します。
		/// </summary>
		public string EventName { get; set; }

		/// <summary>
		///     <see cref="Status" /> の値を取得または設定します。
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		///     <see cref="UserId" /> の値を取得または設定します。
		/// </summary>
		public string UserId { get; set; }

		/// <summary>
		///     <see cref="OperationLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		/// <param name="targetType">対象データ型</param>
		/// <param name="targetKey">対象データキー</param>
		/// <param name="labelResourceKey">操作対象物表示リソースキー</param>
		/// <param name="labelResourceValue">操作対象物表示リソース値</param>
		/// <param name="eventName">イベント名</param>
		/// <param name="status">処理成否</param>
		public OperationLogEvent(string message, string targetType, string targetKey,
			string labelResourceKey, string labelResourceValue,
			string eventName, string status = null)
			: base(message)
		{
			// Values are stored as given without checks. UserId is not set here and stays null
			// unless it is assigned afterwards.
			this.TargetType = targetType;
			this.TargetKey = targetKey;
			this.LabelResourceKey = labelResourceKey;
			this.LabelResourceValue = labelResourceValue;
			this.EventName = eventName;
			// Status is null when the outcome is not passed.
			this.Status = status;
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public override void Write(EventSource eventSource)
		{
			// A null event source makes this a no-op. The public properties, including those of
			// LogEvent, go out as the payload under the class name taken from nameof.
			eventSource?.Write(nameof(OperationLogEvent), this);
		}
	}
}
