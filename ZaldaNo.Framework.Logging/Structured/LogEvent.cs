using System;
using System.Diagnostics.Tracing;
using System.Globalization;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     ログを表現する各サブクラスのベースとなる抽象クラスです。
	/// </summary>
	[EventData]
	public abstract class LogEvent
	{
		/// <summary>
		///     <see cref="DateTime" /> プロパティの値を取得または設定します。
		/// </summary>
		public DateTime TimeStamp { get; set; }

		/// <summary>
		///     <see cref="DateTime" /> プロパティの値をローカルタイム表記で取得します。
		/// </summary>
		public string LocalTime => TimeStamp.ToLocalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzzz", CultureInfo.InvariantCulture);

		/// <summary>
		///     <see cref="EventLevel" /> プロパティの値を取得または設定します。
		/// </summary>
		public EventLevel Level { get; set; }

		/// <summary>
		///     <see cref="Category" /> プロパティの値を取得または設定します。
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		///     <see cref="Message" /> プロパティの値を取得または設定します。
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		///     <see cref="ErrorId" /> プロパティの値を取得または設定します。
		/// </summary>
		public string ErrorId { get; set; }

		/// <summary>
		///     <see cref="EntryAssembly" /> プロパティの値を取得または設定します。
		/// </summary>
		public string EntryAssembly { get; set; }

		/// <summary>
		///     <see cref="ThreadId" /> プロパティの値を取得または設定します。
		/// </summary>
		public int ThreadId { get; set; }

		/// <summary>
		///     <see cref="SourceFileName" /> プロパティの値を取得または設定します。
		/// </summary>
		public string SourceFileName { get; set; }

		/// <summary>
		///     <see cref="SourceLineNumber" /> プロパティの値を取得または設定します。
		/// </summary>
		public int SourceLineNumber { get; set; }

		/// <summary>
		///     <see cref="CpuUsage" /> プロパティの値を取得または設定します。
		/// </summary>
		public int CpuUsage { get; set; }

		/// <summary>
		///     <see cref="MemoryUsage" /> プロパティの値を取得または設定します。
		/// </summary>
		public int MemoryUsage { get; set; }

		/// <summary>
		///     <see cref="LogEvent" /> クラスの新しいインスタンスを生成します。
		///     このコンストラクターは継承専用です。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		protected LogEvent(string message)
		{
			// Only Message is set here. TimeStamp stays DateTime.MinValue, ThreadId and the
			// numeric fields stay 0, and the other strings stay null until they are assigned.
			this.Message = message;
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public abstract void Write(EventSource eventSource);

		/// <summary>
		///     現在のオブジェクトを表す <see cref="string" /> を取得します。
		/// </summary>
		/// <returns>現在のオブジェクトを表す <see cref="string" /></returns>
		public override string ToString()
		{
			// Without a file name the location adds nothing, so only the message is returned, and
			// that may itself be null.
			if (string.IsNullOrEmpty(this.SourceFileName))
			{
				return this.Message;
			}

			// Zero is the CallerLineNumber default and means no known line, so only the file name
			// is shown, e.g. "Saved (Main.cs)".
			if (this.SourceLineNumber == 0)
			{
				return FormattableString.Invariant($"{this.Message} ({this.SourceFileName})");
			}

			return FormattableString.Invariant($"{this.Message} ({this.SourceFileName}:{this.SourceLineNumber})");
		}
	}
}
