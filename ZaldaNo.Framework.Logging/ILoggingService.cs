namespace ZaldaNo.Framework.Logging
{
	/// <summary>
	///     ログの機能を提供するサービスを表すインターフェースです。
	/// </summary>
	public interface ILoggingService
	{
		/// <summary>
		///     指定したカテゴリーのログの記録を行うクラスのインスタンスを取得します。
		/// </summary>
		/// <param name="category">ログのカテゴリー</param>
		/// <returns>指定したカテゴリーのログの記録を行うクラスのインスタンス</returns>
		ILogger GetLogger(object category = null);

		/// <summary>
		///     ログ出力用のサービスをシャットダウンします。
		/// </summary>
		void Shutdown();
	}
}
