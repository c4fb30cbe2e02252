/*
 * Tests a formatted grid cell and the navigation control. MaskedCell registers
 * FormattedTextBoxGridCellModel as "Formatted" on a new GridModel and puts cell (1,1) under a
 * digit mask with literal dashes. The cell tests check that the stored value drops the literals,
 * that text not fitting the mask is refused, and that a mask ending in a literal takes raw digits.
 * The navigation test creates controls and so needs an X display.
 */
using System;
using System.Windows.Forms;
using Sage.Windows.Forms.SyncfusionExtensions;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace Backend.Tests.SageWindowsForms
{
    public class SyncfusionExtensionsTests
    {
        /// <summary>
        /// clipMode decides whether CellValue keeps the mask literals; every test here passes
        /// ExcludeLiterals.
        /// </summary>
        private static GridStyleInfo MaskedCell(GridModel model, ClipModes clipMode)
        {
            model.CellModels.Add("Formatted", new FormattedTextBoxGridCellModel(model));
            GridStyleInfo cell = model[1, 1];
            cell.CellType = "Formatted";
            cell.MaskEdit.Mask = "###-##-####";
            cell.MaskEdit.ClipMode = clipMode;
            return cell;
        }

        [Fact]
        public void MaskedCellFormatsRawValueAndStoresItWithoutLiterals()
        {
            GridStyleInfo cell = MaskedCell(new GridModel(), ClipModes.ExcludeLiterals);
            cell.Text = "123-45-6789";
            // With ExcludeLiterals the dashes are dropped from the stored value, while Text still
            // shows the masked form.
            Assert.Equal("123456789", cell.CellValue);
            Assert.Equal("123-45-6789", cell.Text);
        }

        [Fact]
        public void MaskedCellRejectsTextOutsideTheMask()
        {
            GridModel model = new GridModel();
            GridStyleInfo cell = MaskedCell(model, ClipModes.ExcludeLiterals);
            // The mask wants digits where "AB" stands. ApplyText reports this by returning false,
            // while ApplyFormattedText throws a FormatException.
            Assert.False(cell.CellModel.ApplyText(cell, "12-AB"));
            Assert.Throws<FormatException>(() => cell.CellModel.ApplyFormattedText(cell, "12-AB", 1));
        }

        [Fact]
        public void MaskedCellTakesRawValueOfMaskEndingInLiteral()
        {
            GridStyleInfo cell = MaskedCell(new GridModel(), ClipModes.ExcludeLiterals);
            cell.MaskEdit.Mask = "(###)";
            // "555" fills the three digit places of "(###)", and Text shows both parentheses added
            // back.
            Assert.True(cell.CellModel.ApplyText(cell, "555"));
            Assert.Equal("(555)", cell.Text);
        }

        [DisplayFact]
        public void NavigationBackFromAnUnlistedObjectGoesToTheFirstItem()
        {
            using (NavigationControls navigation = new NavigationControls())
            {
                navigation.SetNavigationObject(1);
                navigation.SetNavigationObject(2);
                // 99 was never set as a navigation object, so Back has no place in the list to
                // step from and goes to the first item, 1.
                navigation.UpdateUI(99);
                object reached = null;
                navigation.NavigationObjectChanged += (s, e) => reached = e.NavigatedToObject;
                ((Button)navigation.Controls["navBack"]).PerformClick();
                Assert.Equal(1, reached);
            }
        }
    }
}
