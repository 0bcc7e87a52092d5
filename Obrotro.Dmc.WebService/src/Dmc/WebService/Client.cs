/*
 * Declares two contracts used by the web service. ITrendsChart builds a chart from a size, a limit
 * on chart areas and a title, then adds named areas. Series, Y-axis maxima and filter captions
 * refer to an area by the name given to CreateChartArea. The result comes back as a PDF stream,
 * and several such streams can be merged into one. IXAConsoleDao reads and acts on farm machines
 * and sessions, with each call addressed by farm id, machine id and, where needed, session id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.ServiceModel;
#pragma warning disable 1591

namespace Obrotro.Dmc.WebService
{
	public interface ITrendsChart
	{
		void CreateChart(int width, int height, int maxChartAreas, string title);

		void CreateChartArea(string name, string primaryYAxisName, string secondaryYAxisName);

		/// <summary>
		/// Points are keyed by time and hold nullable values, so a time can carry no value. T is
		/// limited to value types, which makes T? a Nullable&lt;T&gt;. The date range is passed
		/// apart from the keys, and markNonzeroPoints is the only input this overload adds over the
		/// next one.
		/// </summary>
		void AddLineSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis, bool markNonzeroPoints) where T : struct;

		void AddLineSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis) where T : struct;

		void AddColumnSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<DateTime, T?> coordinates, DateTime startDate, DateTime endDate, bool isSecondaryYAxis) where T : struct;

        /// <summary>
        /// Unlike the other column overload, points here are keyed by string categories rather than
        /// times, so no date range is taken. isValueShownOnBar has no counterpart in the time-keyed
        /// overloads.
        /// </summary>
        void AddColumnSeries<T>(string chartAreaName, string seriesName, Color color, Dictionary<string, T?> coordinates, bool isSecondaryYAxis, bool isValueShownOnBar) where T : struct;

		/// <summary>
		/// maxValue is nullable, and isPrimaryAxis chooses which of the area's two Y axes the call
		/// sets.
		/// </summary>
		void SetYAxisDefault(string chartAreaName, double? maxValue, bool isPrimaryAxis);

		void SetFilterNames(string chartAreaName, string filterNames, DateTime startDate, DateTime endDate);

        void SetFilterNames(string chartAreaName, string filterNames);

        MemoryStream GetGraphPdfStream();

		/// <summary>
		/// Takes a collection of streams, such as those returned by GetGraphPdfStream, and returns
		/// a single MemoryStream.
		/// </summary>
		MemoryStream GeneratePdfStream(Collection<MemoryStream> streams);
	}

	public interface IXAConsoleDao
	{
        UserIMAVirtualResourceData GetUserVirtualResource(string userId, string farmId, string machineId, string sessionId);

        IMASessionData GetSessionData(string farmId, string machineId, string sessionId);

		IMAMachineCompleteData GetServerData(string farmId, string machineId);

		IMASessionPersonalizationData GetProfileData(string userId, string farmId, string machineId, string sessionId);

		IMAPoliciesData GetPolicies(string farmId, string machineId, string sessionId);

		void PerformSessionControlOperationOnSessions(SessionControlOperation operation, string farmId, string machineId, string sessionId);

		void SendMessageToSession(string subject, string message, string farmId, string machineId, string sessionId);

		byte[] GetApplicationIcon(string farmId, string browserName);

		byte[] GetTaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId);

		IMASessionActionAvailabilityData GetUserSessionActionAvailabilityData(string farmId, string machineId, string sessionId);

		IMASessionActionAuthorizationAndAvailabilityData GetUserSessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId);

        IMASessionTaskManagerActionAuthorizationData GetUserSessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId);

        RunningIMAApplicationsData GetRunningApplicationsData(string farmId, string machineId, string sessionId,bool detailed);

		RunningIMAProcessesData GetRunningProcessesData(string farmId, string machineId, string sessionId);

		IMAMachineDynamicData GetMachineDynamicData(string farmId, string machineId);

		IMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string farmId, string machineId);

		IMAMachineHardwareData GetMachineHardwareData(string farmId, string machineId);

		IMALatencyData GetLatency(string farmId, string machineId, string sessionId);

		void EndApplication(string farmId, string machineId, string sessionId, string applicationId, string applicationName);

		void EndProcess(string farmId, string machineId, string sessionId, string processId, string processName);

		string ShadowSession(string farmId, string machineId, string sessionId); 
	}
}
