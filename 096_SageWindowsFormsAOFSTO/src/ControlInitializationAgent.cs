/*
 * Sets up forms and grids from metadata through agents that share values by name in a working set.
 * ControlInitializationAgent puts a formatting service, a metadata loader and the chosen
 * connection type into the working set, then hands activation to an inner base agent and passes
 * its filter events on. GridDynamicStyleSetupAgent compiles style criteria into a chooser object
 * and applies it to each data cell as the grid asks for styles. STOBestFitAgentExtender suggests
 * punctuated forms of a typed value for formatted fields. BestFitAgent and GridReadOnlyAgent plug
 * that extender into their base agents.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Sage.AOF;
using Sage.Data.MetaData;
using Sage.Data.CRE;
using Sage.Business.CRE;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF.STO
{
	/// <summary>
	/// Works as a thin wrapper: its own properties are copied onto an inner
	/// BaseControlInitializationAgent, which does the control scanning when it is activated.
	/// </summary>
	[Description("Scans the controls in the given control container and initializes them with metadata information.  This includes grids and works recursively.")]
	[Category("Presentation")]
	public class ControlInitializationAgent : Agent, IDisposable
	{
        /// <summary>
        /// Public names for the loader's connection types; MetaDataConnectionType converts between
        /// the two in both directions, so a new member needs a case in both switches.
        /// </summary>
        public enum MetaDataSource
        {
            System,
            AccountingDataFolder,
            EstimatingData,
            EstimatingDatabase,
            UseHeuristics
        }

        /// <summary>
        /// Working set key under which the control extender is looked up; it is handed to the inner
        /// agent on activation.
        /// </summary>
        private string _controlExtender = "ControlExtender";
        private string _controlContainer = "ControlContainer";
        
        private FormattingService _formattingService = new FormattingService();
        private MetaDataLoader _metaDataLoader = new MetaDataLoader();
        /// <summary>
        /// Backing value for MetaDataConnectionType; it is written to the working set as a string
        /// on each activation.
        /// </summary>
        private MetaDataLoader.ConnectionType _connectionType = MetaDataLoader.ConnectionType.AccountingData;

        private BaseControlInitializationAgent _baseControlAgent = new BaseControlInitializationAgent();

		public ControlInitializationAgent()
		{
            // Subscribed once in the constructor so that filter set-up requests from the inner
            // agent reach subscribers of this agent's ListProviderFilterInit.
            _baseControlAgent.ListProviderFilterInit += new EventHandler<ListProviderFilterInitArgs>(_baseControlAgent_ListProviderFilterInit);
		}

        public event EventHandler<ListProviderFilterInitArgs> ListProviderFilterInit;
        /// <summary>
        /// Passes the event on with this agent as sender, and does nothing when no one has
        /// subscribed.
        /// </summary>
        private void _baseControlAgent_ListProviderFilterInit(object sender, ListProviderFilterInitArgs e)
        {
            if (ListProviderFilterInit != null)
                ListProviderFilterInit(this, e);
        }

        /// <summary>
        /// Seeds the working set and then activates the inner agent; the seeding must come first so
        /// that the inner agent finds these values.
        /// </summary>
        protected override void OnActivate()
        {
            // An existing formatting service is kept, so agents on the same working set share the
            // first one stored.
            if (!workingSet.Contains(_baseControlAgent.FormattingServiceWorkingSetId))
            {
                workingSet.AddValue(_baseControlAgent.FormattingServiceWorkingSetId, _formattingService);
            }

            _baseControlAgent.ControlContainer = ControlContainer;
            _baseControlAgent.ControlExtender = ControlExtender;

            if(! workingSet.Contains(_baseControlAgent.MetaDataLoaderWorkingSetId))
            {
                workingSet.AddValue(_baseControlAgent.MetaDataLoaderWorkingSetId, new MetaDataLoader());
            }
            // SetValue rather than AddValue, so the latest setting replaces any earlier value on
            // each activation.
            workingSet.SetValue(_baseControlAgent.MetaDataLoaderInformationWorkingSetId, _connectionType.ToString());


            _baseControlAgent.InstanceName = InstanceName;
            _baseControlAgent.Activate(workingSet);
        }

        [Description("Which type of meta data to use when initializing the controls on the form")]
        [Category("Agent Properties")]
        public MetaDataSource MetaDataConnectionType
        {
            get{
                // Starts at AccountingDataFolder, which is returned if the stored type matches
                // none of the cases.
                MetaDataSource result = MetaDataSource.AccountingDataFolder;
                switch(_connectionType)
                {
                    case MetaDataLoader.ConnectionType.AccountingData:
                        result = MetaDataSource.AccountingDataFolder;
                        break;
                    case MetaDataLoader.ConnectionType.EstimatingDatabase:
                        result = MetaDataSource.EstimatingDatabase;
                        break;
                    case MetaDataLoader.ConnectionType.EstimatingData:
                        result = MetaDataSource.EstimatingData;
                        break;
                    case MetaDataLoader.ConnectionType.System:
                        result = MetaDataSource.System;
                        break;
                    case MetaDataLoader.ConnectionType.UseHeuristics:
                        result = MetaDataSource.UseHeuristics;
                        break;
                }
                return result;
            }
            set{
                // A value that matches no case leaves the current connection type unchanged.
                switch(value)
                {
                    case MetaDataSource.AccountingDataFolder:
                        _connectionType = MetaDataLoader.ConnectionType.AccountingData;	
                        break;
                    case MetaDataSource.EstimatingDatabase:
                        _connectionType = MetaDataLoader.ConnectionType.EstimatingDatabase;
                        break;
                    case MetaDataSource.EstimatingData:
                        _connectionType = MetaDataLoader.ConnectionType.EstimatingData;
                        break;
                    case MetaDataSource.System:
                        _connectionType = MetaDataLoader.ConnectionType.System;
                        break;
                    case MetaDataSource.UseHeuristics:
                        _connectionType = MetaDataLoader.ConnectionType.UseHeuristics;
                        break;
                }
            }
        }

        [Description("The name of the control container as it appears in the working set")]
        [Category("Agent Properties")]
        public string ControlContainer
        {
            get { return _controlContainer; }
            set { _controlContainer = value; }
        }

        [Description("The name of the control extender as it appears in the working set")]
        [Category("Agent Properties")]
        public string ControlExtender
        {
            get { return _controlExtender; }
            set { _controlExtender = value; }
        }

        /// <summary>
        /// Disposes the inner agent, which also owns the event subscription, and drops the
        /// reference to the formatting service.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_baseControlAgent != null)
                _baseControlAgent.Dispose();

            if (_formattingService != null)
                _formattingService = null;
            
        }
	}

    /// <summary>
    /// Reads a list of StyleFilter criteria from the working set, compiles them into an
    /// IStyleChooser, and lets the chooser rewrite the style of every data cell while the grid
    /// paints.
    /// </summary>
    [Category("Grid")]
    [Description("Allows you to specify different styles for different data types on a row by row basis.  Assumption: all cells within a column are the same data type: (i.e. all integers or all doubles or dates, etc). This agent uses the mapping names of the columns to distinguish columns within the style filter.  This agent listens for mapping name change events and updates all style filter criteria AUTOMATICALLY.")]
    [AgentTip("Remember - your criteria should use the mapping name (or data table column names) when specifying column names.  This makes the filters less subject to changes in the display name of the column.")]
    public class GridDynamicStyleSetupAgent : Agent
    {
        public GridDynamicStyleSetupAgent() { }

        //name of the grid in the working set
        private string _gridName = "Grid";
        /// <summary>
        /// Fetched from the working set on activation; every handler below uses it.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid _grid;
        /// <summary>
        /// Set while a style is being chosen, so that style queries raised during that work return
        /// at once instead of nesting.
        /// </summary>
        private bool _recursiveHalter = false;

        /// <summary>
        /// Holds the Style of each criterion in the same order as _criteria; it is rebuilt by
        /// EvaluateStyles.
        /// </summary>
        private ArrayList _distilledStyles = new ArrayList();
        /// <summary>
        /// Watermark images shared with the chooser, which may add to it; the timer frees them once
        /// there are more than 200.
        /// </summary>
        private Hashtable _waterMarks = new Hashtable();

        private string _criteriaID = "StyleCriteria";
        private ArrayList _criteria;
        private System.Reflection.Assembly _compiledAssembly;
        private IStyleChooser _styleChooser;
        private StylerChooserCompiler _compiler;

        // For delete the icons from the memory
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Checks the watermark cache every 10 ms once it has started during activation.
        /// </summary>
        private System.Windows.Forms.Timer _cleanWaterMarksTimer = new Timer();

        /// <summary>
        /// Any failure while starting up, such as a missing grid or a value that is not a
        /// GridDataBoundGrid, is thrown again as an ArgumentException that keeps only the message
        /// with the agent name in front.
        /// </summary>
        protected override void OnActivate()
        {
            try
            {
                _cleanWaterMarksTimer.Interval = 10;
                _cleanWaterMarksTimer.Tick += new EventHandler(_cleanWaterMarksTimer_Tick);
                _cleanWaterMarksTimer.Start();

                // Must be loaded before EvaluateStyles, because compiling and refreshing both use
                // the grid.
                _grid = (Syncfusion.Windows.Forms.Grid.GridDataBoundGrid)workingSet.GetValue(_gridName);
                
                EvaluateStyles();
                AddEventHandlers();
            }
            catch (Exception ex)
            {
                throw new ArgumentException(string.Format("GridDynamicStyleSetupAgent: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Public so that callers can re-run it after changing the criteria list in the working
        /// set; the list is read again, the style list rebuilt, the chooser recompiled and the grid
        /// repainted, in that order.
        /// </summary>
        public void EvaluateStyles()
        {
            _criteria = (ArrayList)workingSet.GetValue(_criteriaID);
            BuildStyleList();
            CompileCriteria();
            _grid.Refresh();
        }
        

        [Description("The name of the grid that will be found in the workingset")]
        [Category("Agent Properties")]
        public string Grid
        {
            get { return _gridName; }
            set { _gridName = value; }
        }


        [Description("The workingset name of the style criteria array list")]
        [Category("Agent Properties")]
        public string StyleCriteria
        {
            get { return _criteriaID; }
            set { _criteriaID = value; }
        }


        private void BuildStyleList()
        {
            _distilledStyles.Clear();
            // Each entry must be a StyleFilter, or the cast in the loop throws.
            foreach (StyleFilter f in _criteria)
            {
                _distilledStyles.Add(f.Style);
            }
        }


        /// <summary>
        /// Creates a new compiler from the criteria and the current grid, then builds the chooser
        /// by its full type name from the compiled assembly.
        /// </summary>
        private void CompileCriteria()
        {
            _compiler = new StylerChooserCompiler(_criteria, _grid);
            _compiledAssembly = _compiler.Compile();
            _styleChooser = (IStyleChooser)_compiledAssembly.CreateInstance("Sage.Windows.Forms.AOF.STO.StyleChooser");
        }

        /// <summary>
        /// Hooks both style events so that styles apply to cell data and to the view, and
        /// recompiles whenever columns or cell models change.
        /// </summary>
        private void AddEventHandlers()
        {
            _grid.Model.QueryCellInfo += new Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventHandler(this.Model_QueryCellInfo);
            _grid.PrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventHandler(this._grid_PrepareViewStyleInfo);

            _grid.Model.ColsMoved += new Syncfusion.Windows.Forms.Grid.GridRangeMovedEventHandler(Model_ColsMoved);
            _grid.Model.ColsRemoved += new Syncfusion.Windows.Forms.Grid.GridRangeRemovedEventHandler(Model_ColsRemoved);
            _grid.Model.ColsInserted += new Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventHandler(Model_ColsInserted);

            _grid.Model.CellModelsChanged += new CollectionChangeEventHandler(Model_CellModelsChanged);


            _grid.CurrentCellValidated += new EventHandler(_grid_CurrentCellValidated);
            _grid.CurrentCellAcceptedChanges += new CancelEventHandler(_grid_CurrentCellAcceptedChanges);
        }

        /// <summary>
        /// Repaints so that styles which depend on the new cell value are evaluated again.
        /// </summary>
        void _grid_CurrentCellAcceptedChanges(object sender, CancelEventArgs e)
        {
            _grid.Refresh();
        }


        // designed to specifically handle CheckBoxColumns
        // since those styles aren't passed to the style relay
        void _grid_CurrentCellValidated(object sender, EventArgs e)
        {
            if (_grid[_grid.CurrentCell.RowIndex, _grid.CurrentCell.ColIndex].CellType == "CheckBox")
                _grid.Refresh();
        }

        // Clear up the watermarks if they had been created before
        void _cleanWaterMarksTimer_Tick(object sender, EventArgs e)
        {
            if (_waterMarks.Count > 200)
            {
                foreach (ImageHolder hol in _waterMarks.Values)
                {
                    DeleteObject(hol.ImageHandle);
                }
                _waterMarks.Clear();
            }
        }

        /// <summary>
        /// The compiler is given the grid, so the chooser is rebuilt whenever the column layout
        /// changes; the same holds for the next three handlers.
        /// </summary>
        void Model_ColsMoved(object sender, Syncfusion.Windows.Forms.Grid.GridRangeMovedEventArgs e)
        {
            CompileCriteria();
        }

        void Model_ColsRemoved(object sender, Syncfusion.Windows.Forms.Grid.GridRangeRemovedEventArgs e)
        {
            CompileCriteria();
        }

        void Model_ColsInserted(object sender, Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventArgs e)
        {
            CompileCriteria();
        }

        void Model_CellModelsChanged(object sender, CollectionChangeEventArgs e)
        {
            CompileCriteria();
        }
        
        /// <summary>
        /// Row 0 is skipped, so only data rows are styled; the chooser works on a copy of the cell
        /// style, and only the properties it changed are merged back.
        /// </summary>
        private void _grid_PrepareViewStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            if (_recursiveHalter)
                return;

            if (e.RowIndex > 0)
            {
                _recursiveHalter = true;

                try
                {
                    // Finds the data row, column and table behind the grid cell, which the chooser
                    // receives with the grid coordinates.
                    SelectedDataInfo info = GridUtility.GetSelectedDataRowInfo(_grid, e.RowIndex, e.ColIndex);
                    Syncfusion.Windows.Forms.Grid.GridStyleInfo new_style = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(e.Style);

                    _styleChooser.ChooseStyle(_grid, _compiler.GetHash(), _distilledStyles, _waterMarks, e.RowIndex, e.ColIndex, ref new_style, info.Row, info.Column, info.Table);
                    e.Style.ModifyStyle(new_style, Syncfusion.Styles.StyleModifyType.Changes);
                }
                catch (Exception)
                { }

                // Cleared after the try and catch blocks, which trap every exception, so a failed
                // cell does not stop later cells from being styled.
                _recursiveHalter = false;
            }
        }

        /// <summary>
        /// Does the same work as _grid_PrepareViewStyleInfo at the model level, and shares the same
        /// reentry guard.
        /// </summary>
        void Model_QueryCellInfo(object sender, Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e)
        {
            if (_recursiveHalter)
                return;

            if (e.RowIndex > 0)
            {
                _recursiveHalter = true;

                try
                {
                    SelectedDataInfo info = GridUtility.GetSelectedDataRowInfo(_grid, e.RowIndex, e.ColIndex);
                    Syncfusion.Windows.Forms.Grid.GridStyleInfo new_style = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(e.Style);

                    _styleChooser.ChooseStyle(_grid, _compiler.GetHash(), _distilledStyles, _waterMarks, e.RowIndex, e.ColIndex, ref new_style, info.Row, info.Column, info.Table);
                    e.Style.ModifyStyle(new_style, Syncfusion.Styles.StyleModifyType.Changes);
                }
                catch (Exception)
                { }

                _recursiveHalter = false;
            }
        }



        /// <summary>
        /// Stops and disposes the timer only on explicit disposal; the cached watermarks are not
        /// freed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cleanWaterMarksTimer.Stop();
                _cleanWaterMarksTimer.Dispose();
            }
        }
    }

    /// <summary>
    /// Installs the STO extender, so best-fit searches use the formatted-field suggestions below.
    /// </summary>
    public class BestFitAgent : Sage.Windows.Forms.AOF.BestFitAgent
	{
		public BestFitAgent()
		{
			STOBestFitAgentExtender extender = new STOBestFitAgentExtender();
			this.Extender = extender;
		}
	}
	
	/// <summary>
	/// Makes candidate strings by placing section punctuation into a value typed without any, using
	/// the field's section layout.
	/// </summary>
	public class STOBestFitAgentExtender : IBestFitAgentExtender
	{
		private FormattingService _formattingService;
		private MetaDataLoader _metaDataLoader;
		/// <summary>
		/// Maps "table:field" to whether that field is formatted; failed lookups are cached as
		/// false, and entries are never removed.
		/// </summary>
		private System.Collections.Hashtable _formattedCache = new Hashtable();


		/// <summary>
		/// Gives no suggestions unless the table and field names are present, the field is
		/// formatted, the text is at least two characters long and contains none of the section
		/// punctuation. For sections of length 3, 2 and 4 with "-" punctuation and the text
		/// "12345", the first-section length runs from 1 to 3 and yields "1-23-45", "12-34-5" and
		/// "123-45".
		/// </summary>
		public StringCollection SearchStrings(string testString, object sender, IBestFitAdapter bestFitAdapter)
		{
			StringCollection result = new StringCollection();
			string sourceTableName = bestFitAdapter.GetSourceTableName(sender);
			string fieldName = bestFitAdapter.GetCurrentFieldName(sender);

			if (sourceTableName != null && sourceTableName.Length > 0 &&
				fieldName != null && fieldName.Length > 0 &&
				FieldIsFormatted(sourceTableName, fieldName) &&
				testString.Length > 1)
			{
				IDataField field = GetDataField(sourceTableName, fieldName);
				if (field != null && field.CorrespondenceCode != 0)
				{
					DataTable sections = Formatter.GetSectionsForFieldCode(field.CorrespondenceCode, field.SectionNumber);
					// Only sections numbered above zero are used, in ascending order, so index 0
					// is the first editable section.
					DataRow[] navigableSections = sections.Select("Section > 0", "Section ASC");
					char[] punctuation = GetPunctuation(navigableSections);
					if(testString.IndexOfAny(punctuation) < 0)
					{
						int firstSectionLength = Convert.ToInt32(navigableSections[0]["Length"]);
						int maxUnformattedLength = GetMaxUnformattedLength(navigableSections);

						// Makes the first section long enough that the rest fits in the later
						// sections; in the example, 5 - (9 - 3) is -1, so the start is 1. Text
						// longer than the total length of all sections pushes the start past the
						// first-section length, and the loop then yields nothing.
						int startRange = Math.Max(1, testString.Length - (maxUnformattedLength - firstSectionLength));
						for (int i = startRange; i <= firstSectionLength; i++)
						{
							string formattedString = BuildFormatString(testString, i, navigableSections);
							// Different split points can give the same string, such as short input
							// that comes back unchanged, so duplicates are skipped.
							if(! result.Contains(formattedString))
							{
								result.Add(formattedString);
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Metadata is always read with the System connection type, whatever the form uses; a field
		/// counts as formatted only if it is flagged, has a nonzero correspondence code and has at
		/// least one section.
		/// </summary>
		private bool FieldIsFormatted(string sourceTableName, string strFieldName)
		{
			bool result = false;
			string fieldId = GetUniqueFieldId(sourceTableName, strFieldName);
			if (_formattedCache.Contains(fieldId))
			{
				result = (bool) _formattedCache[fieldId];
			}
			else
			{
				try
				{
					IMetaDataTable table = MetaData.GetMetaData(sourceTableName, MetaDataLoader.ConnectionType.System);
					if(table != null)
					{
						IDataField field = table[strFieldName];
						if (field != null)
						{
							if (field.Formatted && field.CorrespondenceCode != 0)
							{
								result = Formatter.GetSectionCount(sourceTableName, strFieldName) > 0;
							}
						}
					}
				}
				catch
				{}
				_formattedCache.Add(fieldId, result);
			}
			return result;
		}

		/// <summary>
		/// Takes the first character of each Punctuation value from sections that have a positive
		/// length; sections with no punctuation add nothing.
		/// </summary>
		private static char[] GetPunctuation(DataRow[] sections)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < sections.Length; i++)
			{
				DataRow row = sections[i];
				if (row["Length"] != DBNull.Value &&
					Convert.ToInt32(row["Length"]) > 0 &&
					row["Punctuation"].ToString().Length > 0)
				{
					list.Add(row["Punctuation"].ToString()[0]);
				}
			}
			char[] result = new char[list.Count];
			list.CopyTo(result);
			return result;
		}

		/// <summary>
		/// Sums the section lengths and skips null lengths; this is the most characters the
		/// formatted value can hold without punctuation.
		/// </summary>
		private static int GetMaxUnformattedLength(DataRow[] sections)
		{
			int result = 0;
			for (int i = 0; i < sections.Length; i++)
			{
				DataRow row = sections[i];
				if (row["Length"] != DBNull.Value)
				{
					result += Convert.ToInt32(row["Length"]);
				}
			}
			return result;
		}

		/// <summary>
		/// Text no longer than the first section is returned as it is. Otherwise the rest is given
		/// out to the following sections of positive length in order, and before each piece the
		/// trimmed punctuation of the previous section that received characters is inserted. Any
		/// characters left when the sections run out are dropped.
		/// </summary>
		private static string BuildFormatString(string testString, int firstSectionLength, DataRow[] sections)
		{
			if (testString.Length <= firstSectionLength)
			{
				return testString;
			} 

			string formattedSegment = testString.Substring(0, firstSectionLength);
			int charactersLeft = testString.Length - firstSectionLength;
			int previousSectionWithData = 0;
			for (int i = 1; i < sections.Length && charactersLeft > 0; i++)
			{
				int currentSectionLength = Convert.ToInt32(sections[i]["Length"]);
				if (currentSectionLength > 0)
				{
					int charactersForThisSection = Math.Min(charactersLeft, currentSectionLength);
					if(charactersForThisSection > 0)
					{
						formattedSegment += sections[previousSectionWithData]["Punctuation"].ToString().Trim();
						formattedSegment += testString.Substring(testString.Length - charactersLeft, charactersForThisSection);
						charactersLeft -= charactersForThisSection;
						previousSectionWithData = i;
					}
				}
			}
			return formattedSegment;
		}

		/// <summary>
		/// Joins table and field with a colon to make the cache key.
		/// </summary>
		private static string GetUniqueFieldId(string sourceTableName, string fieldName)
		{
			return string.Format("{0}:{1}", sourceTableName, fieldName);
		}

		/// <summary>
		/// Any metadata error yields null, which SearchStrings treats as an unformatted field.
		/// </summary>
		private IDataField GetDataField(string sourceTableName, string strFieldName)
		{
			IDataField  result = null;
			try
			{
				IMetaDataTable table = MetaData.GetMetaData(sourceTableName,MetaDataLoader.ConnectionType.System);
				if(table != null)
				{
					result = table[strFieldName];
				}
			}
			catch
			{}
			return result;
		}

		/// <summary>
		/// Created on first use; the next property loads the metadata loader the same way.
		/// </summary>
		private FormattingService Formatter
		{
			get
			{
				if(_formattingService == null)
				{
					_formattingService = new FormattingService();
				}
				return _formattingService;
			}
		}

		private MetaDataLoader MetaData
		{
			get
			{
				if(_metaDataLoader == null)
				{
					_metaDataLoader = new MetaDataLoader();
				}
				return _metaDataLoader;
			}
		}
	}

	/// <summary>
	/// Gives the base read-only grid agent an STO BestFitAgent, so its searches use the formatted
	/// suggestions.
	/// </summary>
	public class GridReadOnlyAgent : Sage.Windows.Forms.AOF.GridReadOnlyAgent
	{
		public GridReadOnlyAgent() : base()
		{
			BestFitAgent agent = new BestFitAgent();
			this.SetBestFitAgent(agent);
		}
	}

    /// <summary>
    ///		Gets strings from the string table.
    /// </summary>
    internal class StringTable
    {
        /// <summary>
        /// Private, because only the static GetString is used.
        /// </summary>
        private StringTable() { }

        /// <summary>
        /// Loads the embedded resource set named for this class from the executing assembly.
        /// </summary>
        private static readonly System.Resources.ResourceManager _resources = new System.Resources.ResourceManager("Sage.Windows.Forms.AOF.STO.StringTable", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Returns null for an id that the resource set does not contain.
        /// </summary>
        public static string GetString(string id)
        {
            return _resources.GetString(id);
        }
    }
}
