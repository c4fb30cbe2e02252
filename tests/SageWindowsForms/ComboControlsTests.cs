/*
 * Tests the combo extensions against a two-row vendor table. It covers the value and text that
 * ComboBoxExt1 reports, MaxLength 0 on ComboBoxExt1 and ComboBoxAdv1, ListProviderCombo's
 * type-ahead through HandleFindItem, and how GridListControlInitializer aligns and limits a
 * MultiColumnComboBox from field metadata. Every test is a DisplayFact, so it runs only when an X
 * display is set. The metadata comes from in-memory fakes: FakeLoader maps table names to
 * FakeTable, FakeTable maps field names to FakeField, and FakeField answers IDataField property
 * reads from a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Sage.Data.MetaData;
using Sage.Windows.Forms.SyncfusionExtensions;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace Backend.Tests.SageWindowsForms
{
    public class ComboControlsTests
    {
        /// <summary>
        /// Row order matters to the FindItem checks: "ACME" is at index 0 and "BOLT" at index 1.
        /// The tests bind Id as the value member and Name as the display member.
        /// </summary>
        private static DataTable Vendors()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("ACME", "Acme Supply");
            table.Rows.Add("BOLT", "Bolt Electric");
            return table;
        }

        [DisplayFact]
        public void ComboBoxExt1SelectedValueKeepsItemTextReportsTheChangeAndFallsBackToTypedText()
        {
            using (ComboBoxExt1 combo = new ComboBoxExt1())
            {
                // A control with no parent form has no BindingContext, and the list needs one to
                // bind its DataSource.
                combo.BindingContext = new BindingContext();
                // The cast assumes ComboBoxExt1's list control is a ListBox; it throws if it is
                // any other type.
                ListBox list = (ListBox)combo.ListControl;
                list.DisplayMember = "Name";
                list.ValueMember = "Id";
                list.DataSource = Vendors();
                int changes = 0;
                combo.SelectedValueChanged += (s, e) => changes++;

                // "BOLT" selects the second row. SavedValue then holds that row's display text,
                // SelectedValue holds its Id, and the handler counts exactly one change.
                combo.SelectedValue = "BOLT";
                Assert.Equal("Bolt Electric", combo.SavedValue);
                Assert.Equal("BOLT", combo.SelectedValue);
                Assert.Equal(1, changes);

            }

            // With no item selected in a list without a display member, the typed text is the value.
            using (ComboBoxExt1 combo = new ComboBoxExt1())
            {
                // This combo has no data source, no display member and no selection, so
                // SelectedValue falls back to the text box's text.
                combo.TextBox.Text = "free text";
                Assert.Equal("free text", combo.SelectedValue);
            }
        }

        [DisplayFact]
        public void CombosWithMaxLengthZeroTakeTextOfAnyLength()
        {
            // MaxLength 0 means no limit.
            using (ComboBoxExt1 combo = new ComboBoxExt1 { MaxLength = 0 })
            {
                // The 13-character text is kept whole because MaxLength 0 sets no limit.
                combo.Text = "Bolt Electric";
                Assert.Equal("Bolt Electric", combo.Text);
            }

            using (KeyedComboBoxAdv1 combo = new KeyedComboBoxAdv1 { MaxLength = 0 })
            {
                // False means the combo lets the A key through instead of swallowing it, as it
                // would at a length limit.
                Assert.False(combo.PressKey(Keys.A));
            }
        }

        /// <summary>
        /// The subclass exposes the protected ProcessCmdKey, so the test can send a key without a
        /// message loop.
        /// </summary>
        private class KeyedComboBoxAdv1 : ComboBoxAdv1
        {
            // True when the combo swallows the key.
            public bool PressKey(Keys key)
            {
                // The Message is left empty because the test relies only on the Keys value passed
                // with it.
                Message msg = new Message();
                return ProcessCmdKey(ref msg, key);
            }
        }

        [DisplayFact]
        public void ListProviderComboHandsTypeAheadToHandleFindItemAndElseSearchesItself()
        {
            using (ListProviderCombo combo = new ListProviderCombo { DisplayMember = "Name", ValueMember = "Id" })
            {
                combo.BindingContext = new BindingContext();
                combo.DataSource = Vendors();
                // With no handler attached, the combo searches its display texts itself: "Bolt"
                // matches "Bolt Electric" at index 1.
                Assert.Equal(1, combo.FindItem("Bolt"));

                FindItemEventArgs seen = null;
                // The handler records the arguments and claims only the prefix "b", answering
                // index 0. Because the combo's own search would not give that index, a result of 0
                // shows that the handler's answer was used.
                combo.HandleFindItem += (s, e) =>
                {
                    seen = e;
                    if (e.Prefix == "b")
                    {
                        e.FindHandled = true;
                        e.FindIndex = 0;
                    }
                };
                Assert.Equal(0, combo.FindItem("b"));
                // A FindItem call given only a prefix reaches the handler with Start set to -1.
                Assert.Equal(-1, seen.Start);
                // Not handled: the combo's own search runs.
                Assert.Equal(1, combo.FindItem("Bolt"));
            }
        }

        [DisplayFact]
        public void GridListControlInitializerSizesAndAlignsTheComboFromTheFirstTableHoldingTheField()
        {
            // "Other" holds no fields, so every lookup on it returns null and the initializer has
            // to go on to "Vendors".
            FakeTable other = new FakeTable();
            FakeTable vendors = new FakeTable();
            // Name is right-justified with ColumnSize 30. Id is formatted, with ColumnSize 8 but
            // DefaultWidth 6. The asserts show that MaxLength comes from ColumnSize for a plain
            // field and from DefaultWidth for a formatted one.
            vendors.Fields["Name"] = FakeField.Create(new Dictionary<string, object> { ["AlphaRightJustify"] = true, ["DataType"] = typeof(string), ["ColumnSize"] = 30, ["DefaultWidth"] = 12 });
            vendors.Fields["Id"] = FakeField.Create(new Dictionary<string, object> { ["Formatted"] = true, ["DataType"] = typeof(string), ["ColumnSize"] = 8, ["DefaultWidth"] = 6 });
            FakeLoader loader = new FakeLoader();
            loader.Tables["Other"] = other;
            loader.Tables["Vendors"] = vendors;

            using (MultiColumnComboBox combo = new MultiColumnComboBox { DisplayMember = "Name", ValueMember = "Id" })
            {
                combo.BindingContext = new BindingContext();
                combo.DataSource = Vendors();
                // The comma-separated names are searched in order. "Name" is first found in
                // Vendors, so the combo becomes right-aligned with MaxLength 30.
                new GridListControlInitializer(null, loader, "Other,Vendors", null).Initialize(combo);
                Assert.Equal(HorizontalAlignment.Right, combo.TextAlign);
                Assert.Equal(30, combo.MaxLength);

                // A formatted display field limits input to its display width.
                combo.DisplayMember = "Id";
                // With Id as the display member, the field is formatted and not right-justified.
                // Alignment therefore goes back to Left, and MaxLength becomes 6 rather than 8.
                new GridListControlInitializer(null, loader, "Vendors", null).Initialize(combo);
                Assert.Equal(HorizontalAlignment.Left, combo.TextAlign);
                Assert.Equal(6, combo.MaxLength);
            }
        }

        /// <summary>
        /// Unknown table names give null rather than throwing, which lets the initializer skip over
        /// them.
        /// </summary>
        private class FakeLoader : IMetaDataLoader
        {
            public readonly Dictionary<string, IMetaDataTable> Tables = new Dictionary<string, IMetaDataTable>();

            public IMetaDataTable GetMetaData(string tableName)
            {
                return Tables.TryGetValue(tableName, out IMetaDataTable table) ? table : null;
            }
        }

        private class FakeTable : IMetaDataTable
        {
            /// <summary>
            /// Fields that are not added here read as null through the indexer.
            /// </summary>
            public readonly Dictionary<string, IDataField> Fields = new Dictionary<string, IDataField>();

            public string FileName { get { return ""; } }

            public IDataField this[string fieldName]
            {
                get { return Fields.TryGetValue(fieldName, out IDataField field) ? field : null; }
            }
        }

        // A field whose properties answer from the given values (default for the rest).
        private class FakeField : RealProxy
        {
            /// <summary>
            /// Maps a property name without its "get_" prefix to the value that property returns.
            /// </summary>
            private readonly Dictionary<string, object> values;

            private FakeField(Dictionary<string, object> values) : base(typeof(IDataField))
            {
                this.values = values;
            }

            public static IDataField Create(Dictionary<string, object> values)
            {
                // The transparent proxy implements IDataField and routes every member call to
                // Invoke below.
                return (IDataField)new FakeField(values).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                // A property getter arrives as, for example, "get_ColumnSize", and stripping the
                // prefix gives the key "ColumnSize". Any other method name is looked up unchanged.
                var name = call.MethodName.StartsWith("get_") ? call.MethodName.Substring(4) : call.MethodName;
                // A missing name yields the return type's default: false for a bool, 0 for an int,
                // null for a reference type. For example, Name has no "Formatted" entry, so it
                // reads as not formatted.
                var value = values.TryGetValue(name, out object given) ? given : (type.IsValueType ? Activator.CreateInstance(type) : null);
                // The call returns the value with no out arguments, keeping the caller's call
                // context.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
