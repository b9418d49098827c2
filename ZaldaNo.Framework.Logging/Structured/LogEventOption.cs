using System;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     ログイベントに関するオプションを表現します。
	/// </summary>
	[Flags]
	public enum LogEventOption
	{
		/// <summary>
		///     指定なし
		/// </summary>
		None = 0,

		/// <summary>
		///     <see cref="LogEvent.TimeStamp" />を自動で補完するかどうか
		/// </summary>
		AutoFillTimestamp = 1,

		/// <summary>
		///     <see cref="LogEvent.Level" />を自動で補完するかどうか
		/// </summary>
		AutoFillLevel = 2,

		/// <summary>
		///     <see cref="LogEvent.Category" />を自動で補完するかどうか
		/// </summary>
		AutoFillCategory = 4,

		/// <summary>
		///     <see cref="LogEvent.EntryAssembly" />を自動で補完するかどうか
		/// </summary>
		AutoFillEntryAssembly = 8,

		/// <summary>
		///     <see cref="LogEvent.ThreadId" />を自動で補完するかどうか
		/// </summary>
		AutoFillCurrentThreadId = 16,

		/// <summary>
		///     <see cref="LogEvent.SourceFileName" />を自動で補完するかどうか
		/// </summary>
		AutoFillSourceFileName = 32,

		/// <summary>
		///     <see cref="LogEvent.SourceLineNumber" />を自動で補完するかどうか
		/// </summary>
		AutoFillSourceLineNumber = 64,

		/// <summary>
		///     <see cref="LogEvent.CpuUsage" />を自動で補完するかどうか
		/// </summary>
		AutoFillCpuUsage = 256,

		/// <summary>
		///     <see cref="LogEvent.MemoryUsage" />を自動で補完するかどうか
		/// </summary>
		AutoFillMemoryUsage = 512,

		/// <summary>
		///     自動補完で値が埋まった場合に補完を行わないかどうか
		/// </summary>
		DoNotOverwrite = 4096,

		/// <summary>
		///     すべての必須項目を自動で補完するかどうか
		/// </summary>
		AutoFillRequired = AutoFillTimestamp | AutoFillLevel | AutoFillCategory | AutoFillEntryAssembly | AutoFillCurrentThreadId | AutoFillSourceLineNumber | AutoFillSourceFileName,

		/// <summary>
		///     すべての必須項目が未設定の場合に自動で補完するかどうか
		/// </summary>
		AutoFillRequiredIfNull = DoNotOverwrite | AutoFillRequired,

		/// <summary>
		///     すべて自動で補完するかどうか
		/// </summary>
		AutoFillAll = AutoFillTimestamp | AutoFillLevel | AutoFillCategory | AutoFillEntryAssembly | AutoFillCurrentThreadId
		              | AutoFillSourceFileName | AutoFillSourceLineNumber | AutoFillCpuUsage | AutoFillMemoryUsage,

		/// <summary>
		///     すべて未設定の場合に自動で補完するかどうか
		/// </summary>
		AutoFillAllIfNull = DoNotOverwrite | AutoFillAll
	}
}
