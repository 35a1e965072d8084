/*
 * Static entry point for logging errors. Each call stamps an ErrorLogItem with a controller-based
 * time and appends it to one shared ErrorLog. That log is created and loaded on first use and
 * saved on every addition.
 */
using System;

using ABB.Robotics.Tps.Resources;
using ABB.Robotics.Controllers;

namespace ABB.Robotics.ProductionScreen.Base
{
	public class ErrorHandler
	{
		#region Private Fields
		static object _lockObject = new object();
		static ErrorLog _log = null;
		static DateTime _startTime = DateTime.MinValue;
		/// <summary>
		/// MaxValue and the MinValue start time both force a controller read on the first call.
		/// </summary>
		static int _startTicks = int.MaxValue;
		#endregion

		#region Public Properties
		public static void AddErrorMessage(string module, string message)
		{
			AddErrorMessage(module, message, null);
		}
		public static void AddErrorMessage(string module, Exception exception)
		{
			AddErrorMessage(module, string.Empty, exception);
		}
		public static void AddErrorMessage(string module, string message, Exception exception)
		{
			ErrorLogItem item = new ErrorLogItem();
			try
			{
				if(_log == null)
					CreateErrorLog();

				item.ErrorTime = GetCurrentTime();
				item.Message = message;
				item.Module = module;
				if(exception != null)
					item.Exception = exception.ToString();
				else
					item.Exception = string.Empty;

				lock(_lockObject)
					_log.AddErrorItem(item);
			}
			catch(Exception exc)
			{
				// Hands the item text to ExceptionHandler, with the original exception nested
				// inside.
				ExceptionHandler.HandleException(_log, "ErrorHandler.AddErrorMessage", new Exception(item.ToString(), exc));
			}
		}
		#endregion
	
		#region Private Methods
		private static void CreateErrorLog()
		{
			lock(_lockObject)
			{
				if(_log == null)
					_log = new ErrorLog();

				_log.LoadLogFromFile();
			}
		}

		/// <summary>
		/// Reads the controller clock once, then adds the milliseconds elapsed since by
		/// Environment.TickCount; for example, synced at tick 1000 and now at 4000 gives the
		/// controller time plus 3 s. A TickCount lower than the stored one, as after a counter
		/// wrap, forces a fresh read.
		/// </summary>
		private static DateTime GetCurrentTime()
		{
			if(_startTime == DateTime.MinValue || Environment.TickCount < _startTicks)
			{
				using(Controller cont = new Controller())
				{
					_startTime = cont.DateTime;
					_startTicks = Environment.TickCount;
				}
			}

			DateTime result = _startTime.AddMilliseconds(Environment.TickCount - _startTicks);
			return result;
		}
		#endregion
	}
}
