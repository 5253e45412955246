// STAND-IN for the ScottPlot.WinForms FormsPlot control, whose package is not served here. It
// holds a ScottPlot.Plot from the served ScottPlot package and draws it at the control's size.
using System.IO;

namespace ScottPlot.WinForms
{
    public class FormsPlot : System.Windows.Forms.Control
    {
        private System.Drawing.Bitmap? immagine;

        public Plot Plot { get; } = new Plot();

        public FormsPlot()
        {
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.UserPaint, true);
        }

        /// <summary>Draws the plot again after its content changed.</summary>
        public override void Refresh()
        {
            immagine?.Dispose();
            immagine = null;
            base.Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Refresh();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 2 || Height < 2) return;
            immagine ??= new System.Drawing.Bitmap(new MemoryStream(Plot.GetImage(Width, Height).GetImageBytes()));
            e.Graphics.DrawImage(immagine, 0, 0);
        }
    }
}
