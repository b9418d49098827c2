using System;
using System.Diagnostics.Tracing;
using System.Runtime.CompilerServices;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     ログの機能を持つクラスを表すインターフェースです。
	/// </summary>
	public interface ILogger2 : ILogger
	{
		/// <summary>
		///     ログに埋め込む名前を取得します。
		/// </summary>
		string Name { get; }

		/// <summary>
		///     ログを記録します。
		/// </summary>
		/// <param name="level">ログの重要度</param>
		/// <param name="log">このインターフェース用のログイベント</param>
		/// <param name="option">ログイベントへの自動入力に関するオプション</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Write(EventLevel level, LogEvent log, LogEventOption option = LogEventOption.AutoFillRequiredIfNull,
			Exception exception = null,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);
	}
}
