using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.Accounting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace VelreLor.AccountingUI.CustomControls
{
    public partial class F4PopupDialog : Window
    {
        /// <summary>
        /// Specifies a list of items to populate this dialog. Key is column to show in main grid.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> list;

        private Dictionary<string, Func<System.Threading.Tasks.Task<Dictionary<string, Dictionary<string, string>>>>> funcList;
        private string priorValue;

        private string selectedDataGroupValue;

        /// <summary>
        /// Display a dialog box to choose from collection of strings.
        /// </summary>
        /// <param name="list">Collection of strings to pick from. Must not be null.</param>
        /// <param name="preselectedValue">Optionally specify the string to highlight by default. May be null.</param>
        /// <exception cref="ArgumentNullException">Parameter "list" is null.</exception>
        public F4PopupDialog(Dictionary<string, Dictionary<string, string>> list, string preselectedValue)
        {
            if (list == null)
                throw new ArgumentNullException("list");

            this.list = list;
            priorValue = preselectedValue;
            InitializeComponent();
        }

        public F4PopupDialog(Dictionary<string, Func<System.Threading.Tasks.Task<Dictionary<string, Dictionary<string, string>>>>> list, string preselectedValue)
        {
            if (list == null)
                throw new ArgumentNullException("list");

            funcList = list;
            // The first key picks the initial data group, so an empty dictionary throws
            // InvalidOperationException here.
            selectedDataGroupValue = funcList.First().Key;

            priorValue = preselectedValue;
            InitializeComponent();
        }

        #region Event handlers

        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            UpdateSelectionAndClose();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Set a default value and select it. If an empty list was supplied in the constructor, set the "no data" and disable elements.
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            await onDataChangeDD();
        }

        private async System.Threading.Tasks.Task onDataChangeDD()
        { 
            dataSelector.Visibility = Visibility.Collapsed;

            if (funcList != null)
            {
                dataSelector.Visibility = Visibility.Visible;
                // Each switch of data group calls its loader again, so the list is fetched afresh
                // and nothing is cached between switches.
                list = await funcList[selectedDataGroupValue]();

                // The combo is filled only once, on the first load with more than one group; later
                // reloads find Items non-empty and skip it, which keeps SelectionChanged from
                // firing again.
                if (funcList.Count > 1 && dataSelector.Items.Count == 0)
                {
                    foreach (var f in funcList)
                    {
                        dataSelector.Items.Add(f.Key);
                    }
                    if (dataSelector.SelectedItem == null)
                        dataSelector.SelectedItem = selectedDataGroupValue;
                }
            }

            // A loader may return null, and a caller may pass an empty dictionary; both disable
            // search and the grid rather than building columns.
            if (list == null || list.Count == 0) // no options or could not find
            {
                SearchTextBorder.IsEnabled = false;
                grdFields.IsEnabled = false;
                txtNoData.Visibility = Visibility.Visible;
            }
            else
            {
                SearchTextBorder.IsEnabled = true;
                grdFields.IsEnabled = true;
                txtNoData.Visibility = Visibility.Collapsed;

                // Columns come only from the first record's keys, so a key that appears only in
                // later records gets no column, and a missing key binds to nothing.
                var firstItem = list.First();
                Dictionary<string, string>.KeyCollection keyColl = firstItem.Value.Keys;

                //clear columns
                grdFields.ItemsSource = null;
                grdFields.Columns.Clear();
                grdFields.Items.Clear();
                foreach (string key in keyColl)
                {
                    // The indexer path "Value.[key]" binds into each row's inner dictionary, so a
                    // key containing ']' would break the path.
                    grdFields.Columns.Add(new DataGridTextColumn() { Header = new TextBlock { Text = key }, Binding = new Binding(string.Format(CultureInfo.InvariantCulture, "Value.[{0}]", key)) });
                }
                grdFields.Columns.Last().Width = new DataGridLength(1.0, DataGridLengthUnitType.Star);
                grdFields.ItemsSource = list;

                txtSearch.Focus();

                // Make sure borders are consolodated in the most appropriate way
                var clr = txtSearch.BorderBrush as SolidColorBrush;
                // A fully transparent white border (alpha 0) on the search box counts as "no
                // border", so the outer border's background is cleared and the text box draws its
                // own 1px edge.
                if (clr != null && clr.Color == Color.FromArgb(0, 255, 255, 255))
                {
                    SearchTextBorder.Background = new SolidColorBrush(Colors.Transparent);
                    txtSearch.BorderThickness = new Thickness(1);
                }
                

                if (!string.IsNullOrEmpty(priorValue))
                {
                    // Matching is on the outer dictionary key, which is also what SelectedKey
                    // returns; if no row matches, nothing is selected.
                    grdFields.SelectedItem = list.FirstOrDefault(item => item.Key == priorValue);
                    if (grdFields.SelectedItem != null)
                        grdFields.ScrollIntoView(grdFields.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Do not close the dialog if the scrollbar gets a double-click. The DoubleClick bubbles up to the DataGrid.
        /// </summary>
        private void OnGridDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement feOriginal = e.OriginalSource as FrameworkElement;
            FrameworkElement feSource = e.Source as FrameworkElement;
            // A double-click on a row has a row item as its original DataContext, which differs
            // from the grid's own; on the scrollbar both share the grid's DataContext, so the
            // dialog stays open.
            if(feOriginal.DataContext != feSource.DataContext)
                UpdateSelectionAndClose();
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            FilterGridItems(txtSearch.Text);
        }

        private void OnClearTextClicked(object sender, RoutedEventArgs e)
        {
            txtSearch.Text = string.Empty;
        }

        #endregion

        private void UpdateSelectionAndClose()
        {
            // Rows are KeyValuePair structs, so the cast goes through a nullable to get null when
            // nothing is selected.
            var item = grdFields.SelectedItem as KeyValuePair<string, Dictionary<string, string>>?;
            if (item != null)
            {
                SelectedKey = item.Value.Key;
                DialogResult = true;
            }
            else
            {
                // OK with no row selected closes the dialog as a cancel instead of leaving it
                // open.
                DialogResult = false;
            }
        }

        #region Search

        /// <summary>
        /// Filter the main grid, showing only items with a value that contains the specified text.
        /// </summary>
        /// <param name="text">Case-insensitive text to look for.</param>
        private void FilterGridItems(string text)
        {
            // If the search text box is empty, revert to showing the entire list.
            if (string.IsNullOrEmpty(text))
            {
                grdFields.ItemsSource = list;
                txtSearch.Focus();
                return;
            }

            Dictionary<string, Dictionary<string, string>> subList;
            
            // If the search text is a punctuation mark, filter grid elements that contain the punctuation mark.
            // Since parentheses are being used to enclose negative values, we do not remove punctuation if
            // a parentheses is being used as the search text to allow negative values to be selected.
            if (text.Any(char.IsPunctuation))
            {
                subList = list.Where(kvp => kvp.Value.Values.Any(item => item.Contains(text, StringComparison.OrdinalIgnoreCase)))
                                    .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            }
            else
            {
                subList = list.Where(kvp => kvp.Value.Values.Any(item => StripPunctuation(item).Contains(text, StringComparison.OrdinalIgnoreCase)))
                                    .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            }

            grdFields.ItemsSource = subList;

            // Keep the first item in the list selected so that the default final selection still scrolls.
            grdFields.SelectedItem = subList.FirstOrDefault();
        }

        private string StripPunctuation(string src)
        {
            string result = src.Where(c => !char.IsPunctuation(c))
                .Aggregate(new System.Text.StringBuilder(), (current, next) => current.Append(next), sb => sb.ToString());

            return result;
        }

        #endregion

        public string SelectedKey { get; set; }

        /// <summary>
        /// Capture the Return key when pressed in the grid. Not on selection change.
        /// </summary>
        private void OnGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                UpdateSelectionAndClose();
            }
        }

        private async void DataSelector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           
            var d = ((ComboBox) sender).SelectedItem;
            // This is a reference comparison, so it relies on the combo items being the same
            // string instances as the funcList keys; an equal string that is a different instance
            // would still trigger a reload.
            if (d != (object)selectedDataGroupValue)
            {
                // The list is cleared before the await, so if the new loader returns null or an
                // empty dictionary, the "no data" state is shown instead of the previous group's
                // rows.
                list = null;
                selectedDataGroupValue = d.ToString();
                await onDataChangeDD();
            }
        }

        private async void TabSelector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tabItem = (TabItem)((TabControl)sender).SelectedItem;
            var selectedValue = tabItem.Header.ToString();
            
            selectedDataGroupValue = selectedValue;
            await onDataChangeDD();
        }
    }
}
