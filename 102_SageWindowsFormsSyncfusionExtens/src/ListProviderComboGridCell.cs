/*
 * Plugs the list-provider combo into Syncfusion grid cells: the cell model creates renderers that
 * share one ListProviderComboHelper. The renderer builds a ListProviderGridListBox as its
 * drop-down list and forwards initialization, mouse-up, drop-down and validation events to the
 * helper around the base grid behavior. A small style-properties class carries a view name for a
 * cell.
 */
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using Sage.Business.AOF;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.AOF;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public class ListProviderComboGridCellModel : GridDropDownGridListControlCellModel
    {
        private ListProviderComboHelper _helper;

        public ListProviderComboGridCellModel(GridModel grid, ListProviderComboHelper helper) : base(grid) 
        {
            _helper = helper;
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new ListProviderComboGridCellRenderer(control, this, _helper);
        }
    }

    public class ListProviderComboCustomProperties: GridStyleInfoCustomProperties
    {
        private string _viewName;

        public ListProviderComboCustomProperties(){}

        public ListProviderComboCustomProperties(string viewName)
        {
            _viewName = viewName;
        }

        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }
    }

    /// <summary>
    /// The helper is shared with every other renderer the same cell model creates.
    /// </summary>
    public class ListProviderComboGridCellRenderer : GridDropDownGridListControlCellRenderer
    {
        private ListProviderComboHelper _helper;

        /// <summary>
        /// Set when a new list control is built and cleared after the helper's first full
        /// initialization, so the list is set up only once per list control.
        /// </summary>
        private bool _bNeedToInitGridList;

        public ListProviderComboGridCellRenderer(GridControlBase grid, GridCellModelBase cellModel, ListProviderComboHelper helper)
            : base(grid, cellModel)
        {
            _helper = helper;
        }

        protected override GridListControl CreateListControlPart()
        {
            _bNeedToInitGridList = true;

            return new ListProviderGridListBox();
        }

        /// <summary>
        /// The first call after CreateListControlPart runs InitializeGridCombo. Later calls only
        /// run ReinitializeGridCombo, so the existing list is reused while the cell's text is
        /// refreshed.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            if (_bNeedToInitGridList)
            {
                _helper.InitializeGridCombo(this);
                _bNeedToInitGridList = false;
            }
            else
            {  // The List doesn't need to be re-initialized, but the string in the grid needs to be changed,
               // so we call the ReinitializeGridCombo.
                _helper.ReinitializeGridCombo();
            }
        }

        protected override void OnShowDropDown()
        {
            base.OnShowDropDown();

            // An empty rectangle is assigned to the list grid's mouse tracking area once the
            // drop-down opens.
            ListControlPart.Grid.MouseControllerDispatcher.TrackMouse = new System.Drawing.Rectangle();
            
        }

        // Overriding this method to get the mouse position on the list
        // when it closes and puts the information in our variables.
        public override void ListControlMouseUp(object sender, MouseEventArgs e)
        {
            // The helper can veto the close: the base mouse-up handling runs only when it returns
            // true.
            if (_helper.GridCombo_ListControlMouseUp())
            {
                base.ListControlMouseUp(sender, e);
            }
        }


        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
           base.DropDownContainerShowingDropDown(sender, e);
            _helper.HandleComboDropDown();
        }


        /// <summary>
        /// The helper can only turn a passing base validation into a failure. A base failure is
        /// returned without asking the helper.
        /// </summary>
        protected override bool OnValidate()
        {
                bool bValidate = base.OnValidate();
                
                // Only call OnValidate if base call succeeded
                    if (bValidate)
                    {
                        bValidate = _helper.OnValidate();
                    }
                    return bValidate;
        }
    
        protected override void OnValidated()
        {
            base.OnValidated();
            _helper.OnValidated();

        }



    }
}
