using System.Drawing;
using System.Windows.Forms;

namespace Zalvalor
{
    /// <summary>
    /// Progress bar that paints its own fill
    /// </summary>
    public class NewProgressBar : ProgressBar
    {
        public NewProgressBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Control, rec);
            rec.Width = (int)(rec.Width * ((double)(Value - Minimum) / (Maximum - Minimum)));
            e.Graphics.FillRectangle(Value > 20 ? Brushes.ForestGreen : Brushes.Red, rec);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }
}
