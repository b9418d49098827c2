using System.Runtime.CompilerServices;

namespace ZaldaNo.Framework.Logging
{
	/// <summary>
	///     ログの機能を持つクラスを表すインターフェースです。
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		///     デバッグ レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Debug(object message,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     例外を含むデバッグ レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Debug(object message,
			System.Exception exception,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     情報 レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Info(object message,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     例外を含む情報 レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Info(object message,
			System.Exception exception,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     警告 レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Warn(object message,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     例外を含む警告 レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Warn(object message,
			System.Exception exception,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     エラー レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Error(object message,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     例外を含むエラー レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Error(object message,
			System.Exception exception,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);


		/// <summary>
		///     致命的な エラー レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Fatal(object message,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);

		/// <summary>
		///     例外を含む致命的な エラー レベルのメッセージを記録します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="exception">例外</param>
		/// <param name="path">ファイルパス</param>
		/// <param name="line">行番号</param>
		void Fatal(object message,
			System.Exception exception,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0);
	}
}
