/*
 * Adds metadata-driven formatting to the drop-down grid of a ComboDropDown or a
 * ListProviderComboGridCellRenderer. Either Initialize overload stores the grid list and calls
 * DoInitialize. On its first run with a list, DoInitialize caches each column's field metadata and
 * subscribes Grid_PrepareViewStyleInfo. That handler relabels header cells and styles data cells
 * from the cache. Field lookups search each comma-separated metadata table.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Sage.Data.MetaData;
using Sage.Formatting;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using System.Linq;


namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public class GridListControlInitializer
    {
        private GridListControl _gridList = null;
		private ComboDropDown _combo;
		private IFormattingService _formatter;
		private IMetaDataLoader _metaDataLoader;
		private ICustomListInformation _customListFieldNames;		
		private string _metaDataTableName = "";
		private Hashtable _gridColumnMetadata = new Hashtable();
		/// <summary>
		/// This is set by the first DoInitialize call that has a list, so the metadata cache is
		/// filled and the handler attached only once per initializer.
		/// </summary>
		private bool _bInitialized = false;

        public GridListControlInitializer(IFormattingService formatter, IMetaDataLoader metaDataLoader, string metaDataTableName, ICustomListInformation customListFieldNames)
        {
			_formatter = formatter;
			_metaDataLoader = metaDataLoader;
			_metaDataTableName = metaDataTableName;
			_customListFieldNames = customListFieldNames;
        }

		public void Initialize(ComboDropDown combo)
		{
			if (combo == null)
				return;

			// The combo's popup may not be a GridListControl; the cast then yields null and
			// DoInitialize does nothing.
			_gridList = combo.PopupControl as GridListControl;
			_combo = combo;
			DoInitialize();
		}

		public void Initialize(ListProviderComboGridCellRenderer gridCombo)
		{
			if (gridCombo == null)
				return;

			// No combo is stored on this path, so CacheColumnMetaData leaves the combo's text
			// alignment and length untouched.
			_gridList = gridCombo.ListControlPart;
			DoInitialize();
		}

		private void DoInitialize()
		{
			if (_gridList == null)
				return;

			if (!_bInitialized)
			{
				CacheColumnMetaData();
				_gridList.Grid.PrepareViewStyleInfo += new GridPrepareViewStyleInfoEventHandler(Grid_PrepareViewStyleInfo);
				_bInitialized = true;
			}
		}

		private void CacheColumnMetaData()
		{
			if (!string.IsNullOrEmpty(_metaDataTableName))
			{
				for (int i = 1; i <= _gridList.Grid.ColCount; i++)
				{
					try
					{
						string fieldName = _gridList.Grid.Model[0, i].Text;
						IDataField dataField = GetDataField(fieldName);

						if (dataField != null)
						{
							_gridColumnMetadata.Add(i, dataField);

							if (_combo != null && fieldName == _gridList.DisplayMember)
							{
								_combo.TextAlign = dataField.AlphaRightJustify ? HorizontalAlignment.Right : HorizontalAlignment.Left;
								// Formatted or non-string fields are limited to their display
								// width, and plain string fields to their column size.
								_combo.MaxLength = (dataField.Formatted || dataField.DataType != typeof(string)) ? dataField.DefaultWidth : dataField.ColumnSize;
							}
						}
					}
					catch{}
				}
			}
		}

		private void Grid_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e)
		{
			if (_gridList != null && e.ColIndex > 0)
			{
				if (e.RowIndex == 0)
				{
					// Header text first goes through the formatter. A metadata lookup is tried
					// only when the list control has a name, and a failed lookup keeps the
					// formatter's text.
					string fieldName = _formatter.ReplaceDescriptions(e.Style.Text);

					if (_gridList.Name.Length > 0)
					{
						try
						{
							IDataField dataField = GetDataField(fieldName);

							if (dataField != null)
								fieldName = dataField.FieldDescription;
						}
						catch {}
					}

					e.Style.Text = fieldName;
				}
				else
				{
					if (_gridColumnMetadata.Contains(e.ColIndex))
					{
						IDataField dataField = (IDataField)_gridColumnMetadata[e.ColIndex];
					
						if (dataField != null)
						{
							e.Style.HorizontalAlignment = dataField.AlphaRightJustify ? GridHorizontalAlignment.Right : GridHorizontalAlignment.Left;

							if (dataField.NumItems > 0)
							{
								DataSet ds = dataField.ListData;
                                if (ds != null)
                                {
                                    DataTable dt = ds.Tables[0];
								    // The combo needs both the list table and the configured id
								    // and description field names; without either, the cell stays
								    // a plain text cell.
								    if (dt != null && _customListFieldNames != null)
								    {
									    // convert to a combo box where a user can only select a value from the list and sets the cell text to the list's value
									    e.Style.CellType = "ComboBox";
									    e.Style.DataSource = dt;
									    e.Style.DisplayMember = _customListFieldNames.DescriptionFieldName;
									    e.Style.ValueMember = _customListFieldNames.IdFieldName;
									    e.Style.ReadOnly = true;

									    // don't want to show the available list in a nested popup list
									    e.Style.ShowButtons = GridShowButtons.Hide;
								    }
                                }
							}
						}
					}
				}
			}
		}

		private IDataField GetDataField(string fieldName)
		{
			IDataField dataField = null;

			// Tables are tried in the listed order, and the first one that knows the field wins.
			// An empty field name skips every lookup and returns null.
			foreach (string tableName in _metaDataTableName.Split(','))
			{
				IMetaDataTable table = _metaDataLoader.GetMetaData(tableName);

				if (table != null && !string.IsNullOrEmpty(fieldName))
				{
					dataField = table[fieldName];

					if (dataField != null)
						break;
				}
			}

			return dataField;
		}
    }
}
