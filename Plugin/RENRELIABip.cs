/*
 * Forwards game log data, game meta info, inflow steps, connected info and log-level messages from
 * Unity to the Android class "RenreliaUnityUtil". Each public method writes a debug line and,
 * where it takes a callback, registers it with RENRELIACallbackHandler to get an int handle. It
 * then calls a private helper, which opens a RENRELIAAndroidManager in a using block and invokes a
 * static method by name with the arguments and handle. Results come back later through the
 * callback interfaces. ReportGameLogData and the log-level methods register no callback, so they
 * return nothing to the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using EVDANO.Renrelia;


public class RENRELIABip
{
	/// <summary>
	/// Values are sent as their integer positions (DEBUG 0 through FATAL 4), so reordering or
	/// inserting members changes what the Android side receives.
	/// </summary>
	public enum RENRELIANeloLogLevel
	{
		RENRELIA_NELOLOGLEVEL_DEBUG,
		RENRELIA_NELOLOGLEVEL_INFO,
		RENRELIA_NELOLOGLEVEL_WARN,
		RENRELIA_NELOLOGLEVEL_ERROR,
		RENRELIA_NELOLOGLEVEL_FATAL
	}

	/// <summary>
	/// Report inflow step.
	/// </summary>
	public interface RENRELIAReportInflowStepCB
	{
		/// <summary>
		/// Receives the outcome of a ReportInflowStep call, matched through the handle registered
		/// for it.
		/// </summary>
		void OnInflowStepReport(RENRELIAResult result);
	}
	
	/// <summary>
	/// Callback passed to ReportConnectedInfo; OnConnectedInfoReport receives that report's result.
	/// </summary>
	public interface RENRELIAReportConnectedInfoCB
	{
		void OnConnectedInfoReport(RENRELIAResult result);
	}

	/// <summary>
	/// Report game meta info.
	/// </summary>
	public interface RENRELIAReportGameMetaInfoCB
	{
		/// <summary>
		/// Receives the outcome of a ReportGameMetaInfo call, matched through the handle registered
		/// for it.
		/// </summary>
		void OnGameMetaInfoReport(RENRELIAResult result);
	}
	
	/// <summary>
	/// Reports the game log data.
	/// </summary>
	///
	/// <param name="logType">Log type.</param>
	/// <param name="data">Data.</param>
	public static void ReportGameLogData(string logType, Dictionary<string, string> data)
	{
		RENRELIALog.Debug(string.Format("Report game log data. Type : {0}", logType));

		// The dictionary is split into two parallel arrays: keys[i] pairs with values[i]. Pair
		// order is the dictionary's enumeration order. An empty dictionary yields two empty
		// arrays, and a null one throws here.
		string[] keys = new string[data.Count];
		string[] values = new string[data.Count];
		int index = 0;
		foreach(KeyValuePair<string,string> t in data)
		{
			keys[index] = t.Key;
			values[index] = t.Value;
			index++;
		}

		renreliaReportGameLogData(logType, keys.Length, keys, values);
	}

	/// <summary>
	/// Reports the game meta info.
	/// </summary>
	///
	/// <param name="type">Type.</param>
	/// <param name="data">Data.</param>
	/// <param name="callback">Callback.</param>
	public static void ReportGameMetaInfo(string type, Dictionary<string, string> data,RENRELIAReportGameMetaInfoCB callback)
	{
		RENRELIALog.Debug(string.Format("Report game meta info. Type : {0}", type));

		// The handle comes from registering the callback before the Android call is made, so the
		// callback can be looked up when the result arrives.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		string[] keys = new string[data.Count];
		string[] values = new string[data.Count];
		int index = 0;
		foreach(KeyValuePair<string,string> t in data)
		{
			keys[index] = t.Key;
			values[index] = t.Value;
			index++;
		}

		renreliaReportGameMetaInfo(type, keys, values, keys.Length, handle);
	}

	/// <summary>
	/// Reports the inflow step.
	/// </summary>
	///
	/// <param name="step">Step.</param>
	/// <param name="callback">Callback.</param>
	public static void ReportInflowStep(int step, RENRELIAReportInflowStepCB callback)
	{
		RENRELIALog.Debug(string.Format("Report inflow step. Step : {0}", step));

		// The step number is sent as given; no range is checked here.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		renreliaReportInflowStep(step, handle);
	}

	/// <summary>
	/// Reports the connected info.
	/// </summary>
	///
	/// <param name="callback">Callback.</param>
	public static void ReportConnectedInfo(RENRELIAReportConnectedInfoCB callback)
	{
		RENRELIALog.Debug("Report connected info");

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		renreliaReportConnectedInfo(handle);
	}


	/// <summary>
	/// Sends no callback handle, so the caller gets no result. The level goes across as the enum's
	/// integer value.
	/// </summary>
	public static void ReportNeloStabilityIndex(RENRELIANeloLogLevel neloLogLevel, string stabilityCode, string errorCode)
	{
		RENRELIALog.Debug("Report Nelo stability index");
		
		renreliaReportNeloStabilityIndex((int)neloLogLevel, stabilityCode, errorCode);
	}
	
	public static void ReportNeloLog(RENRELIANeloLogLevel neloLogLevel, string message)
	{
		RENRELIALog.Debug("Report Nelo log");
		
		renreliaReportNeloLogMessage((int)neloLogLevel, message);
	}
	
	/// <summary>
	/// Passing false to ObsoleteAttribute makes callers get a compiler warning rather than an
	/// error, so existing calls still build.
	/// </summary>
	[System.ObsoleteAttribute("ReportNeloLog() is deprecated.", false)]
	public static void ReportNeloLog(RENRELIANeloLogLevel neloLogLevel, string stabilityCode, string message, string errorCode, string location)
	{
		RENRELIALog.Debug("Report Nelo log");
		
		renreliaReportNeloLog((int)neloLogLevel, stabilityCode, message, errorCode, location);
	}
	
	/// <summary>
	/// Reports the game log data.
	/// </summary>
	///
	/// <param name="type">Type.</param>
	/// <param name="count">Count.</param>
	/// <param name="keys">Keys.</param>
	/// <param name="values">Values.</param>
	private static void renreliaReportGameLogData(string type, int count, string[] keys, string[] values)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			// Only the two arrays are passed. The Android method pairs keys and values by
			// position, so both arrays must keep the same order.
			a.CallStatic("renreliaReportGameLogData", type, keys, values);
		}
	}

	/// <summary>
	/// Reports the game meta info.
	/// </summary>
	///
	/// <param name="type">Type.</param>
	/// <param name="keys">Keys.</param>
	/// <param name="values">Values.</param>
	/// <param name="count">Count.</param>
	/// <param name="handle">Handle.</param>
	private static void renreliaReportGameMetaInfo(string type, string[] keys, string[] values, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			// The handle is passed last so the Android side can return the result to the callback
			// registered in ReportGameMetaInfo.
			a.CallStatic("renreliaReportGameMetaInfo", type, keys, values, handle);
		}
	}

	/// <summary>
	/// Reports the inflow step.
	/// </summary>
	///
	/// <param name="step">Step.</param>
	/// <param name="handle">Handle.</param>
	private static void renreliaReportInflowStep(int step, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			a.CallStatic("renreliaReportInflowStep", step, handle);
		}
	}

	/// <summary>
	/// Reports the connected info.
	/// </summary>
	///
	/// <param name="handle">Handle.</param>
	private static void renreliaReportConnectedInfo(int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			a.CallStatic("renreliaReportConnectedInfo", handle);
		}
	}
	
	
	
	/// <summary>
	/// Each helper creates and disposes its own manager per call, so no state is kept between
	/// reports.
	/// </summary>
	private static void renreliaReportNeloStabilityIndex(int neloLogLevel, string stabilityCode, string errorCode)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			a.CallStatic("renreliaReportNeloStabilityIndex", neloLogLevel, stabilityCode, errorCode);
		}
	}

	private static void renreliaReportNeloLogMessage(int neloLogLevel, string message)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			a.CallStatic("renreliaReportNeloLogMessage", neloLogLevel, message);
		}
	}
	
	private static void renreliaReportNeloLog(int neloLogLevel, string stabilityCode, string message, string errorCode, string location)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityUtil"))
		{
			a.CallStatic("renreliaReportNeloLog", neloLogLevel, stabilityCode, message, errorCode, location);
		}
	}

}
