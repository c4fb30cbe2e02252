using System;

namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// The progress of a migration: the step under way, the item of it being processed, and for a
	/// data folder step the folder being migrated.
	/// </summary>
	public class ProgressUpdateEventArgs : EventArgs
	{
		public ProgressUpdateEventArgs(TimeSpan span)
		{
			Span = span;
		}

		public ProgressUpdateEventArgs(MigrateStep migrateStep, int itemBeingProcessed, int totalNumberOfItems, TimeSpan span)
			: this(span)
		{
			MigrateStep = migrateStep;
			ItemBeingProcessed = itemBeingProcessed;
			TotalNumberOfItems = totalNumberOfItems;
		}

		public ProgressUpdateEventArgs(DataFolderMigrateStep dataFolderMigrateStep, int currentDataFolderCount, string currentDataFolderPath,
			int totalNumberOfDataFolders, int itemBeingProcessed, int totalNumberOfItems, TimeSpan span)
			: this(span)
		{
			DataFolderMigrateStep = dataFolderMigrateStep;
			CurrentDataFolderCount = currentDataFolderCount;
			CurrentDataFolderPath = currentDataFolderPath;
			TotalNumberOfDataFolders = totalNumberOfDataFolders;
			ItemBeingProcessed = itemBeingProcessed;
			TotalNumberOfItems = totalNumberOfItems;
		}

		public MigrateStep MigrateStep { get; private set; }
		public DataFolderMigrateStep DataFolderMigrateStep { get; private set; }
		public int CurrentDataFolderCount { get; private set; }
		public string CurrentDataFolderPath { get; private set; }
		public int TotalNumberOfDataFolders { get; private set; }
		public int ItemBeingProcessed { get; private set; }
		public int TotalNumberOfItems { get; private set; }
		/// <summary>The time the migration has taken so far.</summary>
		public TimeSpan Span { get; private set; }
		/// <summary>Tells the listener to reset the maximum of its detail progress bar.</summary>
		public bool UpdateDetailProgressBarSetMax { get; set; }
	}
}
