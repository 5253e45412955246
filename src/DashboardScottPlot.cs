/*
 * Builds a two-row chart area inside a TableLayoutPanel and redraws two horizontal bar charts on
 * demand. The constructor clears the panel, sets two equal columns and rows of 60% and 40%, and
 * places Grafico1 and Grafico2 across both columns. It must run before either drawing method,
 * since both dereference those fields. Each drawing method clears its plot, adds bars at positions
 * 0 to n-1, labels those positions with the given names, fixes the axis limits and refreshes the
 * control.
 */
using ScottPlot;
using ScottPlot.TickGenerators;
using ScottPlot.WinForms;
using System.Collections.Generic;
using System.Linq;

namespace NexusTradeManager
{
    public class DashboardScottPlot
    {
        public ScottPlot.WinForms.FormsPlot Grafico1;
        public ScottPlot.WinForms.FormsPlot Grafico2;
        public ScottPlot.WinForms.FormsPlot Grafico3;
        public ScottPlot.WinForms.FormsPlot Grafico4;
        private List<StatisticaMateriale> materialiGrafico = new List<StatisticaMateriale>();
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        // ================================================================
        // COSTRUTTORE - assegna i 2 grafici ai pannelli del Designer
        public DashboardScottPlot(System.Windows.Forms.TableLayoutPanel layout)
        {
            // Pulisce i Panel vuoti creati dal Designer
            layout.Controls.Clear();
            layout.ColumnCount = 2;
            layout.RowCount = 2;
            layout.ColumnStyles.Clear();
            layout.RowStyles.Clear();

            // Colonne uguali (50% sinistra, 50% destra)
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));

            // Righe: sopra 60%, sotto 40%
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60f));
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));

            Grafico1 = CreaGrafico();
            Grafico2 = CreaGrafico();
            Grafico4 = CreaGrafico();

            // Grafico1 in cima su entrambe le colonne
            layout.Controls.Add(Grafico1, 0, 0);
            // Spanning both columns lets each chart fill its whole row despite the 50% column
            // split.
            layout.SetColumnSpan(Grafico1, 2);
            layout.Controls.Add(Grafico2, 0, 1);
            layout.SetColumnSpan(Grafico2, 2);
        }

        private ScottPlot.WinForms.FormsPlot CreaGrafico()
        {
            // Fill docking makes the plot take its whole cell; the placeholder title shows until a
            // drawing method runs.
            var grafico = new ScottPlot.WinForms.FormsPlot
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };
            grafico.Plot.Title("Caricamento...");
            return grafico;
        }

        // ================================================================
        // DISEGNA GRAFICO 1 - Top Materiali con barre orizzontali
        public void DisegnaTopMateriali(string[] nomi, double[] valori)
        {
            // Clearing first makes repeated calls replace the bars instead of stacking them.
            Grafico1.Plot.Clear();

            // Barre orizzontali
            var bars = Grafico1.Plot.Add.Bars(valori);
            bars.Horizontal = true;

            // Assi automatici
            Grafico1.Plot.Axes.AutoScale();

            // These limits override the autoscale above: x runs from 0 to 10% past the largest
            // value, y from -0.5 to n-0.5 around bars at 0..n-1. Example: max 5000 with 10 names
            // gives x 0–5500 and y -0.5–9.5. An empty valori makes Max throw.
            Grafico1.Plot.Axes.SetLimits(0, valori.Max() * 1.1, -0.5, nomi.Length - 0.5);

            // Etichette asse Y — tipo Tick array diretto
            ScottPlot.Tick[] ticks = new ScottPlot.Tick[nomi.Length];
            // Ticks come from nomi, so bar i gets name i and both arrays are expected to have the
            // same length.
            for (int i = 0; i < nomi.Length; i++)
            {
                string nomeAbbr = nomi[i];
                // A 25-character name shows its first 18 characters plus "...", 21 in all.
                if (nomeAbbr.Length > 18)
                    nomeAbbr = nomeAbbr.Substring(0, 18) + "...";
                ticks[i] = new ScottPlot.Tick(i, nomeAbbr);
            }
            // NumericManual shows only these ticks, so the left axis shows names instead of
            // numbers.
            Grafico1.Plot.Axes.Left.TickGenerator = new NumericManual(ticks);
            Grafico1.Plot.Axes.Left.TickLabelStyle.FontSize = 9;
            Grafico1.Plot.Axes.Left.TickLabelStyle.Alignment = Alignment.MiddleRight;

            // Etichette
            Grafico1.Plot.Axes.Left.Label.Text = "";
            Grafico1.Plot.Axes.Bottom.Label.Text = "Profitto (aUEC)";
            Grafico1.Plot.Title("TOP 10 MATERIALI PIÙ REDDITIZI");

            // Stile pulito
            Grafico1.Plot.HideGrid();
            // Zero tick lengths and frame widths plus transparent backgrounds leave only bars and
            // labels over the host's background.
            Grafico1.Plot.Axes.Bottom.MajorTickStyle.Length = 0;
            Grafico1.Plot.Axes.Left.MajorTickStyle.Length = 0;
            Grafico1.Plot.Axes.Bottom.FrameLineStyle.Width = 0;
            Grafico1.Plot.Axes.Left.FrameLineStyle.Width = 0;
            Grafico1.Plot.FigureBackground.Color = ScottPlot.Colors.Transparent;
            Grafico1.Plot.DataBackground.Color = ScottPlot.Colors.Transparent;

            // Refresh redraws the control so the new bars appear at once.
            Grafico1.Refresh();
        }

        // ================================================================
        // DISEGNA GRAFICO 2 - Top Rotte con barre orizzontali
        public void DisegnaRotte(string[] rotte, double[] profitti)
        {
            Grafico2.Plot.Clear();

            // Barre orizzontali
            var bars = Grafico2.Plot.Add.Bars(profitti);
            bars.Horizontal = true;

            // Etichette asse Y
            ScottPlot.Tick[] ticks = new ScottPlot.Tick[rotte.Length];
            // Route labels are used whole, unlike material names, and shown at font size 11.
            for (int i = 0; i < rotte.Length; i++)
                ticks[i] = new ScottPlot.Tick(i, rotte[i]);
            Grafico2.Plot.Axes.Left.TickGenerator = new NumericManual(ticks);
            Grafico2.Plot.Axes.Left.TickLabelStyle.FontSize = 11;
            // SetLimits further down replaces this autoscaled range.
            Grafico2.Plot.Axes.AutoScale();

            // Etichette
            Grafico2.Plot.Axes.Bottom.Label.Text = "Profitto (%)";

            // Stile pulito
            Grafico2.Plot.HideGrid();
            Grafico2.Plot.Axes.Bottom.MajorTickStyle.Length = 0;
            Grafico2.Plot.Axes.Left.MajorTickStyle.Length = 0;
            Grafico2.Plot.Axes.Bottom.FrameLineStyle.Width = 0;
            Grafico2.Plot.Axes.Left.FrameLineStyle.Width = 0;
            Grafico2.Plot.FigureBackground.Color = ScottPlot.Colors.Transparent;
            Grafico2.Plot.DataBackground.Color = ScottPlot.Colors.Transparent;

            // With profits 12, 30, 45 on three routes, x spans 0 to 49.5 and y -0.5 to 2.5. Since
            // x starts at 0, negative profits fall left of the view; an empty array makes Max
            // throw.
            Grafico2.Plot.Axes.SetLimits(0, profitti.Max() * 1.1, -0.5, rotte.Length - 0.5);
            Grafico2.Plot.Title("TOP ROTTE");
            Grafico2.Refresh();
        }
    }
}
