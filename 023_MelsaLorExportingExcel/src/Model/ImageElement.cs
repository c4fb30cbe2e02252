/*
 * Image cell that turns an estimated size into a count of grid rows and columns. Each count starts
 * from a resource value. If it equals a second resource value when first read, it is computed from
 * EstimateHeight or EstimateWidth and stored in the field, so later reads return the stored count.
 */
using App.Resources;

namespace MelsaLor.Exporting.Excel.Model
{
    public class ImageElement : ExportElement
    {
        public ImageElement() { }

        public byte[] ImageStream { get; set; }

        public double EstimateWidth { get; set; }

        public double EstimateHeight { get; set; }

        /// <summary>
        /// Start values for the lazily computed counts, compared in GetNumberOfRow and
        /// GetNumberOfColumn.
        /// </summary>
        private int numberOfRow = EmbeddedResourceCache.ht(148);
        private int numberOfColumn = EmbeddedResourceCache.ht(152);

        public override ExportElementType GetElementType()
        {
            return ExportElementType.Image;
        }

        public override int GetNumberOfRow()
        {
            // Once the stored count no longer equals the comparison value, changes to
            // EstimateHeight stop affecting the result.
            if (numberOfRow == EmbeddedResourceCache.ht(76))
            {
                numberOfRow = GetNumberOfRowsFromHeight(EstimateHeight);
            }

            return numberOfRow;
        }

        public override int GetNumberOfColumn()
        {
            if (numberOfColumn == EmbeddedResourceCache.ht(80))
            {
                numberOfColumn = GetNumberOfColumnFromWidth(EstimateWidth);
            }

            return numberOfColumn;
        }

        /// <summary>
        /// Get total of rows from height of image
        /// </summary>
        /// <param name="height"> image height</param>
        private static int GetNumberOfRowsFromHeight(double height)
        {
            // The int cast truncates the quotient of the height and a resource divisor to whole
            // rows. The remainder test below then picks which of two padding amounts is added.
            int result = (int)(height / EmbeddedResourceCache.hw(84));
            int rowsPadding;

            // The remainder is taken against its own resource divisor and compared with a resource
            // threshold, so partly covered rows can add extra padding.
            if (height % EmbeddedResourceCache.hw(92) > EmbeddedResourceCache.hw(100))
            {
                rowsPadding = EmbeddedResourceCache.ht(112);
            }
            else
            {
                rowsPadding = EmbeddedResourceCache.ht(108);
            }

            return result + rowsPadding;
        }

        /// <summary>
        /// Get total of columns from width of image
        /// </summary>
        /// <param name="width"> image width</param>
        private static int GetNumberOfColumnFromWidth(double width)
        {
            // Width counterpart of the row calculation: whole columns truncated by the cast, plus
            // a padding chosen by the remainder test.
            int result = (int)(width / EmbeddedResourceCache.hw(116));
            int colsPadding;

            if (width % EmbeddedResourceCache.hw(124) > EmbeddedResourceCache.hw(132))
            {
                colsPadding = EmbeddedResourceCache.ht(144);
            }
            else
            {
                colsPadding = EmbeddedResourceCache.ht(140);
            }

            return result + colsPadding;
        }

    }
}
