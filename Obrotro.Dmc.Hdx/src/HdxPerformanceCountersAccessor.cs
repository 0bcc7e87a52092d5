using Obrotro.Console.HDXMonitor.Models;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;

namespace Obrotro.Dmc.Hdx
{
	public class HdxPerformanceCountersAccessor : IPerfCountersAccessor
	{
		#region Fields

		/// <summary>
		/// Used to resolve the data manager and the data accessor on every CollectData call.
		/// </summary>
		private IUnityContainer container;
		/// <summary>
		/// Guards whereConditions, where and the dataObjectsBySessionName reference.
		/// </summary>
		private object syncRoot = new object();
		/// <summary>
		/// Reference count per condition, so a condition stays active until every caller that added
		/// it has also removed it.
		/// </summary>
		private Dictionary<string, int> whereConditions = new Dictionary<string, int>();

		private Dictionary<String, BaseDataObject> dataObjectsBySessionName;
		private string where;

		#endregion

		#region Constructor
		public HdxPerformanceCountersAccessor(IUnityContainer newContainer)
		{
			this.container = newContainer;
		}
		#endregion
        #region Implementation

        /// <summary>
        /// Callers hold syncRoot. The result joins the keys with " OR "; for example, the keys a
        /// and b give "a OR b", and no keys give an empty string.
        /// </summary>
        private void UpdateWhereClause()
        {
            where = "";
            int counter = 0;
            foreach (KeyValuePair<string, int> keyValue in whereConditions)
            {
                where += keyValue.Key;
                if ((whereConditions.Count - (counter + 1)) > 0)
                {
                    where += " OR ";
                }
                counter++;
            }
        }

        public void AddWhereCondition(string condition)
        {
            lock (syncRoot)
            {
                if (whereConditions.ContainsKey(condition) == true)
                {
                    // A duplicate only raises its count, so the clause does not change.
                    whereConditions[condition]++;
                }
                else
                {
                    whereConditions.Add(condition, 1);
                    this.UpdateWhereClause();
                }
            }
        }

        public void RemoveWhereCondition(string condition)
        {
            lock (syncRoot)
            {
                if (whereConditions.ContainsKey(condition) == true)
                {
                    whereConditions[condition]--;
                    // The clause is rebuilt only once the last reference to a condition is gone;
                    // removing an unknown condition does nothing.
                    if (whereConditions[condition] <= 0)
                    {
                        whereConditions.Remove(condition);
                        this.UpdateWhereClause();
                    }
                }
            }
        }

        public void ClearWhereCondition()
        {
            lock (syncRoot)
            {
                whereConditions.Clear();
                this.UpdateWhereClause();
            }
        }
        #endregion

        #region IPerfCountersAccessor implementation

        public void Start(int MaxSessions)
        {

        }

		public void Stop()
		{
		  
		}

		public PerfCounterState GetState()
		{
		   return PerfCounterState.Collecting;
		}
		
		public void CollectData()
		{
			MonitorDataManager mdm = container.Resolve<MonitorDataManager>();
			IDataAccessor da = container.Resolve<IDataAccessor>();
			// The query runs outside the lock, and the where field is read without syncRoot.
			List<BaseDataObject> dataObjects = da.GetObjects(mdm.MachineName,
			                                            new WMIQuery(GetType(), 
			                                            						"Win32_PerfFormattedData_ObrotroICA_ICASession", 
			                                            						"root\\CIMV2", 
			                                            						WMIQuery.QueryState.Auto, 
			                                            						false),
			                                            						  where);
		
			
			Dictionary<String, BaseDataObject> dataObjectsBySessionName = new Dictionary<string, BaseDataObject>();
			foreach (BaseDataObject bdo in dataObjects)
			{
				bool success;
				// Instances with no name, or whose name cannot be read, are skipped.
				string sessionName = (string)bdo.GetPropertyValue("Name", typeof(string), out success);
				if(success && !string.IsNullOrEmpty(sessionName))
				{
					// Win32_PerfFormattedData_ObrotroICA_ICASession includes sub instances for
					// separately monitored channels in a name like:
					// BEST SERVER WAN 367113087 (BSPTCMD)
					// where the optional channel name is separated by a space, and parentheses.
					// We want to ignore those instances for our purposes so we split them out.
					string[] nameParts = sessionName.Split(new[] {" ("}, StringSplitOptions.None);
					// Keys are upper-cased so lookups are case-insensitive. When several instances
					// share a base name, the first one wins.
					sessionName = nameParts[0];
					sessionName = sessionName.ToUpperInvariant();
					if (dataObjectsBySessionName.ContainsKey(sessionName) == false)
					{
						dataObjectsBySessionName.Add(sessionName, bdo);
					}
				}
			}
			// The new map replaces the old one in a single swap, so readers see either the
			// complete old map or the complete new one.
			lock (syncRoot)
			{
				this.dataObjectsBySessionName = dataObjectsBySessionName;
			}
		}

