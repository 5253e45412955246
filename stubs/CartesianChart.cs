// STAND-IN for the LiveChartsCore.SkiaSharpView.WinForms CartesianChart control, whose package is
// not served here. It keeps the members the program sets and draws the chart at the control's
// size through the served LiveChartsCore.SkiaSharpView off-screen chart (SKCartesianChart).
using System.Collections.Generic;
using System.IO;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.SKCharts;

namespace LiveChartsCore.SkiaSharpView.WinForms
{
    public class CartesianChart : Control
    {
        private IEnumerable<ISeries> series = new ISeries[0];
        private IEnumerable<ICartesianAxis> xAxes = new[] { new Axis() };
        private IEnumerable<ICartesianAxis> yAxes = new[] { new Axis() };
        private LegendPosition legendPosition = LegendPosition.Hidden;
        private Bitmap? immagine;

        public CartesianChart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public IEnumerable<ISeries> Series { get => series; set { series = value; Update(); } }
        public IEnumerable<ICartesianAxis> XAxes { get => xAxes; set { xAxes = value; Update(); } }
        public IEnumerable<ICartesianAxis> YAxes { get => yAxes; set { yAxes = value; Update(); } }
        public LegendPosition LegendPosition { get => legendPosition; set { legendPosition = value; Update(); } }
        /// <summary>
        /// Legend, Tooltip, ChartTheme and the settings below are only stored in this stub and
        /// never reach Disegna, whereas the LiveCharts control applies them.
        /// </summary>
        public IChartLegend? Legend { get; set; }
        public IChartTooltip? Tooltip { get; set; }
        public LiveChartsCore.Themes.Theme? ChartTheme { get; set; }
        public bool AutoUpdateEnabled { get; set; } = true;
        public bool MatchAxesScreenDataRatio { get; set; }
        public TooltipFindingStrategy TooltipFindingStrategy { get; set; }
        public TimeSpan UpdaterThrottler { get; set; }

        /// <summary>Draws the chart again from the current series and axes.</summary>
        public new void Update()
        {
            immagine?.Dispose();
            immagine = null;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Update();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 2 || Height < 2) return;
            immagine ??= Disegna(Width, Height);
            e.Graphics.DrawImage(immagine, 0, 0);
        }

        private Bitmap Disegna(int larghezza, int altezza)
        {
            var chart = new SKCartesianChart
            {
                Width = larghezza,
                Height = altezza,
                Series = series,
                XAxes = xAxes,
                YAxes = yAxes,
                LegendPosition = legendPosition,
                Background = SkiaSharp.SKColors.White
            };
            var png = new MemoryStream();
            // The chart becomes one still PNG on a white background, so unlike the LiveCharts
            // control it has no animation, hover tooltips or panning.
            chart.SaveImage(png, SkiaSharp.SKEncodedImageFormat.Png, 100);
            png.Position = 0;
            return new Bitmap(png);
        }
    }
}
