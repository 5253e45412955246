using System;
using System.Drawing;
using System.Windows.Forms;

namespace NexusTradeManager;

public partial class frmMain : Form
{
    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend skDefaultLegend1 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend();
            LiveChartsCore.Drawing.Padding padding1 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip skDefaultTooltip1 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip();
            LiveChartsCore.Drawing.Padding padding2 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend skDefaultLegend2 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend();
            LiveChartsCore.Drawing.Padding padding3 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip skDefaultTooltip2 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip();
            LiveChartsCore.Drawing.Padding padding4 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend skDefaultLegend3 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend();
            LiveChartsCore.Drawing.Padding padding5 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip skDefaultTooltip3 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip();
            LiveChartsCore.Drawing.Padding padding6 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend skDefaultLegend4 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend();
            LiveChartsCore.Drawing.Padding padding7 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip skDefaultTooltip4 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip();
            LiveChartsCore.Drawing.Padding padding8 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend skDefaultLegend5 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultLegend();
            LiveChartsCore.Drawing.Padding padding9 = new LiveChartsCore.Drawing.Padding();
            LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip skDefaultTooltip5 = new LiveChartsCore.SkiaSharpView.SKCharts.SKDefaultTooltip();
            LiveChartsCore.Drawing.Padding padding10 = new LiveChartsCore.Drawing.Padding();
            tabControl1 = new TabControl();
            tabPageMateriali = new TabPage();
            panel6 = new Panel();
            dgvMateriali = new DataGridView();
            colTipo = new DataGridViewTextBoxColumn();
            colLocation = new DataGridViewTextBoxColumn();
            colPrezzo = new DataGridViewTextBoxColumn();
            colScuTrade = new DataGridViewTextBoxColumn();
            lblTitolo = new Label();
            pnlMateriali = new Panel();
            label2 = new Label();
            lblScuEffettivi = new Label();
            labelScuEffettivi = new Label();
            lblInvestimento = new Label();
            labelInvestimento = new Label();
            pictureBox2 = new PictureBox();
            txtSCU = new TextBox();
            labelSCU = new Label();
            lblProfitto = new Label();
            btnAggiungi = new Button();
            label1 = new Label();
            cmbMateriale = new ComboBox();
            pictureBox1 = new PictureBox();
            labelMateriale = new Label();
            tabPageRotte = new TabPage();
            panel5 = new Panel();
            dgvRotte = new DataGridView();
            labelSCURotte = new Label();
            txtScuRotte = new TextBox();
            lblCapacitaNave = new Label();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            lblStatoRotte = new Label();
            btnRotte = new Button();
            tabPageNavi = new TabPage();
            tlpGrafici = new TableLayoutPanel();
            cartesianChart2 = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart();
            cartesianChart3 = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart();
            cartesianChart4 = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart();
            cartesianChart5 = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            lblValore1 = new Label();
            lblTitolo1 = new Label();
            panel2 = new Panel();
            lblValore2 = new Label();
            lblTitolo2 = new Label();
            panel3 = new Panel();
            lblValore3 = new Label();
            lblTitolo3 = new Label();
            panel4 = new Panel();
            lblValore4 = new Label();
            lblTitolo4 = new Label();
            lblStatoStatistiche = new Label();
            btnCaricaStatistiche = new Button();
            cmbStatMateriale = new ComboBox();
            cartesianChart1 = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart();
            tabPageCalcolatore = new TabPage();
            pictureBox7 = new PictureBox();
            pictureBox5 = new PictureBox();
            dgvMining = new DataGridView();
            colIcona = new DataGridViewTextBoxColumn();
            colSignature = new DataGridViewTextBoxColumn();
            colMateriale = new DataGridViewTextBoxColumn();
            colTier = new DataGridViewTextBoxColumn();
            colCraft = new DataGridViewTextBoxColumn();
            colDoveTrovarlo = new DataGridViewTextBoxColumn();
            colX2 = new DataGridViewTextBoxColumn();
            colX3 = new DataGridViewTextBoxColumn();
            colX4 = new DataGridViewTextBoxColumn();
            colX5 = new DataGridViewTextBoxColumn();
            btnMostraTutto = new Button();
            txtRicercaMining = new TextBox();
            lblRicercaMining = new Label();
            lblSuggerimentoMining = new Label();
            tabPageRaffinazione = new TabPage();
            panel7 = new Panel();
            dgvRaffinerie = new DataGridView();
            colRaffineria = new DataGridViewTextBoxColumn();
            colSistemaRaffineria = new DataGridViewTextBoxColumn();
            colBonusRaffineria = new DataGridViewTextBoxColumn();
            colCapacitaRaffineria = new DataGridViewTextBoxColumn();
            colResaStimata = new DataGridViewTextBoxColumn();
            pictureBox6 = new PictureBox();
            labelMaterialeRaffinazione = new Label();
            cmbMaterialeRaffinazione = new ComboBox();
            labelScuGrezziRaffinazione = new Label();
            txtScuGrezziRaffinazione = new TextBox();
            labelPurezzaRaffinazione = new Label();
            txtPurezzaRaffinazione = new TextBox();
            labelMetodoRaffinazione = new Label();
            cmbMetodoRaffinazione = new ComboBox();
            lblInfoMetodoRaffinazione = new Label();
            btnCalcolaRaffinazione = new Button();
            lblMetodiInfo = new Label();
            tabPageImpostazioni = new TabPage();
            tabControl1.SuspendLayout();
            tabPageMateriali.SuspendLayout();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvMateriali).BeginInit();
            pnlMateriali.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPageRotte.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvRotte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            tabPageNavi.SuspendLayout();
            tlpGrafici.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            tabPageCalcolatore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvMining).BeginInit();
            tabPageRaffinazione.SuspendLayout();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvRaffinerie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageMateriali);
            tabControl1.Controls.Add(tabPageRotte);
            tabControl1.Controls.Add(tabPageNavi);
            tabControl1.Controls.Add(tabPageCalcolatore);
            tabControl1.Controls.Add(tabPageRaffinazione);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1335, 761);
            tabControl1.TabIndex = 0;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged_1;
            // 
            // tabPageMateriali
            // 
            tabPageMateriali.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageMateriali.BackgroundImage");
            tabPageMateriali.Controls.Add(panel6);
            tabPageMateriali.Controls.Add(lblTitolo);
            tabPageMateriali.Controls.Add(pnlMateriali);
            tabPageMateriali.Location = new Point(4, 24);
            tabPageMateriali.Name = "tabPageMateriali";
            tabPageMateriali.Padding = new Padding(3);
            tabPageMateriali.Size = new Size(1327, 733);
            tabPageMateriali.TabIndex = 0;
            tabPageMateriali.Text = "Trading";
            tabPageMateriali.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            panel6.Controls.Add(dgvMateriali);
            panel6.Location = new Point(0, 255);
            panel6.Name = "panel6";
            panel6.Size = new Size(1324, 482);
            panel6.TabIndex = 9;
            // 
            // dgvMateriali
            // 
            dgvMateriali.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvMateriali.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMateriali.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMateriali.Columns.AddRange(new DataGridViewColumn[] { colTipo, colLocation, colPrezzo, colScuTrade });
            dgvMateriali.Location = new Point(7, 5);
            dgvMateriali.Name = "dgvMateriali";
            dgvMateriali.ScrollBars = ScrollBars.Vertical;
            dgvMateriali.Size = new Size(1314, 465);
            dgvMateriali.TabIndex = 0;
            dgvMateriali.CellClick += dgvMateriali_CellClick;
            dgvMateriali.CellContentClick += dataGridView1_CellContentClick;
            // 
            // colTipo
            // 
            colTipo.HeaderText = "Tipo";
            colTipo.Name = "colTipo";
            // 
            // colLocation
            // 
            colLocation.HeaderText = "Location";
            colLocation.Name = "colLocation";
            // 
            // colPrezzo
            // 
            colPrezzo.HeaderText = "Prezzo";
            colPrezzo.Name = "colPrezzo";
            // 
            // colScuTrade
            // 
            colScuTrade.HeaderText = "Disponibilità SCU - Acquisto/Vendita";
            colScuTrade.Name = "colScuTrade";
            // 
            // lblTitolo
            // 
            lblTitolo.AutoSize = true;
            lblTitolo.Font = new Font("Unispace", 11.999998F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitolo.ForeColor = Color.Chocolate;
            lblTitolo.Location = new Point(8, 8);
            lblTitolo.Name = "lblTitolo";
            lblTitolo.Size = new Size(199, 19);
            lblTitolo.TabIndex = 8;
            lblTitolo.Text = "NEXUS TRADE MANAGER";
            // 
            // pnlMateriali
            // 
            pnlMateriali.BackColor = Color.FromArgb(30, 30, 30);
            pnlMateriali.BorderStyle = BorderStyle.FixedSingle;
            pnlMateriali.Controls.Add(label2);
            pnlMateriali.Controls.Add(lblScuEffettivi);
            pnlMateriali.Controls.Add(labelScuEffettivi);
            pnlMateriali.Controls.Add(lblInvestimento);
            pnlMateriali.Controls.Add(labelInvestimento);
            pnlMateriali.Controls.Add(pictureBox2);
            pnlMateriali.Controls.Add(txtSCU);
            pnlMateriali.Controls.Add(labelSCU);
            pnlMateriali.Controls.Add(lblProfitto);
            pnlMateriali.Controls.Add(btnAggiungi);
            pnlMateriali.Controls.Add(label1);
            pnlMateriali.Controls.Add(cmbMateriale);
            pnlMateriali.Controls.Add(pictureBox1);
            pnlMateriali.Controls.Add(labelMateriale);
            pnlMateriali.Location = new Point(3, 30);
            pnlMateriali.Name = "pnlMateriali";
            pnlMateriali.Size = new Size(1318, 219);
            pnlMateriali.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Unispace", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Orange;
            label2.Location = new Point(499, 193);
            label2.Name = "label2";
            label2.Size = new Size(383, 15);
            label2.TabIndex = 20;
            label2.Text = "Nexus Tool by Talnonor Ver. 1.0 - www.tradetool.example";
            // 
            // lblScuEffettivi
            // 
            lblScuEffettivi.AutoSize = true;
            lblScuEffettivi.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblScuEffettivi.ForeColor = Color.White;
            lblScuEffettivi.Location = new Point(9, 176);
            lblScuEffettivi.Name = "lblScuEffettivi";
            lblScuEffettivi.Size = new Size(22, 15);
            lblScuEffettivi.TabIndex = 19;
            lblScuEffettivi.Text = "---";
            // 
            // labelScuEffettivi
            // 
            labelScuEffettivi.AutoSize = true;
            labelScuEffettivi.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelScuEffettivi.ForeColor = Color.Orange;
            labelScuEffettivi.Location = new Point(4, 152);
            labelScuEffettivi.Name = "labelScuEffettivi";
            labelScuEffettivi.Size = new Size(87, 15);
            labelScuEffettivi.TabIndex = 18;
            labelScuEffettivi.Text = "SCU EFFETTIVI";
            // 
            // lblInvestimento
            // 
            lblInvestimento.AutoSize = true;
            lblInvestimento.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblInvestimento.ForeColor = Color.White;
            lblInvestimento.Location = new Point(9, 126);
            lblInvestimento.Name = "lblInvestimento";
            lblInvestimento.Size = new Size(22, 15);
            lblInvestimento.TabIndex = 17;
            lblInvestimento.Text = "---";
            // 
            // labelInvestimento
            // 
            labelInvestimento.AutoSize = true;
            labelInvestimento.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelInvestimento.ForeColor = Color.Orange;
            labelInvestimento.Location = new Point(5, 103);
            labelInvestimento.Name = "labelInvestimento";
            labelInvestimento.Size = new Size(94, 15);
            labelInvestimento.TabIndex = 16;
            labelInvestimento.Text = "INVESTIMENTO";
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(395, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(588, 221);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 15;
            pictureBox2.TabStop = false;
            // 
            // txtSCU
            // 
            txtSCU.Location = new Point(247, 148);
            txtSCU.Name = "txtSCU";
            txtSCU.Size = new Size(50, 23);
            txtSCU.TabIndex = 14;
            txtSCU.Text = "96";
            // 
            // labelSCU
            // 
            labelSCU.AutoSize = true;
            labelSCU.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSCU.ForeColor = Color.Orange;
            labelSCU.Location = new Point(161, 152);
            labelSCU.Name = "labelSCU";
            labelSCU.Size = new Size(63, 15);
            labelSCU.TabIndex = 13;
            labelSCU.Text = "SCU NAVE";
            // 
            // lblProfitto
            // 
            lblProfitto.AutoSize = true;
            lblProfitto.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProfitto.ForeColor = Color.White;
            lblProfitto.Location = new Point(9, 79);
            lblProfitto.Name = "lblProfitto";
            lblProfitto.Size = new Size(22, 15);
            lblProfitto.TabIndex = 12;
            lblProfitto.Text = "---";
            // 
            // btnAggiungi
            // 
            btnAggiungi.BackColor = Color.FromArgb(255, 122, 0);
            btnAggiungi.FlatAppearance.BorderSize = 0;
            btnAggiungi.FlatStyle = FlatStyle.Flat;
            btnAggiungi.ForeColor = Color.White;
            btnAggiungi.Location = new Point(247, 23);
            btnAggiungi.Name = "btnAggiungi";
            btnAggiungi.Size = new Size(120, 27);
            btnAggiungi.TabIndex = 6;
            btnAggiungi.Text = "CERCA";
            btnAggiungi.UseVisualStyleBackColor = false;
            btnAggiungi.Click += btnAggiungi_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Orange;
            label1.Location = new Point(5, 56);
            label1.Name = "label1";
            label1.Size = new Size(64, 15);
            label1.TabIndex = 9;
            label1.Text = "PROFITTO";
            // 
            // cmbMateriale
            // 
            cmbMateriale.FormattingEnabled = true;
            cmbMateriale.Location = new Point(3, 22);
            cmbMateriale.Name = "cmbMateriale";
            cmbMateriale.Size = new Size(190, 23);
            cmbMateriale.TabIndex = 8;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(985, 24);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(278, 182);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 7;
            pictureBox1.TabStop = false;
            // 
            // labelMateriale
            // 
            labelMateriale.AutoSize = true;
            labelMateriale.BackColor = Color.Transparent;
            labelMateriale.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelMateriale.ForeColor = Color.Orange;
            labelMateriale.Location = new Point(3, 2);
            labelMateriale.Name = "labelMateriale";
            labelMateriale.Size = new Size(70, 15);
            labelMateriale.TabIndex = 0;
            labelMateriale.Text = "MATERIALE";
            // 
            // tabPageRotte
            // 
            tabPageRotte.BackColor = Color.Transparent;
            tabPageRotte.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageRotte.BackgroundImage");
            tabPageRotte.Controls.Add(panel5);
            tabPageRotte.Controls.Add(labelSCURotte);
            tabPageRotte.Controls.Add(txtScuRotte);
            tabPageRotte.Controls.Add(lblCapacitaNave);
            tabPageRotte.Controls.Add(pictureBox4);
            tabPageRotte.Controls.Add(pictureBox3);
            tabPageRotte.Controls.Add(lblStatoRotte);
            tabPageRotte.Controls.Add(btnRotte);
            tabPageRotte.Location = new Point(4, 24);
            tabPageRotte.Name = "tabPageRotte";
            tabPageRotte.Padding = new Padding(3);
            tabPageRotte.Size = new Size(1327, 733);
            tabPageRotte.TabIndex = 1;
            tabPageRotte.Text = "Rotte";
            // 
            // panel5
            // 
            panel5.Controls.Add(dgvRotte);
            panel5.Location = new Point(6, 186);
            panel5.Name = "panel5";
            panel5.Size = new Size(1313, 547);
            panel5.TabIndex = 8;
            // 
            // dgvRotte
            // 
            dgvRotte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvRotte.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRotte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRotte.Location = new Point(3, 3);
            dgvRotte.MultiSelect = false;
            dgvRotte.Name = "dgvRotte";
            dgvRotte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRotte.Size = new Size(1307, 541);
            dgvRotte.TabIndex = 0;
            // 
            // labelSCURotte
            // 
            labelSCURotte.AutoSize = true;
            labelSCURotte.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSCURotte.Location = new Point(114, 150);
            labelSCURotte.Name = "labelSCURotte";
            labelSCURotte.Size = new Size(63, 15);
            labelSCURotte.TabIndex = 7;
            labelSCURotte.Text = "SCU NAVE";
            // 
            // txtScuRotte
            // 
            txtScuRotte.BackColor = Color.Bisque;
            txtScuRotte.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtScuRotte.Location = new Point(27, 145);
            txtScuRotte.Name = "txtScuRotte";
            txtScuRotte.Size = new Size(53, 23);
            txtScuRotte.TabIndex = 6;
            txtScuRotte.Text = "96";
            // 
            // lblCapacitaNave
            // 
            lblCapacitaNave.AutoSize = true;
            lblCapacitaNave.BackColor = Color.Bisque;
            lblCapacitaNave.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCapacitaNave.Location = new Point(27, 111);
            lblCapacitaNave.Name = "lblCapacitaNave";
            lblCapacitaNave.Size = new Size(182, 15);
            lblCapacitaNave.TabIndex = 5;
            lblCapacitaNave.Text = "Capacità nave utilizzata: 96 SCU";
            // 
            // pictureBox4
            // 
            pictureBox4.Image = (System.Drawing.Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new Point(1093, 20);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(158, 143);
            pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 4;
            pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(316, 22);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(705, 141);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 3;
            pictureBox3.TabStop = false;
            pictureBox3.Click += pictureBox3_Click;
            // 
            // lblStatoRotte
            // 
            lblStatoRotte.AutoSize = true;
            lblStatoRotte.BackColor = Color.Bisque;
            lblStatoRotte.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStatoRotte.Location = new Point(27, 78);
            lblStatoRotte.Name = "lblStatoRotte";
            lblStatoRotte.Size = new Size(45, 15);
            lblStatoRotte.TabIndex = 2;
            lblStatoRotte.Text = "Pronto";
            // 
            // btnRotte
            // 
            btnRotte.BackColor = Color.Orange;
            btnRotte.FlatAppearance.BorderSize = 0;
            btnRotte.FlatStyle = FlatStyle.Flat;
            btnRotte.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRotte.ForeColor = Color.White;
            btnRotte.Location = new Point(27, 27);
            btnRotte.Name = "btnRotte";
            btnRotte.Size = new Size(180, 32);
            btnRotte.TabIndex = 1;
            btnRotte.Text = "TROVA ROTTE MIIGLIORI";
            btnRotte.UseVisualStyleBackColor = false;
            btnRotte.Click += btnRotte_Click;
            // 
            // tabPageNavi
            // 
            tabPageNavi.Controls.Add(tlpGrafici);
            tabPageNavi.Controls.Add(tableLayoutPanel1);
            tabPageNavi.Controls.Add(lblStatoStatistiche);
            tabPageNavi.Controls.Add(btnCaricaStatistiche);
            tabPageNavi.Controls.Add(cmbStatMateriale);
            tabPageNavi.Controls.Add(cartesianChart1);
            tabPageNavi.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabPageNavi.Location = new Point(4, 24);
            tabPageNavi.Name = "tabPageNavi";
            tabPageNavi.Size = new Size(1327, 733);
            tabPageNavi.TabIndex = 2;
            tabPageNavi.Text = "Statistiche";
            tabPageNavi.UseVisualStyleBackColor = true;
            // 
            // tlpGrafici
            // 
            tlpGrafici.ColumnCount = 2;
            tlpGrafici.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGrafici.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGrafici.Controls.Add(cartesianChart2, 0, 0);
            tlpGrafici.Controls.Add(cartesianChart3, 1, 0);
            tlpGrafici.Controls.Add(cartesianChart4, 0, 1);
            tlpGrafici.Controls.Add(cartesianChart5, 1, 1);
            tlpGrafici.Dock = DockStyle.Fill;
            tlpGrafici.Location = new Point(0, 0);
            tlpGrafici.Name = "tlpGrafici";
            tlpGrafici.Padding = new Padding(10);
            tlpGrafici.RowCount = 2;
            tlpGrafici.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpGrafici.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpGrafici.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
            tlpGrafici.Size = new Size(1327, 733);
            tlpGrafici.TabIndex = 5;
            // 
            // cartesianChart2
            // 
            cartesianChart2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cartesianChart2.AutoUpdateEnabled = true;
            cartesianChart2.ChartTheme = null;
            skDefaultLegend1.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultLegend1.Content = null;
            skDefaultLegend1.IsValid = false;
            skDefaultLegend1.Opacity = 1F;
            padding1.Bottom = 0F;
            padding1.Left = 0F;
            padding1.Right = 0F;
            padding1.Top = 0F;
            skDefaultLegend1.Padding = padding1;
            skDefaultLegend1.RemoveOnCompleted = false;
            skDefaultLegend1.RotateTransform = 0F;
            skDefaultLegend1.X = 0F;
            skDefaultLegend1.Y = 0F;
            cartesianChart2.Legend = skDefaultLegend1;
            cartesianChart2.Location = new Point(19, 19);
            cartesianChart2.Margin = new Padding(9);
            cartesianChart2.MatchAxesScreenDataRatio = false;
            cartesianChart2.Name = "cartesianChart2";
            cartesianChart2.Size = new Size(635, 334);
            cartesianChart2.TabIndex = 0;
            skDefaultTooltip1.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultTooltip1.Content = null;
            skDefaultTooltip1.IsValid = false;
            skDefaultTooltip1.Opacity = 1F;
            padding2.Bottom = 0F;
            padding2.Left = 0F;
            padding2.Right = 0F;
            padding2.Top = 0F;
            skDefaultTooltip1.Padding = padding2;
            skDefaultTooltip1.RemoveOnCompleted = false;
            skDefaultTooltip1.RotateTransform = 0F;
            skDefaultTooltip1.Wedge = 10;
            skDefaultTooltip1.X = 0F;
            skDefaultTooltip1.Y = 0F;
            cartesianChart2.Tooltip = skDefaultTooltip1;
            cartesianChart2.TooltipFindingStrategy = LiveChartsCore.Measure.TooltipFindingStrategy.Automatic;
            cartesianChart2.UpdaterThrottler = TimeSpan.Parse("00:00:00.0500000");
            // 
            // cartesianChart3
            // 
            cartesianChart3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cartesianChart3.AutoUpdateEnabled = true;
            cartesianChart3.ChartTheme = null;
            skDefaultLegend2.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultLegend2.Content = null;
            skDefaultLegend2.IsValid = false;
            skDefaultLegend2.Opacity = 1F;
            padding3.Bottom = 0F;
            padding3.Left = 0F;
            padding3.Right = 0F;
            padding3.Top = 0F;
            skDefaultLegend2.Padding = padding3;
            skDefaultLegend2.RemoveOnCompleted = false;
            skDefaultLegend2.RotateTransform = 0F;
            skDefaultLegend2.X = 0F;
            skDefaultLegend2.Y = 0F;
            cartesianChart3.Legend = skDefaultLegend2;
            cartesianChart3.Location = new Point(672, 19);
            cartesianChart3.Margin = new Padding(9);
            cartesianChart3.MatchAxesScreenDataRatio = false;
            cartesianChart3.Name = "cartesianChart3";
            cartesianChart3.Size = new Size(636, 334);
            cartesianChart3.TabIndex = 1;
            skDefaultTooltip2.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultTooltip2.Content = null;
            skDefaultTooltip2.IsValid = false;
            skDefaultTooltip2.Opacity = 1F;
            padding4.Bottom = 0F;
            padding4.Left = 0F;
            padding4.Right = 0F;
            padding4.Top = 0F;
            skDefaultTooltip2.Padding = padding4;
            skDefaultTooltip2.RemoveOnCompleted = false;
            skDefaultTooltip2.RotateTransform = 0F;
            skDefaultTooltip2.Wedge = 10;
            skDefaultTooltip2.X = 0F;
            skDefaultTooltip2.Y = 0F;
            cartesianChart3.Tooltip = skDefaultTooltip2;
            cartesianChart3.TooltipFindingStrategy = LiveChartsCore.Measure.TooltipFindingStrategy.Automatic;
            cartesianChart3.UpdaterThrottler = TimeSpan.Parse("00:00:00.0500000");
            // 
            // cartesianChart4
            // 
            cartesianChart4.AutoUpdateEnabled = true;
            cartesianChart4.ChartTheme = null;
            tlpGrafici.SetColumnSpan(cartesianChart4, 2);
            cartesianChart4.Dock = DockStyle.Fill;
            skDefaultLegend3.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultLegend3.Content = null;
            skDefaultLegend3.IsValid = false;
            skDefaultLegend3.Opacity = 1F;
            padding5.Bottom = 0F;
            padding5.Left = 0F;
            padding5.Right = 0F;
            padding5.Top = 0F;
            skDefaultLegend3.Padding = padding5;
            skDefaultLegend3.RemoveOnCompleted = false;
            skDefaultLegend3.RotateTransform = 0F;
            skDefaultLegend3.X = 0F;
            skDefaultLegend3.Y = 0F;
            cartesianChart4.Legend = skDefaultLegend3;
            cartesianChart4.Location = new Point(19, 371);
            cartesianChart4.Margin = new Padding(9);
            cartesianChart4.MatchAxesScreenDataRatio = false;
            cartesianChart4.Name = "cartesianChart4";
            cartesianChart4.Size = new Size(1289, 334);
            cartesianChart4.TabIndex = 2;
            skDefaultTooltip3.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultTooltip3.Content = null;
            skDefaultTooltip3.IsValid = false;
            skDefaultTooltip3.Opacity = 1F;
            padding6.Bottom = 0F;
            padding6.Left = 0F;
            padding6.Right = 0F;
            padding6.Top = 0F;
            skDefaultTooltip3.Padding = padding6;
            skDefaultTooltip3.RemoveOnCompleted = false;
            skDefaultTooltip3.RotateTransform = 0F;
            skDefaultTooltip3.Wedge = 10;
            skDefaultTooltip3.X = 0F;
            skDefaultTooltip3.Y = 0F;
            cartesianChart4.Tooltip = skDefaultTooltip3;
            cartesianChart4.TooltipFindingStrategy = LiveChartsCore.Measure.TooltipFindingStrategy.Automatic;
            cartesianChart4.UpdaterThrottler = TimeSpan.Parse("00:00:00.0500000");
            // 
            // cartesianChart5
            // 
            cartesianChart5.AutoUpdateEnabled = true;
            cartesianChart5.ChartTheme = null;
            cartesianChart5.Dock = DockStyle.Fill;
            skDefaultLegend4.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultLegend4.Content = null;
            skDefaultLegend4.IsValid = false;
            skDefaultLegend4.Opacity = 1F;
            padding7.Bottom = 0F;
            padding7.Left = 0F;
            padding7.Right = 0F;
            padding7.Top = 0F;
            skDefaultLegend4.Padding = padding7;
            skDefaultLegend4.RemoveOnCompleted = false;
            skDefaultLegend4.RotateTransform = 0F;
            skDefaultLegend4.X = 0F;
            skDefaultLegend4.Y = 0F;
            cartesianChart5.Legend = skDefaultLegend4;
            cartesianChart5.Location = new Point(19, 723);
            cartesianChart5.Margin = new Padding(9);
            cartesianChart5.MatchAxesScreenDataRatio = false;
            cartesianChart5.Name = "cartesianChart5";
            cartesianChart5.Size = new Size(635, 1);
            cartesianChart5.TabIndex = 3;
            skDefaultTooltip4.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultTooltip4.Content = null;
            skDefaultTooltip4.IsValid = false;
            skDefaultTooltip4.Opacity = 1F;
            padding8.Bottom = 0F;
            padding8.Left = 0F;
            padding8.Right = 0F;
            padding8.Top = 0F;
            skDefaultTooltip4.Padding = padding8;
            skDefaultTooltip4.RemoveOnCompleted = false;
            skDefaultTooltip4.RotateTransform = 0F;
            skDefaultTooltip4.Wedge = 10;
            skDefaultTooltip4.X = 0F;
            skDefaultTooltip4.Y = 0F;
            cartesianChart5.Tooltip = skDefaultTooltip4;
            cartesianChart5.TooltipFindingStrategy = LiveChartsCore.Measure.TooltipFindingStrategy.Automatic;
            cartesianChart5.UpdaterThrottler = TimeSpan.Parse("00:00:00.0500000");
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 1, 0);
            tableLayoutPanel1.Controls.Add(panel3, 2, 0);
            tableLayoutPanel1.Controls.Add(panel4, 3, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1327, 0);
            tableLayoutPanel1.TabIndex = 4;
            tableLayoutPanel1.Visible = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(lblValore1);
            panel1.Controls.Add(lblTitolo1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(8, 8);
            panel1.Margin = new Padding(8);
            panel1.Name = "panel1";
            panel1.Size = new Size(315, 1);
            panel1.TabIndex = 0;
            // 
            // lblValore1
            // 
            lblValore1.AutoSize = true;
            lblValore1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblValore1.ForeColor = Color.DarkOrange;
            lblValore1.Location = new Point(84, 34);
            lblValore1.Name = "lblValore1";
            lblValore1.Size = new Size(23, 17);
            lblValore1.TabIndex = 1;
            lblValore1.Text = "---";
            lblValore1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitolo1
            // 
            lblTitolo1.AutoSize = true;
            lblTitolo1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitolo1.ForeColor = Color.DarkOrange;
            lblTitolo1.Location = new Point(46, 10);
            lblTitolo1.Name = "lblTitolo1";
            lblTitolo1.Size = new Size(108, 17);
            lblTitolo1.TabIndex = 0;
            lblTitolo1.Text = "MATERIALE TOP";
            lblTitolo1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(lblValore2);
            panel2.Controls.Add(lblTitolo2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(339, 8);
            panel2.Margin = new Padding(8);
            panel2.Name = "panel2";
            panel2.Size = new Size(315, 1);
            panel2.TabIndex = 1;
            // 
            // lblValore2
            // 
            lblValore2.AutoSize = true;
            lblValore2.Dock = DockStyle.Fill;
            lblValore2.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblValore2.ForeColor = Color.DarkOrange;
            lblValore2.Location = new Point(0, 17);
            lblValore2.Name = "lblValore2";
            lblValore2.Size = new Size(50, 37);
            lblValore2.TabIndex = 1;
            lblValore2.Text = "---";
            lblValore2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitolo2
            // 
            lblTitolo2.AutoSize = true;
            lblTitolo2.Dock = DockStyle.Top;
            lblTitolo2.ForeColor = Color.Gray;
            lblTitolo2.Location = new Point(0, 0);
            lblTitolo2.Name = "lblTitolo2";
            lblTitolo2.Size = new Size(107, 17);
            lblTitolo2.TabIndex = 0;
            lblTitolo2.Text = "MIGLIOR ROTTA";
            lblTitolo2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.Controls.Add(lblValore3);
            panel3.Controls.Add(lblTitolo3);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(670, 8);
            panel3.Margin = new Padding(8);
            panel3.Name = "panel3";
            panel3.Size = new Size(315, 1);
            panel3.TabIndex = 2;
            // 
            // lblValore3
            // 
            lblValore3.AutoSize = true;
            lblValore3.Dock = DockStyle.Fill;
            lblValore3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblValore3.ForeColor = Color.DarkOrange;
            lblValore3.Location = new Point(0, 17);
            lblValore3.Name = "lblValore3";
            lblValore3.Size = new Size(50, 37);
            lblValore3.TabIndex = 1;
            lblValore3.Text = "---";
            // 
            // lblTitolo3
            // 
            lblTitolo3.AutoSize = true;
            lblTitolo3.Dock = DockStyle.Top;
            lblTitolo3.ForeColor = Color.Gray;
            lblTitolo3.Location = new Point(0, 0);
            lblTitolo3.Name = "lblTitolo3";
            lblTitolo3.Size = new Size(105, 17);
            lblTitolo3.TabIndex = 0;
            lblTitolo3.Text = "PROFITTO MAX";
            lblTitolo3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.BackColor = Color.White;
            panel4.Controls.Add(lblValore4);
            panel4.Controls.Add(lblTitolo4);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(1001, 8);
            panel4.Margin = new Padding(8);
            panel4.Name = "panel4";
            panel4.Size = new Size(318, 1);
            panel4.TabIndex = 3;
            // 
            // lblValore4
            // 
            lblValore4.AutoSize = true;
            lblValore4.Dock = DockStyle.Fill;
            lblValore4.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblValore4.ForeColor = Color.DarkOrange;
            lblValore4.Location = new Point(0, 17);
            lblValore4.Name = "lblValore4";
            lblValore4.Size = new Size(50, 37);
            lblValore4.TabIndex = 1;
            lblValore4.Text = "---";
            lblValore4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitolo4
            // 
            lblTitolo4.AutoSize = true;
            lblTitolo4.Dock = DockStyle.Top;
            lblTitolo4.ForeColor = Color.Gray;
            lblTitolo4.Location = new Point(0, 0);
            lblTitolo4.Name = "lblTitolo4";
            lblTitolo4.Size = new Size(111, 17);
            lblTitolo4.TabIndex = 0;
            lblTitolo4.Text = "ULTIMO UPDATE";
            lblTitolo4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStatoStatistiche
            // 
            lblStatoStatistiche.AutoSize = true;
            lblStatoStatistiche.Location = new Point(222, 42);
            lblStatoStatistiche.Name = "lblStatoStatistiche";
            lblStatoStatistiche.Size = new Size(50, 17);
            lblStatoStatistiche.TabIndex = 3;
            lblStatoStatistiche.Text = "Pronto";
            // 
            // btnCaricaStatistiche
            // 
            btnCaricaStatistiche.Location = new Point(210, 11);
            btnCaricaStatistiche.Name = "btnCaricaStatistiche";
            btnCaricaStatistiche.Size = new Size(75, 23);
            btnCaricaStatistiche.TabIndex = 2;
            btnCaricaStatistiche.Text = "Carica";
            btnCaricaStatistiche.UseVisualStyleBackColor = true;
            btnCaricaStatistiche.Click += btnCaricaStatistiche_Click;
            // 
            // cmbStatMateriale
            // 
            cmbStatMateriale.FormattingEnabled = true;
            cmbStatMateriale.Location = new Point(6, 11);
            cmbStatMateriale.Name = "cmbStatMateriale";
            cmbStatMateriale.Size = new Size(121, 25);
            cmbStatMateriale.TabIndex = 1;
            // 
            // cartesianChart1
            // 
            cartesianChart1.AutoUpdateEnabled = true;
            cartesianChart1.ChartTheme = null;
            skDefaultLegend5.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultLegend5.Content = null;
            skDefaultLegend5.IsValid = false;
            skDefaultLegend5.Opacity = 1F;
            padding9.Bottom = 0F;
            padding9.Left = 0F;
            padding9.Right = 0F;
            padding9.Top = 0F;
            skDefaultLegend5.Padding = padding9;
            skDefaultLegend5.RemoveOnCompleted = false;
            skDefaultLegend5.RotateTransform = 0F;
            skDefaultLegend5.X = 0F;
            skDefaultLegend5.Y = 0F;
            cartesianChart1.Legend = skDefaultLegend5;
            cartesianChart1.Location = new Point(391, 218);
            cartesianChart1.MatchAxesScreenDataRatio = false;
            cartesianChart1.Name = "cartesianChart1";
            cartesianChart1.Size = new Size(914, 513);
            cartesianChart1.TabIndex = 0;
            skDefaultTooltip5.AnimationsSpeed = TimeSpan.Parse("00:00:00.1500000");
            skDefaultTooltip5.Content = null;
            skDefaultTooltip5.IsValid = false;
            skDefaultTooltip5.Opacity = 1F;
            padding10.Bottom = 0F;
            padding10.Left = 0F;
            padding10.Right = 0F;
            padding10.Top = 0F;
            skDefaultTooltip5.Padding = padding10;
            skDefaultTooltip5.RemoveOnCompleted = false;
            skDefaultTooltip5.RotateTransform = 0F;
            skDefaultTooltip5.Wedge = 10;
            skDefaultTooltip5.X = 0F;
            skDefaultTooltip5.Y = 0F;
            cartesianChart1.Tooltip = skDefaultTooltip5;
            cartesianChart1.TooltipFindingStrategy = LiveChartsCore.Measure.TooltipFindingStrategy.Automatic;
            cartesianChart1.UpdaterThrottler = TimeSpan.Parse("00:00:00.0500000");
            cartesianChart1.Visible = false;
            // 
            // tabPageCalcolatore
            // 
            tabPageCalcolatore.BackColor = Color.Transparent;
            tabPageCalcolatore.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageCalcolatore.BackgroundImage");
            tabPageCalcolatore.Controls.Add(pictureBox7);
            tabPageCalcolatore.Controls.Add(pictureBox5);
            tabPageCalcolatore.Controls.Add(dgvMining);
            tabPageCalcolatore.Controls.Add(btnMostraTutto);
            tabPageCalcolatore.Controls.Add(txtRicercaMining);
            tabPageCalcolatore.Controls.Add(lblRicercaMining);
            tabPageCalcolatore.Controls.Add(lblSuggerimentoMining);
            tabPageCalcolatore.Location = new Point(4, 24);
            tabPageCalcolatore.Name = "tabPageCalcolatore";
            tabPageCalcolatore.Size = new Size(1327, 733);
            tabPageCalcolatore.TabIndex = 3;
            tabPageCalcolatore.Text = "Mining";
            // 
            // pictureBox7
            // 
            pictureBox7.Image = (System.Drawing.Image)resources.GetObject("pictureBox7.Image");
            pictureBox7.Location = new Point(1063, 4);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(171, 122);
            pictureBox7.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox7.TabIndex = 6;
            pictureBox7.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = (System.Drawing.Image)resources.GetObject("pictureBox5.Image");
            pictureBox5.Location = new Point(520, 0);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(477, 126);
            pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox5.TabIndex = 4;
            pictureBox5.TabStop = false;
            // 
            // dgvMining
            // 
            dgvMining.AllowUserToAddRows = false;
            dgvMining.AllowUserToDeleteRows = false;
            dgvMining.AllowUserToResizeColumns = false;
            dgvMining.AllowUserToResizeRows = false;
            dgvMining.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvMining.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMining.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMining.Columns.AddRange(new DataGridViewColumn[] { colIcona, colSignature, colMateriale, colTier, colCraft, colDoveTrovarlo, colX2, colX3, colX4, colX5 });
            dgvMining.Location = new Point(8, 132);
            dgvMining.MultiSelect = false;
            dgvMining.Name = "dgvMining";
            dgvMining.ReadOnly = true;
            dgvMining.RowHeadersVisible = false;
            dgvMining.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMining.Size = new Size(1311, 598);
            dgvMining.TabIndex = 3;
            // 
            // colIcona
            // 
            colIcona.HeaderText = "";
            colIcona.Name = "colIcona";
            colIcona.ReadOnly = true;
            colIcona.Resizable = DataGridViewTriState.True;
            colIcona.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSignature
            // 
            colSignature.DataPropertyName = "Signature";
            colSignature.HeaderText = "Signature";
            colSignature.Name = "colSignature";
            colSignature.ReadOnly = true;
            // 
            // colMateriale
            // 
            colMateriale.DataPropertyName = "Materiale";
            colMateriale.HeaderText = "Materiale";
            colMateriale.Name = "colMateriale";
            colMateriale.ReadOnly = true;
            // 
            // colTier
            // 
            colTier.DataPropertyName = "Tier";
            colTier.HeaderText = "Tier";
            colTier.Name = "colTier";
            colTier.ReadOnly = true;
            // 
            // colCraft
            // 
            colCraft.DataPropertyName = "CraftingUse";
            colCraft.HeaderText = "Crafting Use";
            colCraft.Name = "colCraft";
            colCraft.ReadOnly = true;
            // 
            // colDoveTrovarlo
            // 
            colDoveTrovarlo.DataPropertyName = "Location";
            colDoveTrovarlo.HeaderText = "Dove Trovarlo";
            colDoveTrovarlo.Name = "colDoveTrovarlo";
            colDoveTrovarlo.ReadOnly = true;
            // 
            // colX2
            // 
            colX2.DataPropertyName = "X2";
            colX2.HeaderText = "x2";
            colX2.Name = "colX2";
            colX2.ReadOnly = true;
            // 
            // colX3
            // 
            colX3.DataPropertyName = "x3";
            colX3.HeaderText = "x3";
            colX3.Name = "colX3";
            colX3.ReadOnly = true;
            // 
            // colX4
            // 
            colX4.DataPropertyName = "x4";
            colX4.HeaderText = "x4";
            colX4.Name = "colX4";
            colX4.ReadOnly = true;
            // 
            // colX5
            // 
            colX5.DataPropertyName = "x5";
            colX5.HeaderText = "x5";
            colX5.Name = "colX5";
            colX5.ReadOnly = true;
            // 
            // btnMostraTutto
            // 
            btnMostraTutto.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnMostraTutto.ForeColor = Color.Orange;
            btnMostraTutto.Location = new Point(369, 58);
            btnMostraTutto.Name = "btnMostraTutto";
            btnMostraTutto.Size = new Size(105, 23);
            btnMostraTutto.TabIndex = 2;
            btnMostraTutto.Text = "Reset";
            btnMostraTutto.UseVisualStyleBackColor = true;
            btnMostraTutto.Click += btnMostraTutto_Click;
            // 
            // txtRicercaMining
            // 
            txtRicercaMining.Location = new Point(125, 59);
            txtRicercaMining.Name = "txtRicercaMining";
            txtRicercaMining.Size = new Size(223, 23);
            txtRicercaMining.TabIndex = 1;
            txtRicercaMining.TextChanged += txtRicercaMining_TextChanged;
            // 
            // lblRicercaMining
            // 
            lblRicercaMining.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRicercaMining.ForeColor = Color.Orange;
            lblRicercaMining.Location = new Point(45, 59);
            lblRicercaMining.Name = "lblRicercaMining";
            lblRicercaMining.Size = new Size(56, 23);
            lblRicercaMining.TabIndex = 0;
            lblRicercaMining.Text = "Cerca:";
            // 
            // lblSuggerimentoMining
            // 
            lblSuggerimentoMining.AutoSize = true;
            lblSuggerimentoMining.Font = new Font("Segoe UI", 8.5F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSuggerimentoMining.ForeColor = Color.Gainsboro;
            lblSuggerimentoMining.Location = new Point(45, 92);
            lblSuggerimentoMining.Name = "lblSuggerimentoMining";
            lblSuggerimentoMining.Size = new Size(560, 15);
            lblSuggerimentoMining.TabIndex = 7;
            lblSuggerimentoMining.Text = "💡 Cerca un materiale e premi Invio (o fai doppio click su una riga) per vedere in dettaglio dove trovarlo";
            // 
            // tabPageRaffinazione
            // 
            tabPageRaffinazione.BackColor = Color.FromArgb(30, 30, 30);
            tabPageRaffinazione.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageRaffinazione.BackgroundImage");
            tabPageRaffinazione.Controls.Add(panel7);
            tabPageRaffinazione.Controls.Add(pictureBox6);
            tabPageRaffinazione.Controls.Add(labelMaterialeRaffinazione);
            tabPageRaffinazione.Controls.Add(cmbMaterialeRaffinazione);
            tabPageRaffinazione.Controls.Add(labelScuGrezziRaffinazione);
            tabPageRaffinazione.Controls.Add(txtScuGrezziRaffinazione);
            tabPageRaffinazione.Controls.Add(labelPurezzaRaffinazione);
            tabPageRaffinazione.Controls.Add(txtPurezzaRaffinazione);
            tabPageRaffinazione.Controls.Add(labelMetodoRaffinazione);
            tabPageRaffinazione.Controls.Add(cmbMetodoRaffinazione);
            tabPageRaffinazione.Controls.Add(lblInfoMetodoRaffinazione);
            tabPageRaffinazione.Controls.Add(btnCalcolaRaffinazione);
            tabPageRaffinazione.Controls.Add(lblMetodiInfo);
            tabPageRaffinazione.Location = new Point(4, 24);
            tabPageRaffinazione.Name = "tabPageRaffinazione";
            tabPageRaffinazione.Padding = new Padding(3);
            tabPageRaffinazione.Size = new Size(1327, 733);
            tabPageRaffinazione.TabIndex = 4;
            tabPageRaffinazione.Text = "Raffinazione";
            // 
            // panel7
            // 
            panel7.Controls.Add(dgvRaffinerie);
            panel7.Location = new Point(8, 172);
            panel7.Name = "panel7";
            panel7.Size = new Size(1313, 553);
            panel7.TabIndex = 11;
            // 
            // dgvRaffinerie
            // 
            dgvRaffinerie.AllowUserToAddRows = false;
            dgvRaffinerie.AllowUserToDeleteRows = false;
            dgvRaffinerie.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvRaffinerie.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRaffinerie.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRaffinerie.Columns.AddRange(new DataGridViewColumn[] { colRaffineria, colSistemaRaffineria, colBonusRaffineria, colCapacitaRaffineria, colResaStimata });
            dgvRaffinerie.Location = new Point(3, 3);
            dgvRaffinerie.MultiSelect = false;
            dgvRaffinerie.Name = "dgvRaffinerie";
            dgvRaffinerie.ReadOnly = true;
            dgvRaffinerie.RowHeadersVisible = false;
            dgvRaffinerie.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRaffinerie.Size = new Size(1307, 547);
            dgvRaffinerie.TabIndex = 8;
            // 
            // colRaffineria
            // 
            colRaffineria.HeaderText = "Raffineria";
            colRaffineria.Name = "colRaffineria";
            colRaffineria.ReadOnly = true;
            // 
            // colSistemaRaffineria
            // 
            colSistemaRaffineria.HeaderText = "Sistema";
            colSistemaRaffineria.Name = "colSistemaRaffineria";
            colSistemaRaffineria.ReadOnly = true;
            // 
            // colBonusRaffineria
            // 
            colBonusRaffineria.HeaderText = "Bonus/Malus %";
            colBonusRaffineria.Name = "colBonusRaffineria";
            colBonusRaffineria.ReadOnly = true;
            // 
            // colCapacitaRaffineria
            // 
            colCapacitaRaffineria.HeaderText = "Capacità Raffineria";
            colCapacitaRaffineria.Name = "colCapacitaRaffineria";
            colCapacitaRaffineria.ReadOnly = true;
            // 
            // colResaStimata
            // 
            colResaStimata.HeaderText = "Resa Stimata (SCU)";
            colResaStimata.Name = "colResaStimata";
            colResaStimata.ReadOnly = true;
            // 
            // pictureBox6
            // 
            pictureBox6.BackColor = Color.Transparent;
            pictureBox6.Image = (System.Drawing.Image)resources.GetObject("pictureBox6.Image");
            pictureBox6.Location = new Point(1006, 13);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(282, 149);
            pictureBox6.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox6.TabIndex = 10;
            pictureBox6.TabStop = false;
            // 
            // labelMaterialeRaffinazione
            // 
            labelMaterialeRaffinazione.AutoSize = true;
            labelMaterialeRaffinazione.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelMaterialeRaffinazione.ForeColor = Color.Orange;
            labelMaterialeRaffinazione.Location = new Point(27, 20);
            labelMaterialeRaffinazione.Name = "labelMaterialeRaffinazione";
            labelMaterialeRaffinazione.Size = new Size(119, 15);
            labelMaterialeRaffinazione.TabIndex = 0;
            labelMaterialeRaffinazione.Text = "MATERIALE GREZZO";
            // 
            // cmbMaterialeRaffinazione
            // 
            cmbMaterialeRaffinazione.FormattingEnabled = true;
            cmbMaterialeRaffinazione.Location = new Point(27, 40);
            cmbMaterialeRaffinazione.Name = "cmbMaterialeRaffinazione";
            cmbMaterialeRaffinazione.Size = new Size(250, 23);
            cmbMaterialeRaffinazione.TabIndex = 1;
            cmbMaterialeRaffinazione.SelectedIndexChanged += cmbMaterialeRaffinazione_SelectedIndexChanged;
            // 
            // labelScuGrezziRaffinazione
            // 
            labelScuGrezziRaffinazione.AutoSize = true;
            labelScuGrezziRaffinazione.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelScuGrezziRaffinazione.ForeColor = Color.Orange;
            labelScuGrezziRaffinazione.Location = new Point(300, 20);
            labelScuGrezziRaffinazione.Name = "labelScuGrezziRaffinazione";
            labelScuGrezziRaffinazione.Size = new Size(74, 15);
            labelScuGrezziRaffinazione.TabIndex = 2;
            labelScuGrezziRaffinazione.Text = "SCU GREZZI";
            // 
            // txtScuGrezziRaffinazione
            // 
            txtScuGrezziRaffinazione.Location = new Point(300, 40);
            txtScuGrezziRaffinazione.Name = "txtScuGrezziRaffinazione";
            txtScuGrezziRaffinazione.Size = new Size(80, 23);
            txtScuGrezziRaffinazione.TabIndex = 3;
            txtScuGrezziRaffinazione.Text = "100";
            // 
            // labelPurezzaRaffinazione
            // 
            labelPurezzaRaffinazione.AutoSize = true;
            labelPurezzaRaffinazione.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelPurezzaRaffinazione.ForeColor = Color.Orange;
            labelPurezzaRaffinazione.Location = new Point(400, 20);
            labelPurezzaRaffinazione.Name = "labelPurezzaRaffinazione";
            labelPurezzaRaffinazione.Size = new Size(165, 15);
            labelPurezzaRaffinazione.TabIndex = 4;
            labelPurezzaRaffinazione.Text = "QUALITÀ 0-1000 (SCANNER)";
            // 
            // txtPurezzaRaffinazione
            // 
            txtPurezzaRaffinazione.Location = new Point(400, 40);
            txtPurezzaRaffinazione.Name = "txtPurezzaRaffinazione";
            txtPurezzaRaffinazione.Size = new Size(80, 23);
            txtPurezzaRaffinazione.TabIndex = 5;
            txtPurezzaRaffinazione.Text = "800";
            // 
            // labelMetodoRaffinazione
            // 
            labelMetodoRaffinazione.AutoSize = true;
            labelMetodoRaffinazione.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelMetodoRaffinazione.ForeColor = Color.Orange;
            labelMetodoRaffinazione.Location = new Point(600, 20);
            labelMetodoRaffinazione.Name = "labelMetodoRaffinazione";
            labelMetodoRaffinazione.Size = new Size(145, 15);
            labelMetodoRaffinazione.TabIndex = 6;
            labelMetodoRaffinazione.Text = "METODO RAFFINAZIONE";
            // 
            // cmbMetodoRaffinazione
            // 
            cmbMetodoRaffinazione.FormattingEnabled = true;
            cmbMetodoRaffinazione.Location = new Point(600, 40);
            cmbMetodoRaffinazione.Name = "cmbMetodoRaffinazione";
            cmbMetodoRaffinazione.Size = new Size(220, 23);
            cmbMetodoRaffinazione.TabIndex = 7;
            cmbMetodoRaffinazione.SelectedIndexChanged += cmbMetodoRaffinazione_SelectedIndexChanged;
            // 
            // lblInfoMetodoRaffinazione
            // 
            lblInfoMetodoRaffinazione.AutoSize = true;
            lblInfoMetodoRaffinazione.Font = new Font("Segoe UI", 8F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblInfoMetodoRaffinazione.ForeColor = Color.Silver;
            lblInfoMetodoRaffinazione.Location = new Point(600, 70);
            lblInfoMetodoRaffinazione.Name = "lblInfoMetodoRaffinazione";
            lblInfoMetodoRaffinazione.Size = new Size(0, 13);
            lblInfoMetodoRaffinazione.TabIndex = 9;
            // 
            // btnCalcolaRaffinazione
            // 
            btnCalcolaRaffinazione.BackColor = Color.Orange;
            btnCalcolaRaffinazione.FlatAppearance.BorderSize = 0;
            btnCalcolaRaffinazione.FlatStyle = FlatStyle.Flat;
            btnCalcolaRaffinazione.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCalcolaRaffinazione.ForeColor = Color.White;
            btnCalcolaRaffinazione.Location = new Point(840, 38);
            btnCalcolaRaffinazione.Name = "btnCalcolaRaffinazione";
            btnCalcolaRaffinazione.Size = new Size(160, 27);
            btnCalcolaRaffinazione.TabIndex = 8;
            btnCalcolaRaffinazione.Text = "CALCOLA RESA";
            btnCalcolaRaffinazione.UseVisualStyleBackColor = false;
            btnCalcolaRaffinazione.Click += btnCalcolaRaffinazione_Click;
            // 
            // lblMetodiInfo
            // 
            lblMetodiInfo.BackColor = Color.Transparent;
            lblMetodiInfo.Font = new Font("Verdana", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblMetodiInfo.ForeColor = Color.Orange;
            lblMetodiInfo.Location = new Point(27, 118);
            lblMetodiInfo.Name = "lblMetodiInfo";
            lblMetodiInfo.Size = new Size(973, 67);
            lblMetodiInfo.TabIndex = 7;
            lblMetodiInfo.Text = "\"Nessun bonus/malus specifico segnalato per 'Aslarite,Ouratite,Riccite,Stileron': valori mostrati con resa neutra (0%), basata solo su qualità.\"";
            // 
            // tabPageImpostazioni
            // 
            tabPageImpostazioni.Location = new Point(4, 24);
            tabPageImpostazioni.Name = "tabPageImpostazioni";
            tabPageImpostazioni.Size = new Size(1327, 733);
            tabPageImpostazioni.TabIndex = 4;
            tabPageImpostazioni.Text = "Impostazioni";
            tabPageImpostazioni.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(30, 30, 30);
            ClientSize = new Size(1335, 761);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Nexus Trade Manager";
            Load += frmMain_Load;
            tabControl1.ResumeLayout(false);
            tabPageMateriali.ResumeLayout(false);
            tabPageMateriali.PerformLayout();
            panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvMateriali).EndInit();
            pnlMateriali.ResumeLayout(false);
            pnlMateriali.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPageRotte.ResumeLayout(false);
            tabPageRotte.PerformLayout();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvRotte).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            tabPageNavi.ResumeLayout(false);
            tabPageNavi.PerformLayout();
            tlpGrafici.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            tabPageCalcolatore.ResumeLayout(false);
            tabPageCalcolatore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvMining).EndInit();
            tabPageRaffinazione.ResumeLayout(false);
            tabPageRaffinazione.PerformLayout();
            panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvRaffinerie).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ResumeLayout(false);
    }

    #endregion
}
