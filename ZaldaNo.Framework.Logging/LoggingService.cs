using System;
using System.Diagnostics.Tracing;

namespace ZaldaNo.Framework.Logging
{
	/// <summary>
	///     log4net と <see cref="EventSource" /> にログを記録するサービスです。
	/// </summary>
	public class LoggingService : ILoggingService
	{
		/// <summary>
		///     既定のサービスを取得します。
		/// </summary>
		public static LoggingService Default { get; } = new LoggingService();

		/// <summary>
		///     構造化ログの書き込み先を取得します。
		/// </summary>
		public EventSource EventSource { get; } = new EventSource("ZaldaNo-Framework-Logging", EventSourceSettings.EtwSelfDescribingEventFormat);

		/// <summary>
		///     指定したカテゴリーのログの記録を行うクラスのインスタンスを取得します。
		/// </summary>
		/// <param name="category">ログのカテゴリー (文字列または型)</param>
		/// <returns>指定したカテゴリーのログの記録を行うクラスのインスタンス</returns>
		public ILogger GetLogger(object category = null)
		{
			// For a Type, only its short name without the namespace is used, so types with the
			// same name share a category. A null category becomes "ZaldaNo".
			string name = (category as Type)?.Name ?? category?.ToString() ?? "ZaldaNo";
			return new Logger(name, this);
		}

		/// <summary>
		///     ログ出力用のサービスをシャットダウンします。
		/// </summary>
		public void Shutdown()
		{
			// This affects log4net only. The EventSource is left as it is.
			log4net.LogManager.Shutdown();
		}
	}
}
