using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using melrorio.DataAccess;

namespace melrorio {
	public class xx_CachedData {
		private class MergeRequest {
			internal DataTable Table { get; set; }
			internal DataTable UpdatedValues { get; set; }
		}
		public delegate DataTable GetUpdatedValuesHandler(DateTime? last_updated);		
		public delegate DataTable GetUpdatedValuesLanIdAsLongHandler(DateTime? last_updated, long? language_id);
		public delegate DataTable GetUpdatedValuesLanIdAsGuidHandler(DateTime? last_updated, Guid? language_id);
		private delegate void MergeHandler(DataTable table, DataTable updatedValues);

		private Dictionary<string, Delegate> m_tableAdapters;

		private xx_DalGeneral m_dalGeneral;
		private xx_DalGeneral m_dalGeneralLastUpdated;
		private xx_DsGeneral m_dsGeneral;
		private DataSet m_dataSet;

		private long? m_longLanguageId;
		private Guid? m_guidLanguageId;
		private Mutex m_mutexLanguageIds;
		private Mutex m_mutexCachedData;
		private Mutex m_mutexExcludeTables;
		private Mutex m_mutexHandlerCall;

		private List<string> m_excludeTables;
		private TraceLevel m_traceLevel;
		private xx_BackgroundWorker m_backgroundWorker;
		public xx_CachedData() : this(null){
		}
		public xx_CachedData(string sqlServerConnectionString){
			this.m_traceLevel = TraceLevel.Info;
			if(!string.IsNullOrEmpty(sqlServerConnectionString)){
				m_dalGeneral = new xx_DalGeneral(sqlServerConnectionString);
				m_dalGeneralLastUpdated = new xx_DalGeneral(sqlServerConnectionString);
			}
			m_dsGeneral = new xx_DsGeneral();

			m_longLanguageId = null;
			m_guidLanguageId = null;

			
			m_tableAdapters = new Dictionary<string, Delegate>();
			m_excludeTables = new List<string>();

			m_mutexCachedData = new Mutex();
			m_mutexLanguageIds = new Mutex();
			m_mutexExcludeTables = new Mutex();
			m_mutexHandlerCall = new Mutex();

			m_tableAdapters.Add(m_dsGeneral.UnitGroups.TableName, new GetUpdatedValuesLanIdAsGuidHandler(this.LoadLastUpdatedUnitGroups));
			m_tableAdapters.Add(m_dsGeneral.Units.TableName, new GetUpdatedValuesLanIdAsGuidHandler(this.LoadLastUpdatedUnits));
		}
		/// <summary>
		/// start a background operation which connects to data base and 
		/// reads last_updated dates of the table(s) and refreshs the DataTables if its required
		/// </summary>
		public void StartAutoUpdate()
		{
			DebugMessage(TraceLevel.Verbose, "StartAutoUpdate");
			if (this.m_backgroundWorker == null) {
				this.m_backgroundWorker = new xx_BackgroundWorker();
				this.m_backgroundWorker.WorkerSupportsCancellation = true;
				this.m_backgroundWorker.WorkerReportsProgress = true;
				this.m_backgroundWorker.DoWork += new DoWorkEventHandler(this.OnBackgroundWorkerDoWork);
				this.m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.OnBackgroundWorkProgressChanged);
				this.m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnBackgroundWorkerCompleted);
				this.m_backgroundWorker.RunWorkerAsync(this);
			} else {
				DebugMessage(TraceLevel.Verbose, "BackgroundWorker already created: IsBusy: {0}", m_backgroundWorker.IsBusy);
			}
		}

		/// <summary>
		/// performs the cleanups after the background operaions completed
		/// <para>Must not perform any actions that are taking some time</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			DebugMessage(TraceLevel.Verbose, "OnBackgroundWorkerCompleted");
			this.m_backgroundWorker.DoWork -= new DoWorkEventHandler(this.OnBackgroundWorkerDoWork);
			this.m_backgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(this.OnBackgroundWorkProgressChanged);
			this.m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.OnBackgroundWorkerCompleted);
			this.m_backgroundWorker.Dispose();
			this.m_backgroundWorker = null;
		}
		/// <summary>
		/// infrom the main thread that a new table for CachedData is available for merging
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBackgroundWorkProgressChanged(object sender, ProgressChangedEventArgs e) {
			DebugMessage(TraceLevel.Verbose, "OnBackgroundWorkProgressChanged");
			MergeRequest mergeRequest = e.UserState as MergeRequest;
			if (mergeRequest != null)
			{
				DebugMessage(TraceLevel.Verbose, "OnBackgroundWorkProgressChanged: processing mergeRequest");
				this.Lock();
				InvokeMerge(mergeRequest.Table, mergeRequest.UpdatedValues);
				this.UnLock();
			}
		}

		/// <summary>
		/// perform the background operations to load new date into the downloadeddata object 
		/// and to notify the running thread about new data to be merged (or update itself)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e) {
			if (Thread.CurrentThread.Name == null) {
				Thread.CurrentThread.Name = "CachedData - AutoUpdate - " + this.GetType().FullName;
			}
			DebugMessage(TraceLevel.Verbose, "OnBackgroundWorkerDoWork");
			this.Update(e.Argument);
		}

		public void AddExcludedTable(string tableName) {
			m_mutexExcludeTables.WaitOne();
			if (!this.m_excludeTables.Contains(tableName)) {
				this.m_excludeTables.Add(tableName);
			}
			m_mutexExcludeTables.ReleaseMutex();
		}
		public void RemoveExcludedTable(string tableName) {
			m_mutexExcludeTables.WaitOne();
			if (this.m_excludeTables.Contains(tableName)) {
				this.m_excludeTables.Remove(tableName);
			}
			m_mutexExcludeTables.ReleaseMutex();
		}
		public bool IsTableExcluded(string tableName) {
			m_mutexExcludeTables.WaitOne();
			bool isExcluded = this.m_excludeTables.Contains(tableName);
			m_mutexExcludeTables.ReleaseMutex();
			return isExcluded;
		}
		public void StopAutoUpdate()
		{
			this.m_backgroundWorker.CancelAsync();
		}
		public void Lock() {
			DebugMessage(TraceLevel.Verbose, "Locking CachedData with WaitOne()");
			this.m_mutexCachedData.WaitOne();
			DebugMessage(TraceLevel.Verbose, "Locked CachedData with WaitOne()");
		}
		public void UnLock() {
			DebugMessage(TraceLevel.Verbose, "UnLocking CachedData with ReleaseMutex()");
			this.m_mutexCachedData.ReleaseMutex();
			DebugMessage(TraceLevel.Verbose, "Unlocked CachedData with ReleaseMutex()");
		}

		/// <summary>
		/// Do the update cycle as background job. Therefor connect to the database and read 
		///  the last_updated dt for the tables and refresh the datatables, if their entry in the database is younger
		/// 
		/// Should be called inside a background operation
		/// </summary>
		public void Update(object cachedData)
		{
			DebugMessage(TraceLevel.Info, "Update: {0}", cachedData);
			DebugMessage(TraceLevel.Info, "Update: CancellationPending: {0}", this.m_backgroundWorker.CancellationPending);
			while (!this.m_backgroundWorker.CancellationPending)
			{
				DebugMessage(TraceLevel.Verbose, "Update: start checking {0} table(s) for updated data", this.m_tableAdapters.Count);
				foreach (KeyValuePair<string, Delegate> adapterEntry in this.m_tableAdapters)
				{
					string tableName = adapterEntry.Key;
					this.UpdateTable(tableName, adapterEntry.Value);
					DebugMessage(TraceLevel.Verbose, "Update: wait for 1s before checking next table", this.m_tableAdapters.Count);
					Thread.Sleep(1000);
				}
				DebugMessage(TraceLevel.Verbose, "Update: CancellationPending: {0}", this.m_backgroundWorker.CancellationPending);
				if (!this.m_backgroundWorker.CancellationPending)
				{
					DebugMessage(TraceLevel.Verbose, "Update: wait for 10s to start new update cycle");
					Thread.Sleep(10000);
				}
				else {
					DebugMessage(TraceLevel.Info, "Update: stop updating values");
				}
			}
		}
		public void UpdateTable(string tableName) {
			if (this.m_tableAdapters.ContainsKey(tableName))
			{
				this.UpdateTable(tableName, this.m_tableAdapters[tableName], true);
			} else
			{
				throw new ArgumentException("Invalid tablename specified");
			}
		}
		protected virtual DataTable GetDataTable(string tableName)
		{
			DataTable table = null;
			if (m_dsGeneral != null && m_dsGeneral.Tables.Contains(tableName))
			{
				table = m_dsGeneral.Tables[tableName];
			}
			if (table == null && m_dataSet != null && m_dataSet.Tables.Contains(tableName))
			{
				table = m_dataSet.Tables[tableName];
			}
			return table;
		}


		/// <summary>
		///  Update the given table with the loaded data and reloads it
		///  Only executed if the local copy of the table has no changes.
		///  Tries to read the last_updated value from a <see cref="xx_ICachedDataTable"/> and if
		///    that fails also check for column "last_updated" and if this fails the table is not updated.
		///  Lastupdated value from the table is used to identify changed data from the database.
		///  <note type="important">Only updates tables that have no changes</note>
		/// </summary>
		/// <param name="tableName">Name of the table to update</param>
		/// <param name="getUpdatedValuesHandler">loader method (must conform to the return datatype 'DataTable' and have 1 parameter of type DateTime (identifying the last last_modified value from the local table)
		///  If the handler expects a language,
		///   it takes one more parameter of type <see cref="long"/> or <see cref="Guid"/> which identifies the language in the database</param>
		/// 
		protected virtual void UpdateTable(string tableName, Delegate getUpdatedValuesHandler) {
			this.UpdateTable(tableName, getUpdatedValuesHandler, false);
		}

		/// <summary>
		///  Update the given table with the loaded data and reloads it
		///  Tries to read the last_updated value from a <see cref="xx_ICachedDataTable"/> and if
		///    that fails also check for column "last_updated" and if this fails the table is not updated.
		///  Lastupdated value from the table is used to identify changed data from the database.
		///  <note type="important">Only updates tables that have no changes - excluded tables are only updated if forced!</note>
		/// </summary>
		/// <param name="tableName">Name of the table to update</param>
		/// <param name="getUpdatedValuesHandler">loader method (must conform to the return datatype 'DataTable' and have 1 parameter of type DateTime (identifying the last last_modified value from the local table)
		///  If the handler expects a language,
		///   it takes one more parameter of type <see cref="long"/> or <see cref="Guid"/> which identifies the language in the database</param>
		/// <param name="forced">If true, the update process will update the table, even if the table is excluded</param>
		protected virtual void UpdateTable(string tableName, Delegate getUpdatedValuesHandler, bool forced) {
			DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}", tableName);
			Lock();
			try {
				
				DataTable table = GetDataTable(tableName);
				if (table != null)
				{
					bool isTableExcluded = this.IsTableExcluded(tableName);
					DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: isTableExcluded: {1}", tableName, isTableExcluded);
					DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: forced: {1}", tableName, forced);
					if (isTableExcluded == false | forced)
					{
						DataTable tableChanges = table.GetChanges();
						DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: tableChanges: {1}", tableName, tableChanges != null);
						if (tableChanges == null)
						{
							//table contains no changes! -> update from datatbase
							DateTime? maxLastUpdate = null;
							xx_ICachedDataTable cachedDataTable = table as xx_ICachedDataTable;
							if (cachedDataTable != null)
							{
								maxLastUpdate = cachedDataTable.GetMaxLastUpdated();
							}
							else if (table.Columns.Contains("last_updated"))
							{
								string expression = "MAX(last_updated)";
								maxLastUpdate = xx_DbConvert.ToNullableDateTime(table.Compute(expression, ""));
								if (!maxLastUpdate.HasValue)
								{
									maxLastUpdate = new DateTime(1970, 01, 01);
								}
							}
							DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: maxLastUpdate: {1}", tableName, maxLastUpdate);
							if (maxLastUpdate.HasValue)
							{
								DataTable updatedValues = this.GetUpdatedValues(tableName, getUpdatedValuesHandler, maxLastUpdate);
								if (updatedValues == null)
								{
									DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: updatedValues were null", table);
								}
								else if (updatedValues != null && updatedValues.Rows.Count == 0)
								{
									DebugMessage(TraceLevel.Verbose, "UpdateTable: {0}: no updated values found, nothing to update", table);
								}
								if (updatedValues != null && updatedValues.Rows.Count > 0)
								{
									// we have updated data from database! -> merge updated data into table
									try
									{
										DebugMessage(TraceLevel.Info, "UpdateTable: {0}: {1} row(s) updated, merging data into cached table by ReportProgress", table, updatedValues.Rows.Count);
										MergeRequest mergeRequest = new MergeRequest();
										mergeRequest.Table = table;
										mergeRequest.UpdatedValues = updatedValues;
										xx_BackgroundWorker worker = this.m_backgroundWorker;
										if (worker != null) {
											worker.ReportProgress(0, mergeRequest);
										} else {
											InvokeMerge(mergeRequest.Table, mergeRequest.UpdatedValues);
										}
									}catch(Exception ex){
										xx_Debug.Fail("Unable to invoke merge for table '{0}'", 11602, ex, new object[] { tableName });
									}
								}
							}
						}
						else
						{
							DebugMessage(TraceLevel.Info, "UpdateTable: not updating table {0}: table has currently changes", table);
						}
					}
					
				} else{
					xx_Debug.Fail("TableName '{0}' not found in cached dataset", 11600, tableName);
				}				
			}catch(Exception ex){
				xx_Debug.Fail("UpdateTable failed for '{0}'", 11610, ex, new object[] { tableName });
			}
			UnLock();
		}

		private DataTable GetUpdatedValues(string tableName, Delegate getUpdatedValuesHandler, DateTime? maxLastUpdate)
		{
			DataTable updatedValues = null;
			//depending on type of last updated load the update data
			GetUpdatedValuesLanIdAsLongHandler getUpdatedValueLongHandler = getUpdatedValuesHandler as GetUpdatedValuesLanIdAsLongHandler;
			GetUpdatedValuesLanIdAsGuidHandler getUpdatedValueGuidHandler = getUpdatedValuesHandler as GetUpdatedValuesLanIdAsGuidHandler;
			GetUpdatedValuesHandler getUpdatedValueHandler = getUpdatedValuesHandler as GetUpdatedValuesHandler;
			this.m_mutexHandlerCall.WaitOne();
			try {
				if (getUpdatedValueLongHandler != null)
				{
					m_mutexLanguageIds.WaitOne();
					try
					{
						if (this.m_longLanguageId.HasValue)
						{
							updatedValues = getUpdatedValueLongHandler(maxLastUpdate.Value, this.m_longLanguageId.Value);
						}
					}
					finally
					{
						m_mutexLanguageIds.ReleaseMutex();
					}
				}
				else if (getUpdatedValueGuidHandler != null)
				{
					m_mutexLanguageIds.WaitOne();
					try
					{
						if (this.m_guidLanguageId.HasValue)
						{
							updatedValues = getUpdatedValueGuidHandler(maxLastUpdate.Value, this.m_guidLanguageId.Value);
						}
					}
					finally
					{
						m_mutexLanguageIds.ReleaseMutex();
					}
				}
				else if (getUpdatedValueHandler != null)
				{
					updatedValues = getUpdatedValueHandler(maxLastUpdate.Value);
				}
			}
			catch (Exception ex)
			{
				xx_Debug.Fail("Unable to get updated values for table '{0}'", 11601, ex, new object[] { tableName });
			}
			finally
			{
				this.m_mutexHandlerCall.ReleaseMutex();
			}
			return updatedValues;
		}
		public static void InvokeMerge(DataTable table, DataTable updatedValues)
		{
			if (table != null && updatedValues != null)
			{
				xx_Debug.Message("xx_CachedData: InvokeMerge: {0}", table.TableName);
				try
				{
					xx_ICachedDataTable cachedDataTable = table as xx_ICachedDataTable;
					if (cachedDataTable != null && cachedDataTable.CustomMerge)
					{
						cachedDataTable.MergeData(updatedValues);
					}
					else
					{
						table.Merge(updatedValues, false);
						table.AcceptChanges();
					}
					if (cachedDataTable != null)
					{
						cachedDataTable.NotifyAfterUpdate(updatedValues);
					}
					xx_Debug.Message("xx_CachedData: InvokeMerge: {0}: merge done", table.TableName);
				}
				catch (ConstraintException ex)
				{
					//repair the table by deleting the rows that caused the ConstraintException
					try {
						DataRow[] erroneousRows = table.GetErrors();
						if (erroneousRows != null && erroneousRows.Length > 0) {
							foreach (DataRow erroneousRow in erroneousRows) {
								erroneousRow.Delete();
							}
						}
						//restore enforcement
						//- assume they were disabled
						if (table.DataSet != null) {
							table.DataSet.EnforceConstraints = true;
						}
						table.AcceptChanges();
					} catch (Exception ex2) {
						xx_Debug.Fail("Repair of ConstraintException failed also. Not able to repair the data corruption.", 11604, ex);
						throw ex2;
					}
				}catch (Exception ex) {
					xx_Debug.Fail(string.Format("Unable to merge updated values of table '{0}'", table.TableName), 11603, ex);
				}
			}
		}

		/// <summary>
		/// Gets or sets an additional <see cref="DataSet"/> in which the <see cref="xx_CachedData"/> looks for tables not found in <see cref="DsGeneral"/>
		/// </summary>
		public DataSet DataSet {
			get { return m_dataSet;}
			set { this.m_dataSet = value;}
		}
		public xx_DsGeneral DsGeneral
		{
			get { return this.m_dsGeneral; }
		}
		public Dictionary<string, Delegate> TableAdapters {
			get { return this.m_tableAdapters; }
		}

		/// <summary>
		/// Gets or sets the current long language id to use when reloading <see cref="xx_CachedData"/> from the database
		/// </summary>
		public long? LongLanguageId
		{
			get { return this.m_longLanguageId; }
			set {
				this.m_mutexLanguageIds.WaitOne();
				this.m_longLanguageId = value;
				this.m_mutexLanguageIds.ReleaseMutex();
			}
		}
		/// <summary>
		/// Gets or sets the current guid language id to use when reloading <see cref="xx_CachedData"/> from the database
		/// </summary>
		public Guid? GuidLanguageId
		{
			get { return this.m_guidLanguageId; }
			set
			{
				this.m_mutexLanguageIds.WaitOne();
				this.m_guidLanguageId = value;
				this.m_mutexLanguageIds.ReleaseMutex();
			}
		}

		/// <summary>
		/// Loads general data tables which use guids as the language_id, on the current sql connection
		/// <see cref="m_dsGeneral"/>
		/// </summary>
		/// <param name="languageId"></param>
		public void LoadGeneralData(Guid languageId)
		{
			if (m_dalGeneral != null) {
				try {
					m_dalGeneral.LoadLanguages(m_dsGeneral.Languages, languageId);
					m_dalGeneral.LoadUnitGroups(m_dsGeneral.UnitGroups, languageId);
					m_dalGeneral.LoadUnits(m_dsGeneral.Units, languageId);
				}catch(Exception ex){
					xx_Debug.Fail("Unable to load general data tables", 11605, ex);
				}
			}
		}

		private DataTable LoadLastUpdatedUnitGroups(DateTime? last_updated, Guid? language_id) {
			DataTable tableLastUpdated = null;
			if (m_dalGeneralLastUpdated != null) {
				try{
					tableLastUpdated = m_dalGeneralLastUpdated.GetUnitGroupsByLastUpdated(last_updated, language_id);
				} catch (Exception ex) {
					xx_Debug.Fail("Unable to last updated unit groups", 11606, ex);
				}
			}
			return tableLastUpdated;
		}
		private DataTable LoadLastUpdatedUnits(DateTime? last_updated, Guid? language_id) {
			DataTable tableLastUpdated = null;
			if (m_dalGeneralLastUpdated != null) {
				try {
					tableLastUpdated = m_dalGeneralLastUpdated.GetUnitsByLastUpdated(last_updated, language_id);
				} catch (Exception ex) {
					xx_Debug.Fail("Unable to last updated units", 11607, ex);
				}
			}
			return tableLastUpdated;
		}

		/// <summary>
		/// Saves all currently changed language entries on the current SQL Connection (<see cref="m_dalGeneral"/>)
		/// </summary>
		public void SaveLanuages() {
			if (m_dalGeneral != null) {
				try {
					m_dalGeneral.SaveLanguages(m_dsGeneral.Languages);
				}catch(Exception ex) {
					xx_Debug.Fail("Unable to save language", 11608, ex);
				}
			}
		}
		/// <summary>
		/// Saves all currently changed unit entries on the current SQL Connection (<see cref="m_dalGeneral"/>)
		/// </summary>
		public void SaveUnits() {
			if (m_dalGeneral != null) {
				try {
					m_dalGeneral.SaveUnits(m_dsGeneral.Units);
				}catch(Exception ex) {
					xx_Debug.Fail("Unable to save units", 11609, ex);
				}
			}
		}

		private void DebugMessage(TraceLevel traceLevel, string message, params object[] args) {
			if (traceLevel <= this.m_traceLevel) {
				StringBuilder sbString = new StringBuilder();
				sbString.AppendFormat("xx_CachedData: {0}: ", this.GetType().FullName);
				sbString.AppendFormat(message, args);
				xx_Debug.Message(sbString.ToString());
			}
		}
		public void EnableVerboseLogging() {
			this.m_traceLevel = TraceLevel.Verbose;
		}
		public void DisableVerboseLogging() {
			this.m_traceLevel = TraceLevel.Info;
		}
	}

	
}
