using System;
using System.Diagnostics.Tracing;
using System.Text;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     例外のログを表現します。
	/// </summary>
	[EventData]
	public class ExceptionLogEvent : LogEvent
	{
		/// <summary>
		///     <see cref="System.Exception.Source" /> プロパティの値を取得または設定します。
		/// </summary>
		public string Source { get; set; }

		/// <summary>
		///     <see cref="System.Exception.StackTrace" /> プロパティの値を取得または設定します。
		/// </summary>
		public string StackTrace { get; set; }

		/// <summary>
		///     <see cref="System.Exception.TargetSite" /> プロパティの値を取得または設定します。
		/// </summary>
		public string TargetSite { get; set; }

		/// <summary>
		///     <see cref="System.Exception.HResult" /> プロパティの値を取得または設定します。
		/// </summary>
		public int HResult { get; set; }

		/// <summary>
		///     <see cref="ExceptionLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="ex">例外</param>
		public ExceptionLogEvent(Exception ex)
			: this(ex?.Message, ex)
		{
		}

		/// <summary>
		///     <see cref="ExceptionLogEvent" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="message">ログに書き込むメッセージ</param>
		/// <param name="ex">例外</param>
		public ExceptionLogEvent(string message, Exception ex)
			: base(message)
		{
			// With a null exception, only the message is set. Source and TargetSite stay null, and
			// HResult stays 0.
			if (ex != null)
			{
				Source = ex.Source;
				// This holds the whole nested description, including Data entries and inner
				// exceptions, not just ex.StackTrace.
				StackTrace = DescribeException(ex);
				TargetSite = ex.TargetSite?.Name;
				HResult = ex.HResult;
			}
		}

		/// <summary>
		///     このイベントをログとして書き込みます。
		/// </summary>
		/// <param name="eventSource">ログの書き込み先</param>
		public override void Write(EventSource eventSource)
		{
			// Writes under the event name "ExceptionLogEvent". It does nothing when no event
			// source is given.
			eventSource?.Write("ExceptionLogEvent", this);
		}

		/// <summary>
		///     現在のオブジェクトを表す <see cref="string" /> を取得します。
		/// </summary>
		/// <returns>現在のオブジェクトを表す <see cref="string" /></returns>
		public override string ToString()
		{
			return $"{base.ToString()} {StackTrace}";
		}

		/// <summary>
		/// Builds nested XML-style text. For example, one inner exception gives &lt;Exception
		/// ...&gt;...&lt;InnerException depth='1'&gt;&lt;Exception
		/// ...&gt;...&lt;/Exception&gt;&lt;/InnerException&gt;&lt;/Exception&gt;. It recurses once
		/// per level of the inner-exception chain.
		/// </summary>
		private static string DescribeException(Exception ex, StringBuilder message = null, int depth = 0)
		{
			message = message ?? new StringBuilder();
			message.Append(FormattableString.Invariant($"<Exception type='{ex.GetType()}'>"));
			message.Append(FormattableString.Invariant($"<Message>{ex.Message}</Message>"));
			message.Append("<StackTrace><![CDATA[");
			message.Append(ex.StackTrace);
			message.Append("]]></StackTrace>");
			if (ex.Data.Count > 0)
			{
				foreach (object key in ex.Data.Keys)
				{
					object value = ex.Data[key];
					message.Append(FormattableString.Invariant($"<Data key='{key}' value='{value}'/>"));
				}
			}

			if (ex.InnerException != null)
			{
				// The first inner exception gets depth 1.
				depth++;
				message.Append(FormattableString.Invariant($"<InnerException depth='{depth}'>"));
				DescribeException(ex.InnerException, message, depth);
				message.Append("</InnerException>");
			}

			message.Append("</Exception>");
			return message.ToString();
		}
	}
}
