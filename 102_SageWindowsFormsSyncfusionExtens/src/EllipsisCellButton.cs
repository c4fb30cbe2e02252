/*
 * Draws a grid cell button as the base button, then writes three dots over it, centred at its
 * bottom edge, in the default control font and system text colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// The "..." button of an ellipsis cell; EllipsisCellRenderer.OnLayout places it.
    /// </summary>
    public class EllipsisCellButton : GridCellButton
    {
        public EllipsisCellButton(GridCellRendererBase control) : base(control)
        {
        }

        public override void Draw(Graphics g, Rectangle bounds)
        {
            // The base face is painted first so the dots stay visible on top of it.
            base.Draw(g, bounds);
            TextRenderer.DrawText(g, "...", Control.DefaultFont, bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.SingleLine);
        }
    }
}
