/*
 * Fills in the fields of a LogEvent that a logger leaves unset, as chosen by a LogEventOption bit
 * set held by each instance. The constructor sets up the CPU and memory performance counters once
 * per process when UsePerformanceCounter is on, and these counters live in static properties
 * shared by every instance. AutoFill then runs one step per field in a fixed order. Each step asks
 * ShouldFill whether to write its field. Counter names are looked up in the local language through
 * GetPerformanceCounterName, and the total physical memory is read once over WMI and cached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace ZaldaNo.Framework.Logging.Structured
{
	/// <summary>
	///     ログイベントの自動補完を行います。
	/// </summary>
	public class LogEventAutoFill
	{
		/// <summary>
		///     パフォーマンスカウンターを使用するかどうかを示す値を取得または設定します。
		/// </summary>
		public static bool UsePerformanceCounter { get; set; } = false;

		private static PerformanceCounter CpuCounter { get; set; }
		private static PerformanceCounter MemoryCounter { get; set; }
		/// <summary>
		/// Set after both attempts whether or not they succeed, so a counter that failed to build
		/// is not tried again.
		/// </summary>
		private static bool IsPerformanceCounterInitialized { get; set; } = false;
		private LogEventOption Option { get; }
		/// <summary>
		/// -1 means total memory has not been queried yet; a failed query leaves it at 0.
		/// </summary>
		private static int TotalMemory { get; set; } = -1;

		private static void InitializePerformanceCounter()
		{
			try
			{
				// Counter names are localized, so the English names are translated before use.
				string categoryName = GetPerformanceCounterName("Processor");
				string counterName = GetPerformanceCounterName("% Processor Time");
				CpuCounter = new PerformanceCounter(categoryName, counterName, "_Total");
				// The first sample of a rate counter reads 0, so it is taken here and later reads
				// return a real value.
				CpuCounter.NextValue();
			}
			catch
			{
			}

			try
			{
				string categoryName = GetPerformanceCounterName("Memory");
				string counterName = GetPerformanceCounterName("Available MBytes");
				MemoryCounter = new PerformanceCounter(categoryName, counterName);
				MemoryCounter.NextValue();
			}
			catch
			{
			}

			IsPerformanceCounterInitialized = true;
		}

		internal LogEventAutoFill(LogEventOption option)
		{
			this.Option = option;

			if (UsePerformanceCounter)
			{
				if (!IsPerformanceCounterInitialized)
				{
					InitializePerformanceCounter();
				}
			}
		}

		/// <summary>
		/// caller must be non-null whenever the category step writes, because its Name is read.
		/// </summary>
		internal void AutoFill(LogEvent log, EventLevel level, ILogger2 caller, string path, int line)
		{
			this.AutoFillTimeStamp(log);
			this.AutoFillLevel(log, level);
			this.AutoFillCategory(log, caller);
			this.AutoFillEntryAssembly(log);
			this.AutoFillThreadId(log);
			this.AutoFillSourceFileName(log, path);
			this.AutoFillSourceLineNumber(log, line);
			if (UsePerformanceCounter)
			{
				this.AutoFillCpuUsage(log);
				this.AutoFillMemoryUsage(log);
			}
		}

		private void AutoFillTimeStamp(LogEvent log)
		{
			if (this.ShouldFill(LogEventOption.AutoFillTimestamp, () => log.TimeStamp.Equals(default(DateTime))))
			{
				log.TimeStamp = DateTime.Now;
			}
		}

		private void AutoFillLevel(LogEvent log, EventLevel level)
		{
			// LogAlways is the default EventLevel value (0), so a newly created event counts as
			// unset here.
			if (this.ShouldFill(LogEventOption.AutoFillLevel, () => log.Level == EventLevel.LogAlways))
			{
				log.Level = level;
			}
		}

		private void AutoFillCategory(LogEvent log, ILogger2 caller)
		{
			if (this.ShouldFill(LogEventOption.AutoFillCategory, () => log.Category == null))
			{
				log.Category = caller.Name;
			}
		}

		private void AutoFillEntryAssembly(LogEvent log)
		{
			if (this.ShouldFill(LogEventOption.AutoFillEntryAssembly, () => log.EntryAssembly == null))
			{
				try
				{
					// Keeps only the file name of the entry assembly's location.
					log.EntryAssembly = Path.GetFileName(Assembly.GetEntryAssembly()?.Location);
				}
				catch (NotSupportedException)
				{
				}
				catch (ArgumentException)
				{
				}
			}
		}

		private void AutoFillThreadId(LogEvent log)
		{
			if (this.ShouldFill(LogEventOption.AutoFillCurrentThreadId, () => log.ThreadId == 0))
			{
				log.ThreadId = Thread.CurrentThread.ManagedThreadId;
			}
		}

		private void AutoFillSourceFileName(LogEvent log, string path)
		{
			if (this.ShouldFill(LogEventOption.AutoFillSourceFileName, () => log.SourceFileName == null))
			{
				try
				{
					log.SourceFileName = Path.GetFileName(path);
				}
				catch (ArgumentException)
				{
				}
			}
		}

		private void AutoFillSourceLineNumber(LogEvent log, int line)
		{
			if (this.ShouldFill(LogEventOption.AutoFillSourceLineNumber, () => log.SourceLineNumber == 0))
			{
				log.SourceLineNumber = line;
			}
		}

		private void AutoFillCpuUsage(LogEvent log)
		{
			if (CpuCounter != null && this.ShouldFill(LogEventOption.AutoFillCpuUsage, () => log.CpuUsage == 0))
			{
				// The percentage is truncated: 37.8 becomes 37.
				log.CpuUsage = (int)CpuCounter.NextValue();
			}
		}

		private void AutoFillMemoryUsage(LogEvent log)
		{
			if (MemoryCounter != null && this.ShouldFill(LogEventOption.AutoFillMemoryUsage, () => log.MemoryUsage == 0))
			{
				if (TotalMemory < 0)
				{
					GetTotalPhysicalMemory();
				}
				// Used memory in MB is total minus available, for example 16384 - 6000.5 =
				// 10383.5, stored as 10383.
				log.MemoryUsage = (int)(TotalMemory - MemoryCounter.NextValue());
			}
		}

		private static void GetTotalPhysicalMemory()
		{
			try
			{
				var scope = new ManagementScope("\\\\.\\root\\CIMV2", null);
				var query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
				scope.Connect();
				using (var searcher = new ManagementObjectSearcher(scope, query))
				{
					// Takes the first Win32_ComputerSystem row and turns bytes into MB, for
					// example 17179869184 / 1048576 = 16384.
					TotalMemory = (int)((ulong)searcher.Get().Cast<ManagementObject>().First()["TotalPhysicalMemory"] / 1048576);
				}
			}
			catch
			{
				TotalMemory = 0;
			}
		}

		/// <summary>
		/// A missing flag always skips the field. A flag without DoNotOverwrite always overwrites
		/// it. With DoNotOverwrite, the field is written only when isNull reports it unset. For
		/// example, AutoFillRequiredIfNull keeps a preset ThreadId of 7 and never touches CpuUsage.
		/// </summary>
		private bool ShouldFill(LogEventOption flagBit, Func<bool> isNull)
		{
			if ((this.Option & flagBit) == LogEventOption.None)
			{
				return false;
			}

			if ((this.Option & LogEventOption.DoNotOverwrite) == LogEventOption.None)
			{
				return true;
			}

			return isNull.Invoke();
		}

		private static class NativeMethods
		{
			[DllImport("pdh.dll", SetLastError = true, CharSet = CharSet.Unicode)]
			public static extern uint PdhLookupPerfIndexByName(string szMachineName, // null for local machine
				string szNameBuffer, out uint pdwIndex);
		}

		/// <summary>
		/// Looks up the index of an English counter name and finds it in the registry Counter list,
		/// which alternates index and name, so the next entry is the local name. Returns null if
		/// the index is absent and throws Win32Exception on lookup failure.
		/// </summary>
		public static string GetPerformanceCounterName(string name)
		{
			uint index;
			if (NativeMethods.PdhLookupPerfIndexByName(null, name, out index) != 0)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}

			var counters = Registry.LocalMachine
				.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Perflib\CurrentLanguage")
				.GetValue("Counter") as string[];

			var key = index.ToString(CultureInfo.InvariantCulture);
			var mapIndex = Array.IndexOf(counters, key);
			if (mapIndex >= 0)
			{
				return counters[mapIndex + 1];
			}

			return null;
		}
	}
}
