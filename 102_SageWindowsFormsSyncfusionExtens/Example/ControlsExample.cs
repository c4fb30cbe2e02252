/*
 * Builds one WinForms window that shows the controls: labelled single controls in two columns
 * placed by AddRow, a navigation strip, an unbound grid with masked phone, ellipsis and
 * vendor-combo cells, a data-bound grid that sorts on a single header click, and a button that
 * runs background work. The event handlers and the work all write to the shared status label or
 * the progress bar. Main builds the form, and with a positive seconds argument it starts the work
 * when the form is shown and closes the form when a timer fires after that time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Sage.Business.AOF;
using Sage.Windows.Forms.Controls;
using Sage.Windows.Forms.SyncfusionExtensions;
using Syncfusion.Windows.Forms.Grid;

namespace ControlsExample
{
    /// <summary>
    /// One form with the Sage WinForms controls. An optional argument closes it after that many seconds.
    /// </summary>
    public class ControlsForm : Form
    {
        /// <summary>
        /// These two are fields rather than locals because the constructor's lambdas and RunWork
        /// update them long after construction has finished.
        /// </summary>
        private readonly ProgressBar _progress = new ProgressBar { Location = new Point(120, 412), Size = new Size(300, 20) };
        private readonly Label _status = new Label { Location = new Point(430, 414), AutoSize = true };

        public ControlsForm()
        {
            Text = "Sage WinForms controls";
            ClientSize = new Size(660, 450);

            // AddRow places and adds the control before it invokes setUp, so setUp fills the list
            // and sets the text on a control that is already on the form.
            AddRow("ComboBoxAdv1", 10, new ComboBoxAdv1 { Width = 160 }, c =>
            {
                ListBox list = (ListBox)((ComboBoxAdv1)c).ListControl;
                list.Items.AddRange(new object[] { "Alpha", "Beta", "Gamma", "Delta" });
                c.Text = "Beta";
            });
            AddRow("DateTimePickerExt2", 40, new DateTimePickerExt2(), c => ((DateTimePickerExt2)c).Value = new DateTime(2024, 5, 17));
            AddRow("BindableNumericTextBox", 70, new BindableNumericTextBox { Width = 100, Text = "1234.50" }, null);

            // The trailing 350 puts this control in the right-hand column: its label sits at x 350
            // and the control at x 510.
            AddRow("ComboBoxExt1", 10, new ComboBoxExt1 { Width = 140, DropDownStyle = ComboBoxStyle.DropDownList, AllowNull = true }, c =>
            {
                ComboBoxExt1 combo = (ComboBoxExt1)c;
                ((ListBox)combo.ListControl).Items.AddRange(new object[] { "Open", "On hold", "Closed" });
                // The initial value is set before the handler is attached, so this starting choice
                // never writes to the status label.
                combo.SelectedValue = "On hold";
                combo.SelectedValueChanged += (s, e) => _status.Text = "Status " + combo.Text;
            }, 350);
            DataTable vendors = new DataTable();
            vendors.Columns.Add("Id", typeof(string));
            vendors.Columns.Add("Name", typeof(string));
            vendors.Rows.Add("ACME", "Acme Supply");
            vendors.Rows.Add("BOLT", "Bolt Electric");
            vendors.Rows.Add("CRAN", "Crane Rental");
            AddRow("ListProviderCombo", 40, new ListProviderCombo { Width = 140, DisplayMember = "Name", ValueMember = "Id" }, c =>
            {
                ListProviderCombo combo = (ListProviderCombo)c;
                combo.DataSource = vendors;
                combo.SelectionChangeCommitted += (s, e) => _status.Text = "Vendor " + combo.Text;
            }, 350);

            NavigationControls navigation = new NavigationControls();
            navigation.NavigationObjectChanged += (s, e) => _status.Text = "Page " + e.NavigatedToObject;
            navigation.SetNavigationObject(1);
            navigation.SetNavigationObject(2);
            navigation.SetNavigationObject(3);
            navigation.UpdateUI(1);
            AddRow("NavigationControls", 100, navigation, null);

            // Row 0 holds the column headers and column 0 the row numbers. The loop fills rows 1
            // to 3, so with RowCount 4 the last row stays blank.
            GridControl grid = new GridControl { Location = new Point(10, 135), Size = new Size(640, 110) };
            grid.Model.RowCount = 4;
            grid.Model.ColCount = 4;
            // The names registered here are the strings that the loop assigns to CellType. A cell
            // type name that has not been registered would have no model behind it.
            grid.Model.CellModels.Add("Ellipsis", new EllipsisCellModel(grid.Model));
            grid.Model.CellModels.Add("Vendor", new ListProviderComboGridCellModel(grid.Model, new ListProviderComboHelper(vendors, "Name", "Id")));
            grid.Model.CellModels.Add("Formatted", new FormattedTextBoxGridCellModel(grid.Model));
            grid[0, 1].Text = "Name";
            grid[0, 2].Text = "Phone";
            grid[0, 3].Text = "Account";
            grid[0, 4].Text = "Vendor";
            // Two phone values are ten bare digits and one is already hyphenated. All three go
            // into cells with the mask ###-###-####.
            string[,] rows = { { "Ann Lee", "5551234567", "1000" }, { "Bo Chan", "5559876543", "2000" }, { "Cy Diaz", "555-867-5309", "3000" } };
            for (int r = 1; r <= 3; r++)
            {
                grid[r, 0].Text = r.ToString();
                grid[r, 1].Text = rows[r - 1, 0];
                grid[r, 2].CellType = "Formatted";
                grid[r, 2].MaskEdit.Mask = "###-###-####";
                grid[r, 2].Description = "phone number";
                grid[r, 2].Text = rows[r - 1, 1];
                grid[r, 3].CellType = "Ellipsis";
                grid[r, 3].Text = rows[r - 1, 2];
                grid[r, 4].CellType = "Vendor";
                grid[r, 4].DataSource = vendors;
                grid[r, 4].DisplayMember = "Name";
                grid[r, 4].ValueMember = "Id";
                // The cell stores the vendor Id from the matching row and shows its Name. For
                // example, row 1 stores "ACME" and displays "Acme Supply".
                grid[r, 4].CellValue = vendors.Rows[r - 1]["Id"];
            }
            grid.CellButtonClicked += (s, e) => _status.Text = "Ellipsis clicked in row " + e.RowIndex;
            Controls.Add(grid);
            // Column sizing waits until the grid has its window handle, rather than running during
            // construction.
            grid.HandleCreated += (s, e) => grid.AutoSizeCols();

            DataTable table = new DataTable();
            table.Columns.Add("Job", typeof(string));
            table.Columns.Add("Hours", typeof(int));
            table.Rows.Add("Framing", 40);
            table.Rows.Add("Plumbing", 12);
            table.Rows.Add("Wiring", 25);
            Sage.Windows.Forms.Grid.GridDataBoundGrid boundGrid = new Sage.Windows.Forms.Grid.GridDataBoundGrid
            {
                Location = new Point(10, 255), Size = new Size(640, 145), DataSource = table,
                SortBehavior = Sage.Windows.Forms.Grid.GridSortBehavior.SingleClick
            };
            Controls.Add(boundGrid);

            Button run = new Button { Text = "Run work", Location = new Point(10, 410), Width = 100 };
            run.Click += (s, e) => RunWork(run);
            Controls.Add(run);
            Controls.Add(_progress);
            Controls.Add(_status);
        }

        /// <summary>
        /// The label goes at (left, top + 3) and the control 160 pixels further right at top. For
        /// example, left 350 and top 10 give a label at (350, 13) and the control at (510, 10).
        /// </summary>
        private void AddRow(string caption, int top, Control control, Action<Control> setUp, int left = 10)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(left, top + 3), AutoSize = true });
            control.Location = new Point(left + 160, top);
            Controls.Add(control);
            setUp?.Invoke(control);
        }

        /// <summary>Ten steps of work on a background thread, reporting progress to the bar.</summary>
        private void RunWork(Control button)
        {
            BackgroundWorkerHelper.DoWorkAsync(this,
                (cookie, e) =>
                {
                    // Ten 100 ms steps report 10, 20, up to 100 percent, which takes about one
                    // second. The cookie is cast to Guid so the progress reaches the right work.
                    for (int i = 1; i <= 10; i++)
                    {
                        Thread.Sleep(100);
                        BackgroundWorkerHelper.ReportProgress((Guid)cookie, i * 10);
                    }
                },
                null,
                (cookie, e) => _status.Text = "Work done",
                (cookie, e) => _progress.Value = e.ProgressPercentage,
                Array.AsReadOnly(new[] { button }));
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ControlsForm form = new ControlsForm();
            // An argument that does not parse, or that is zero or negative, leaves the form open
            // until the user closes it. An argument of 2.5 gives a 2500 ms timer.
            if (args.Length > 0 && double.TryParse(args[0], out double seconds) && seconds > 0)
            {
                // Controls[Count - 3] is the run button only because run, _progress and _status
                // are the last three controls the constructor adds. Adding any control after them
                // would shift this index.
                form.Shown += (s, e) => form.RunWork(form.Controls[form.Controls.Count - 3]);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = (int)(seconds * 1000) };
                timer.Tick += (s, e) => form.Close();
                timer.Start();
            }
            Application.Run(form);
        }
    }
}