		public float NextValue(string counterName, string sessionName)
		{
            // This normalization has to stay identical to the one in Loaded, or Loaded and
            // NextValue will disagree about the same session.
            if (sessionName == null || sessionName.Length == 0)
            {
                // The Win32_PerfFormattedData_Winstation_WinStation intance updates
                // are scrambled in session zero so we read this special key created by the
                // data provider rather than rely on the looping array.
                sessionName = "CONSOLE";
            }
            else if (sessionName.StartsWith("ICA-TCP#", StringComparison.OrdinalIgnoreCase)
                     || sessionName.StartsWith("ICA-CGP#", StringComparison.OrdinalIgnoreCase))
            {
                // The Win32_PerfFormattedData_ObrotroICA_ICASession name format differs
                // from the one used in the Win32_PerfFormattedData_Winstation_WinStation
                // name and counters provider, so we fix it up here rather than have
                // callers remember these formatting rules.
                sessionName = sessionName.Replace('#', ' ');
            }
            sessionName = sessionName.ToUpperInvariant();
			BaseDataObject bdo = null;

            bool found = false;
            lock (this.syncRoot)
			{
				if (this.dataObjectsBySessionName != null)
				{
                    found = dataObjectsBySessionName.TryGetValue(sessionName, out bdo);
				}
			}

            if( found )
			{
				   return BaseDataObject.GetPropertyDataFloat(bdo, counterName, 0);
			}
            
            // Thrown both before the first CollectData and for any session that is not in the
            // latest snapshot.
            throw new HDXMonitorPerfCounterException("Data not available");
        }

        /// <summary>
        /// Reports whether NextValue would find the session in the current snapshot; it returns
        /// false before any data has been collected.
        /// </summary>
        public bool Loaded(string sessionName)
        {
            if (sessionName == null || sessionName.Length == 0)
            {
                // The Win32_PerfFormattedData_Winstation_WinStation intance updates
                // are scrambled in session zero so we read this special key created by the
                // data provider rather than rely on the looping array.
                sessionName = "CONSOLE";
            }
            else if (sessionName.StartsWith("ICA-TCP#", StringComparison.OrdinalIgnoreCase)
                     || sessionName.StartsWith("ICA-CGP#", StringComparison.OrdinalIgnoreCase))
            {
                // The Win32_PerfFormattedData_ObrotroICA_ICASession name format differs
                // from the one used in the Win32_PerfFormattedData_Winstation_WinStation
                // name and counters provider, so we fix it up here rather than have
                // callers remember these formatting rules.
                sessionName = sessionName.Replace('#', ' ');
            }
            sessionName = sessionName.ToUpperInvariant();

            bool returnValue = false;
            lock (this.syncRoot)
            {
                if (this.dataObjectsBySessionName != null)
                {
                    returnValue = this.dataObjectsBySessionName.ContainsKey(sessionName);
                }
            }
            return returnValue;
        }
		#endregion
	}
}
