namespace Sage.GeneratedORM.Replicator
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System;


	#region enumerations
	/// <summary>
	/// LogSeverity
	/// </summary>
	[Flags]
	[GeneratedCode("Thoth", "1.0.0.0")]
	public enum LogSeverity : Int32
	{
		/// <summary>
		/// Diagnostic
		/// </summary>
		[Description("Diagnostic")]
		Diagnostic = 0,

		/// <summary>
		/// Information
		/// </summary>
		[Description("Information")]
		Information = 1,

		/// <summary>
		/// Warning
		/// </summary>
		[Description("Warning")]
		Warning = 2,


		/// <summary>
		/// Error
		/// </summary>
		[Description("Error")]
		Error = 4,


	}

	/// <summary>
	/// ProgressState
	/// </summary>
	[GeneratedCode("Thoth", "1.0.0.0")]
	public enum ProgressState : Int32
	{
		/// <summary>
		/// Unscheduled
		/// </summary>
		[Description("Unscheduled")]
		Unscheduled = 0,

		/// <summary>
		/// Failed
		/// </summary>
		[Description("Failed")]
		Failed = 1,

		/// <summary>
		/// Completed
		/// </summary>
		[Description("Completed")]
		Completed = 2,

		/// <summary>
		/// Pending
		/// </summary>
		[Description("Pending")]
		Pending = 3,

		/// <summary>
		/// Replicating
		/// </summary>
		[Description("Replicating")]
		Replicating = 4,


	}

	/// <summary>
	/// ReplicationMethod
	/// </summary>
	[GeneratedCode("Thoth", "1.0.0.0")]
	public enum ReplicationMethod : Int32
	{
		/// <summary>
		/// Bulk copy all the rows into a SQL holding table, execute a stored procedure to
		/// perform union operations to delete and upsert records.
		/// </summary>
		[Description("Bulk copy all the rows into a SQL holding table, execute a stored procedure to perform union operations to delete and upsert records.")]
		BulkCopy = 0,

		/// <summary>
		/// Maintain an in-memory journal of the Primary Key (or Natural Key) and RowVersion
		/// information from Pervasive, execute individual delete and upsert stored procedures
		/// against SQL.
		/// </summary>
		[Description("Maintain an in-memory journal of the Primary Key (or Natural Key) and RowVersion information from Pervasive, execute individual delete and upsert stored procedures against SQL.")]
		RAMJournal = 1,

		/// <summary>
		/// SQL Journal.
		/// </summary>
		[Description("SQL Journal.")]
		SQLJournal = 2,

		[Description("Dynamic BulkCopy")]
		DynamicBulkCopy = 3,
	}

	/// <summary>
	/// EventId
	/// </summary>
	public enum EventId : Int32
	{
		/// <summary>
		/// Bulk Copy Completed
		/// </summary>
		BulkCopyCompleted = 0,

		/// <summary>
		/// Bulk Copy Failed
		/// </summary>
		BulkCopyFailed = 1,

		/// <summary>
		/// Delete Failed.
		/// </summary>
		DeleteFailed = 2,

		/// <summary>
		/// Insert Failed
		/// </summary>
		InsertFailed = 3,

		/// <summary>
		/// Journal Completed.
		/// </summary>
		JournalCompleted = 4,

		/// <summary>
		/// ODBC Failed.
		/// </summary>
		OdbcFailed = 5,

		/// <summary>
		/// Replication Failed.
		/// </summary>
		ReplicationFailed = 6,

		/// <summary>
		/// Replication Forced.
		/// </summary>
		ReplicationForced = 7,

		/// <summary>
		/// Replication Started.
		/// </summary>
		ReplicationStarted = 8,

		/// <summary>
		/// Replication Stopped.
		/// </summary>
		ReplicationStopped = 9,

		/// <summary>
		/// Scanning Completed.
		/// </summary>
		ScanningCompleted = 10,

		/// <summary>
		/// Scanning failed.
		/// </summary>
		ScanningFailed = 11,

		/// <summary>
		/// Scanning Started.
		/// </summary>
		ScanningStarted = 12,

		/// <summary>
		/// Scanning Thread Started.
		/// </summary>
		ScanningThreadStarted = 13,

		/// <summary>
		/// Service Failed.
		/// </summary>
		ServiceFailed = 14,

		/// <summary>
		/// Task Completed.
		/// </summary>
		TaskCompleted = 15,

		/// <summary>
		/// Task Failed.
		/// </summary>
		TaskFailed = 16,

		/// <summary>
		/// Update Failed.
		/// </summary>
		UpdateFailed = 17,

		/// <summary>
		/// Configuring RLS Failed.
		/// </summary>
		ConfiguringRLSFailed = 18,

		/// <summary>
		/// Dropping the Standard Mode Views failed.
		/// </summary>
		DroppingStandardModeViewsFailed = 19,

		/// <summary>
		/// Dropping the Dictionary Mode Views failed.
		/// </summary>
		DroppingDictionaryModeViewsFailed = 20,

		/// <summary>
		/// Dropping the Custom Mode Views failed.
		/// </summary>
		DroppingCustomModeViewsFailed = 21,

		/// <summary>
		/// Creating the Standard Mode Views failed.
		/// </summary>
		CreatingStandardModeViewsFailed = 22,

		/// <summary>
		/// Creating the Dictionary Mode Views failed.
		/// </summary>
		CreatingDictionaryModeViewsFailed = 23,

		/// <summary>
		/// Creating the Custom Mode Views failed.
		/// </summary>
		CreatingCustomModeViewsFailed = 24,

		/// <summary>
		/// Creating the Clustered Index on a View failed.
		/// </summary>
		CreatingViewClusteredIndexFailed = 25,

		/// <summary>
		/// Environment Check Warning.
		/// </summary>
		EnvironmentCheckWarning = 26,

		/// <summary>
		/// SQL Server Check Warning.
		/// </summary>
		SQLServerCheckWarning = 27,

		/// <summary>
		/// Unhandled Exception.
		/// </summary>
		UnhandledException = 28,
	}
	#endregion
}
