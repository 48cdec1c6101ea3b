/*
 * Creates and lays out the window's controls; most buttons share the ButtonClickHub click handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace GGMplusExtractor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Suspends layout while properties are set, then resumes it once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.AddToListButton = new System.Windows.Forms.Button();
            this.SelectedTilesListBox = new System.Windows.Forms.ListBox();
            this.TileIdTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DataFunctionalsGroupBox = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.haCheckBox = new System.Windows.Forms.CheckBox();
            this.etaCheckBox = new System.Windows.Forms.CheckBox();
            this.xiCheckBox = new System.Windows.Forms.CheckBox();
            this.dgCheckBox = new System.Windows.Forms.CheckBox();
            this.gaCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DownloadPictureCheckBox = new System.Windows.Forms.CheckBox();
            this.MakeErmCheckBox = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.ClearListButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.ProxyPortTextBox = new System.Windows.Forms.TextBox();
            this.ProxyAddressTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ProxyServerCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.DownloadFolderButton = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.ContactLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.DeleteGgmCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.licenceLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.ProxyUseButton = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.GGmDataSourceLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label15 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.WorkingDirLinkLabel = new System.Windows.Forms.LinkLabel();
            this.LongFromComboBox = new System.Windows.Forms.ComboBox();
            this.PictureCaptionLabel = new System.Windows.Forms.Label();
            this.gaRadioButton = new System.Windows.Forms.RadioButton();
            this.dgRadioButton = new System.Windows.Forms.RadioButton();
            this.xiRadioButton = new System.Windows.Forms.RadioButton();
            this.etaRadioButton = new System.Windows.Forms.RadioButton();
            this.haRadioButton = new System.Windows.Forms.RadioButton();
            this.LongFromTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TileSelectorInstructionLabel = new System.Windows.Forms.Label();
            this.ProcessLabel = new System.Windows.Forms.Label();
            this.PictureProcessLabel = new System.Windows.Forms.Label();
            this.ProxyErrorLabel = new System.Windows.Forms.Label();
            this.ProxyErrorPanel = new System.Windows.Forms.Panel();
            this.DataTypePanel = new System.Windows.Forms.Panel();
            this.offRadioButton = new System.Windows.Forms.RadioButton();
            this.TileNameErrorLabel = new System.Windows.Forms.Label();
            this.GetGoButton = new System.Windows.Forms.Button();
            this.TileEntryPanel = new System.Windows.Forms.Panel();
            this.GgmImageCheckBox = new System.Windows.Forms.CheckBox();
            this.AddGoCheckBox = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.EnterByRangeCheckBox = new System.Windows.Forms.CheckBox();
            this.SameFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.DifferentFolderRadioButton = new System.Windows.Forms.RadioButton();
            this.ConversionListBox = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this.DownloadAndConvertRadioButton = new System.Windows.Forms.RadioButton();
            this.ConvertPreviousRadioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.MergePreviousErmRadioButton = new System.Windows.Forms.RadioButton();
            this.DownloadPanel = new System.Windows.Forms.Panel();
            this.SelectedTileImageCheckBox = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.DownloadDirLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ConversionPanel = new System.Windows.Forms.Panel();
            this.FilesForConversionButton = new System.Windows.Forms.Button();
            this.ShowConversionImageCheckBox = new System.Windows.Forms.CheckBox();
            this.ConversionLabel = new System.Windows.Forms.Label();
            this.ConversionDirLinkLabel = new System.Windows.Forms.LinkLabel();
            this.OutputFolderButton = new System.Windows.Forms.Button();
            this.ConversionInstructionLabel = new System.Windows.Forms.Label();
            this.LatFromTextBox = new System.Windows.Forms.TextBox();
            this.LatFromComboBox = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.LatToTextBox = new System.Windows.Forms.TextBox();
            this.LatToComboBox = new System.Windows.Forms.ComboBox();
            this.LongToTextBox = new System.Windows.Forms.TextBox();
            this.LongToComboBox = new System.Windows.Forms.ComboBox();
            this.TileRangePanel = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.EnterByTileCheckBox = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ContainsDataLabel = new System.Windows.Forms.Label();
            this.TilesInRangeLabel = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.AddRangeToListButton = new System.Windows.Forms.Button();
            this.RangeSelectorInstructionLabel = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_build = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_date = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GgmplusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gGMplusWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gGMplusDataStoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.hirtEtAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.westernAustraliaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eRMapperFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deptOfMinesPetroleumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bravoRioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geophysicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAGIXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.geoVIEWWAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadButtonPanel = new System.Windows.Forms.Panel();
            this.StartDownloadButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MergeTilesCheckBox = new System.Windows.Forms.CheckBox();
            this.MergeFileTextBox = new System.Windows.Forms.TextBox();
            this.ResetButton = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.MergeLinesNumLabel = new System.Windows.Forms.Label();
            this.MergeCellsLabel = new System.Windows.Forms.Label();
            this.MergeLinesLabel = new System.Windows.Forms.Label();
            this.MergeCellsNumLabel = new System.Windows.Forms.Label();
            this.MergeTilesPanel = new System.Windows.Forms.Panel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.MergeInstructionLabel = new System.Windows.Forms.Label();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.NumDownloadTilesLabel = new System.Windows.Forms.Label();
            this.TilesInListLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.OptionsTabPage = new System.Windows.Forms.TabPage();
            this.SettingsTabPage = new System.Windows.Forms.TabPage();
            this.PicturePanel = new System.Windows.Forms.Panel();
            this.StopButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.ProxyErrorPanel.SuspendLayout();
            this.DataTypePanel.SuspendLayout();
            this.TileEntryPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.DownloadPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.ConversionPanel.SuspendLayout();
            this.TileRangePanel.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.DownloadButtonPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.MergeTilesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GridPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.OptionsTabPage.SuspendLayout();
            this.SettingsTabPage.SuspendLayout();
            this.PicturePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "GGMplus tile viewer (select functional):";
            // 
            // AddToListButton
            // 
            this.AddToListButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.AddToListButton.ForeColor = System.Drawing.Color.Black;
            this.AddToListButton.Location = new System.Drawing.Point(198, 6);
            this.AddToListButton.Name = "AddToListButton";
            this.AddToListButton.Size = new System.Drawing.Size(142, 25);
            this.AddToListButton.TabIndex = 2;
            this.AddToListButton.Text = "Add to download list";
            this.toolTip1.SetToolTip(this.AddToListButton, "Add tile to download list and wait for \'download\' command.");
            this.AddToListButton.UseVisualStyleBackColor = true;
            this.AddToListButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // SelectedTilesListBox
            // 
            this.SelectedTilesListBox.AllowDrop = true;
            this.SelectedTilesListBox.FormattingEnabled = true;
            this.SelectedTilesListBox.Location = new System.Drawing.Point(4, 22);
            this.SelectedTilesListBox.Name = "SelectedTilesListBox";
            this.SelectedTilesListBox.Size = new System.Drawing.Size(123, 225);
            this.SelectedTilesListBox.TabIndex = 3;
            this.SelectedTilesListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedTilesListBox_SelectedIndexChanged);
            this.SelectedTilesListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.SelectedTilesListBox_DragDrop);
            this.SelectedTilesListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.SelectedTilesListBox_DragEnter);
            // 
            // TileIdTextBox
            // 
            this.TileIdTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.TileIdTextBox.Location = new System.Drawing.Point(110, 7);
            this.TileIdTextBox.Name = "TileIdTextBox";
            this.TileIdTextBox.Size = new System.Drawing.Size(82, 23);
            this.TileIdTextBox.TabIndex = 5;
            this.TileIdTextBox.Text = "XxxXxxx";
            this.toolTip1.SetToolTip(this.TileIdTextBox, "Enter GGMplus tile name or point of interest location (lat, long).");
            this.TileIdTextBox.TextChanged += new System.EventHandler(this.TileIdTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Tiles to download";
            // 
            // DataFunctionalsGroupBox
            // 
            this.DataFunctionalsGroupBox.Location = new System.Drawing.Point(1117, 39);
            this.DataFunctionalsGroupBox.Name = "DataFunctionalsGroupBox";
            this.DataFunctionalsGroupBox.Size = new System.Drawing.Size(155, 38);
            this.DataFunctionalsGroupBox.TabIndex = 8;
            this.DataFunctionalsGroupBox.TabStop = false;
            this.DataFunctionalsGroupBox.Text = "Data functionals to download";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.label30.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.label30.Location = new System.Drawing.Point(25, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(79, 13);
            this.label30.TabIndex = 1;
            this.label30.Text = "Functional type";
            // 
            // haCheckBox
            // 
            this.haCheckBox.AutoSize = true;
            this.haCheckBox.Location = new System.Drawing.Point(11, 136);
            this.haCheckBox.Name = "haCheckBox";
            this.haCheckBox.Size = new System.Drawing.Size(116, 17);
            this.haCheckBox.TabIndex = 0;
            this.haCheckBox.Text = "Quasigeoid heights";
            this.haCheckBox.UseVisualStyleBackColor = true;
            this.haCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckbox_Checked);
            // 
            // etaCheckBox
            // 
            this.etaCheckBox.AutoSize = true;
            this.etaCheckBox.Location = new System.Drawing.Point(11, 113);
            this.etaCheckBox.Name = "etaCheckBox";
            this.etaCheckBox.Size = new System.Drawing.Size(99, 17);
            this.etaCheckBox.TabIndex = 0;
            this.etaCheckBox.Text = "E-W deflection ";
            this.etaCheckBox.UseVisualStyleBackColor = true;
            this.etaCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckbox_Checked);
            // 
            // xiCheckBox
            // 
            this.xiCheckBox.AutoSize = true;
            this.xiCheckBox.Location = new System.Drawing.Point(11, 90);
            this.xiCheckBox.Name = "xiCheckBox";
            this.xiCheckBox.Size = new System.Drawing.Size(96, 17);
            this.xiCheckBox.TabIndex = 0;
            this.xiCheckBox.Text = "N-S deflection ";
            this.xiCheckBox.UseVisualStyleBackColor = true;
            this.xiCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckbox_Checked);
            // 
            // dgCheckBox
            // 
            this.dgCheckBox.AutoSize = true;
            this.dgCheckBox.Location = new System.Drawing.Point(11, 67);
            this.dgCheckBox.Name = "dgCheckBox";
            this.dgCheckBox.Size = new System.Drawing.Size(117, 17);
            this.dgCheckBox.TabIndex = 0;
            this.dgCheckBox.Text = "Gravity disturbance";
            this.dgCheckBox.UseVisualStyleBackColor = true;
            this.dgCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckbox_Checked);
            // 
            // gaCheckBox
            // 
            this.gaCheckBox.AutoSize = true;
            this.gaCheckBox.Checked = true;
            this.gaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gaCheckBox.Location = new System.Drawing.Point(11, 44);
            this.gaCheckBox.Name = "gaCheckBox";
            this.gaCheckBox.Size = new System.Drawing.Size(120, 17);
            this.gaCheckBox.TabIndex = 0;
            this.gaCheckBox.Text = "Gravity acceleration";
            this.gaCheckBox.UseVisualStyleBackColor = true;
            this.gaCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckbox_Checked);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(8, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(306, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Each functional will be downloaded to a separate sub-directory.\r\n";
            // 
            // DownloadPictureCheckBox
            // 
            this.DownloadPictureCheckBox.AutoSize = true;
            this.DownloadPictureCheckBox.Location = new System.Drawing.Point(147, 185);
            this.DownloadPictureCheckBox.Name = "DownloadPictureCheckBox";
            this.DownloadPictureCheckBox.Size = new System.Drawing.Size(201, 17);
            this.DownloadPictureCheckBox.TabIndex = 12;
            this.DownloadPictureCheckBox.Text = "Download corresponding PNG image";
            this.DownloadPictureCheckBox.UseVisualStyleBackColor = true;
            // 
            // MakeErmCheckBox
            // 
            this.MakeErmCheckBox.AutoSize = true;
            this.MakeErmCheckBox.Checked = true;
            this.MakeErmCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MakeErmCheckBox.Location = new System.Drawing.Point(147, 207);
            this.MakeErmCheckBox.Name = "MakeErmCheckBox";
            this.MakeErmCheckBox.Size = new System.Drawing.Size(270, 17);
            this.MakeErmCheckBox.TabIndex = 13;
            this.MakeErmCheckBox.Text = "Make ER Mapper grid (check off for download only)";
            this.MakeErmCheckBox.UseVisualStyleBackColor = true;
            this.MakeErmCheckBox.CheckedChanged += new System.EventHandler(this.MakeErmCheckBox_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(3, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(819, 20);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel5.Text = " ";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 15);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 15);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 14);
            // 
            // ClearListButton
            // 
            this.ClearListButton.Location = new System.Drawing.Point(73, 262);
            this.ClearListButton.Name = "ClearListButton";
            this.ClearListButton.Size = new System.Drawing.Size(60, 23);
            this.ClearListButton.TabIndex = 19;
            this.ClearListButton.Text = "Clear";
            this.ClearListButton.UseVisualStyleBackColor = true;
            this.ClearListButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label5.Location = new System.Drawing.Point(121, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 21;
            // 
            // ProxyPortTextBox
            // 
            this.ProxyPortTextBox.Location = new System.Drawing.Point(1517, 693);
            this.ProxyPortTextBox.Name = "ProxyPortTextBox";
            this.ProxyPortTextBox.Size = new System.Drawing.Size(43, 20);
            this.ProxyPortTextBox.TabIndex = 2;
            // 
            // ProxyAddressTextBox
            // 
            this.ProxyAddressTextBox.Enabled = false;
            this.ProxyAddressTextBox.Location = new System.Drawing.Point(323, 198);
            this.ProxyAddressTextBox.Name = "ProxyAddressTextBox";
            this.ProxyAddressTextBox.Size = new System.Drawing.Size(122, 20);
            this.ProxyAddressTextBox.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1477, 696);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Port:";
            // 
            // ProxyServerCheckBox
            // 
            this.ProxyServerCheckBox.AutoSize = true;
            this.ProxyServerCheckBox.Enabled = false;
            this.ProxyServerCheckBox.Location = new System.Drawing.Point(323, 175);
            this.ProxyServerCheckBox.Name = "ProxyServerCheckBox";
            this.ProxyServerCheckBox.Size = new System.Drawing.Size(121, 17);
            this.ProxyServerCheckBox.TabIndex = 0;
            this.ProxyServerCheckBox.Text = "Using proxy address";
            this.ProxyServerCheckBox.UseVisualStyleBackColor = true;
            this.ProxyServerCheckBox.CheckedChanged += new System.EventHandler(this.ButtonClickHub);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(10, 262);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(60, 23);
            this.RemoveButton.TabIndex = 19;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // DownloadFolderButton
            // 
            this.DownloadFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DownloadFolderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.DownloadFolderButton.Location = new System.Drawing.Point(10, 335);
            this.DownloadFolderButton.Name = "DownloadFolderButton";
            this.DownloadFolderButton.Size = new System.Drawing.Size(137, 23);
            this.DownloadFolderButton.TabIndex = 15;
            this.DownloadFolderButton.Text = "Select download directory";
            this.DownloadFolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DownloadFolderButton.UseVisualStyleBackColor = true;
            this.DownloadFolderButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.label21.Location = new System.Drawing.Point(712, 638);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 13);
            this.label21.TabIndex = 38;
            this.label21.Text = "Problems and requests to:";
            // 
            // ContactLinkLabel
            // 
            this.ContactLinkLabel.AutoSize = true;
            this.ContactLinkLabel.Location = new System.Drawing.Point(841, 638);
            this.ContactLinkLabel.Name = "ContactLinkLabel";
            this.ContactLinkLabel.Size = new System.Drawing.Size(155, 13);
            this.ContactLinkLabel.TabIndex = 39;
            this.ContactLinkLabel.TabStop = true;
            this.ContactLinkLabel.Text = "gravity.support@mail.example";
            this.ContactLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ContactLinkLabel_LinkClicked);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(466, 755);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(0, 13);
            this.label25.TabIndex = 45;
            // 
            // DeleteGgmCheckBox
            // 
            this.DeleteGgmCheckBox.AutoSize = true;
            this.DeleteGgmCheckBox.Location = new System.Drawing.Point(147, 230);
            this.DeleteGgmCheckBox.Name = "DeleteGgmCheckBox";
            this.DeleteGgmCheckBox.Size = new System.Drawing.Size(204, 17);
            this.DeleteGgmCheckBox.TabIndex = 13;
            this.DeleteGgmCheckBox.Text = "Delete GGMplus files after conversion";
            this.DeleteGgmCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(1065, 617);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(82, 51);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // licenceLinkLabel
            // 
            this.licenceLinkLabel.AutoSize = true;
            this.licenceLinkLabel.Location = new System.Drawing.Point(9, 638);
            this.licenceLinkLabel.Name = "licenceLinkLabel";
            this.licenceLinkLabel.Size = new System.Drawing.Size(45, 13);
            this.licenceLinkLabel.TabIndex = 52;
            this.licenceLinkLabel.TabStop = true;
            this.licenceLinkLabel.Text = "Licence";
            this.licenceLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.licenceLinkLabel_LinkClicked);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 70);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(138, 13);
            this.label33.TabIndex = 51;
            this.label33.Text = "GGMplus online data store: ";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 14);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(132, 13);
            this.label31.TabIndex = 51;
            this.label31.Text = "Program working directory:";
            // 
            // ProxyUseButton
            // 
            this.ProxyUseButton.Enabled = false;
            this.ProxyUseButton.Location = new System.Drawing.Point(449, 196);
            this.ProxyUseButton.Name = "ProxyUseButton";
            this.ProxyUseButton.Size = new System.Drawing.Size(37, 23);
            this.ProxyUseButton.TabIndex = 50;
            this.ProxyUseButton.Text = "Use";
            this.ProxyUseButton.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label26.Location = new System.Drawing.Point(264, 78);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(0, 13);
            this.label26.TabIndex = 21;
            // 
            // GGmDataSourceLinkLabel
            // 
            this.GGmDataSourceLinkLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.GGmDataSourceLinkLabel.Location = new System.Drawing.Point(7, 83);
            this.GGmDataSourceLinkLabel.Name = "GGmDataSourceLinkLabel";
            this.GGmDataSourceLinkLabel.Size = new System.Drawing.Size(428, 18);
            this.GGmDataSourceLinkLabel.TabIndex = 49;
            this.GGmDataSourceLinkLabel.TabStop = true;
            this.GGmDataSourceLinkLabel.Text = "GGMplus data source";
            this.GGmDataSourceLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GGmDataSourceLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GGmDataSourceLinkLabel_LinkClicked);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.label15.Location = new System.Drawing.Point(54, 638);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(602, 13);
            this.label15.TabIndex = 38;
            this.label15.Text = "Use of this program is at your own risk. The Contoso Geoscience Bureau ma" +
            "kes no warranties and provides no support.";
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.Location = new System.Drawing.Point(441, 25);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(56, 23);
            this.button4.TabIndex = 48;
            this.button4.Text = "Change";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(441, 81);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 23);
            this.button3.TabIndex = 48;
            this.button3.Text = "Change";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // WorkingDirLinkLabel
            // 
            this.WorkingDirLinkLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.WorkingDirLinkLabel.Location = new System.Drawing.Point(11, 27);
            this.WorkingDirLinkLabel.Name = "WorkingDirLinkLabel";
            this.WorkingDirLinkLabel.Size = new System.Drawing.Size(424, 18);
            this.WorkingDirLinkLabel.TabIndex = 49;
            this.WorkingDirLinkLabel.TabStop = true;
            this.WorkingDirLinkLabel.Text = "Working directory";
            this.WorkingDirLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.WorkingDirLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WorkingDirLinkLabel_LinkClicked);
            // 
            // LongFromComboBox
            // 
            this.LongFromComboBox.FormattingEnabled = true;
            this.LongFromComboBox.Items.AddRange(new object[] {
            "E",
            "W"});
            this.LongFromComboBox.Location = new System.Drawing.Point(147, 34);
            this.LongFromComboBox.Name = "LongFromComboBox";
            this.LongFromComboBox.Size = new System.Drawing.Size(35, 21);
            this.LongFromComboBox.TabIndex = 50;
            this.LongFromComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            // 
            // PictureCaptionLabel
            // 
            this.PictureCaptionLabel.AutoSize = true;
            this.PictureCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.PictureCaptionLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(0)))), (( int )(((byte)(0)))), (( int )(((byte)(192)))));
            this.PictureCaptionLabel.Location = new System.Drawing.Point(3, 6);
            this.PictureCaptionLabel.Name = "PictureCaptionLabel";
            this.PictureCaptionLabel.Size = new System.Drawing.Size(135, 17);
            this.PictureCaptionLabel.TabIndex = 51;
            this.PictureCaptionLabel.Text = "PictureCaptionLabel";
            // 
            // gaRadioButton
            // 
            this.gaRadioButton.AutoSize = true;
            this.gaRadioButton.Checked = true;
            this.gaRadioButton.Location = new System.Drawing.Point(197, 3);
            this.gaRadioButton.Name = "gaRadioButton";
            this.gaRadioButton.Size = new System.Drawing.Size(37, 17);
            this.gaRadioButton.TabIndex = 0;
            this.gaRadioButton.TabStop = true;
            this.gaRadioButton.Text = "ga";
            this.gaRadioButton.UseVisualStyleBackColor = true;
            this.gaRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // dgRadioButton
            // 
            this.dgRadioButton.AutoSize = true;
            this.dgRadioButton.Location = new System.Drawing.Point(239, 3);
            this.dgRadioButton.Name = "dgRadioButton";
            this.dgRadioButton.Size = new System.Drawing.Size(37, 17);
            this.dgRadioButton.TabIndex = 0;
            this.dgRadioButton.Text = "dg";
            this.dgRadioButton.UseVisualStyleBackColor = true;
            this.dgRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // xiRadioButton
            // 
            this.xiRadioButton.AutoSize = true;
            this.xiRadioButton.Location = new System.Drawing.Point(279, 3);
            this.xiRadioButton.Name = "xiRadioButton";
            this.xiRadioButton.Size = new System.Drawing.Size(32, 17);
            this.xiRadioButton.TabIndex = 0;
            this.xiRadioButton.Text = "xi";
            this.xiRadioButton.UseVisualStyleBackColor = true;
            this.xiRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // etaRadioButton
            // 
            this.etaRadioButton.AutoSize = true;
            this.etaRadioButton.Location = new System.Drawing.Point(317, 3);
            this.etaRadioButton.Name = "etaRadioButton";
            this.etaRadioButton.Size = new System.Drawing.Size(40, 17);
            this.etaRadioButton.TabIndex = 0;
            this.etaRadioButton.Text = "eta";
            this.etaRadioButton.UseVisualStyleBackColor = true;
            this.etaRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // haRadioButton
            // 
            this.haRadioButton.AutoSize = true;
            this.haRadioButton.Location = new System.Drawing.Point(363, 3);
            this.haRadioButton.Name = "haRadioButton";
            this.haRadioButton.Size = new System.Drawing.Size(37, 17);
            this.haRadioButton.TabIndex = 0;
            this.haRadioButton.Text = "ha";
            this.haRadioButton.UseVisualStyleBackColor = true;
            this.haRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // LongFromTextBox
            // 
            this.LongFromTextBox.Location = new System.Drawing.Point(184, 34);
            this.LongFromTextBox.Name = "LongFromTextBox";
            this.LongFromTextBox.Size = new System.Drawing.Size(29, 20);
            this.LongFromTextBox.TabIndex = 53;
            this.LongFromTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            this.LongFromTextBox.Leave += new System.EventHandler(this.RangeNums_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(91, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 54;
            this.label13.Text = "Longitude";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label19.Location = new System.Drawing.Point(3, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 17);
            this.label19.TabIndex = 1;
            this.label19.Text = "Enter Tile ID:";
            // 
            // TileSelectorInstructionLabel
            // 
            this.TileSelectorInstructionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.TileSelectorInstructionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TileSelectorInstructionLabel.Location = new System.Drawing.Point(150, 6);
            this.TileSelectorInstructionLabel.Name = "TileSelectorInstructionLabel";
            this.TileSelectorInstructionLabel.Size = new System.Drawing.Size(344, 53);
            this.TileSelectorInstructionLabel.TabIndex = 56;
            this.TileSelectorInstructionLabel.Text = resources.GetString("TileSelectorInstructionLabel.Text");
            this.TileSelectorInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProcessLabel
            // 
            this.ProcessLabel.AutoSize = true;
            this.ProcessLabel.Location = new System.Drawing.Point(320, 9);
            this.ProcessLabel.Name = "ProcessLabel";
            this.ProcessLabel.Size = new System.Drawing.Size(48, 13);
            this.ProcessLabel.TabIndex = 58;
            this.ProcessLabel.Text = "Process:";
            // 
            // PictureProcessLabel
            // 
            this.PictureProcessLabel.AutoSize = true;
            this.PictureProcessLabel.Location = new System.Drawing.Point(371, 9);
            this.PictureProcessLabel.Name = "PictureProcessLabel";
            this.PictureProcessLabel.Size = new System.Drawing.Size(69, 13);
            this.PictureProcessLabel.TabIndex = 59;
            this.PictureProcessLabel.Text = "Tile selection";
            // 
            // ProxyErrorLabel
            // 
            this.ProxyErrorLabel.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(255)))), (( int )(((byte)(224)))), (( int )(((byte)(192)))));
            this.ProxyErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.ProxyErrorLabel.Location = new System.Drawing.Point(11, 15);
            this.ProxyErrorLabel.Name = "ProxyErrorLabel";
            this.ProxyErrorLabel.Size = new System.Drawing.Size(179, 83);
            this.ProxyErrorLabel.TabIndex = 60;
            this.ProxyErrorLabel.Text = "Cannot connect to GGMplus data source with current proxy settings.\r\n\r\nChange the" +
            " settings in your web browser and click the \'Reset\' button to try again.";
            // 
            // ProxyErrorPanel
            // 
            this.ProxyErrorPanel.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(255)))), (( int )(((byte)(224)))), (( int )(((byte)(192)))));
            this.ProxyErrorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ProxyErrorPanel.Controls.Add(this.ProxyErrorLabel);
            this.ProxyErrorPanel.Location = new System.Drawing.Point(123, 160);
            this.ProxyErrorPanel.Name = "ProxyErrorPanel";
            this.ProxyErrorPanel.Size = new System.Drawing.Size(202, 112);
            this.ProxyErrorPanel.TabIndex = 61;
            // 
            // DataTypePanel
            // 
            this.DataTypePanel.Controls.Add(this.label1);
            this.DataTypePanel.Controls.Add(this.gaRadioButton);
            this.DataTypePanel.Controls.Add(this.dgRadioButton);
            this.DataTypePanel.Controls.Add(this.xiRadioButton);
            this.DataTypePanel.Controls.Add(this.etaRadioButton);
            this.DataTypePanel.Controls.Add(this.offRadioButton);
            this.DataTypePanel.Controls.Add(this.haRadioButton);
            this.DataTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DataTypePanel.Location = new System.Drawing.Point(0, 0);
            this.DataTypePanel.Name = "DataTypePanel";
            this.DataTypePanel.Size = new System.Drawing.Size(456, 24);
            this.DataTypePanel.TabIndex = 62;
            // 
            // offRadioButton
            // 
            this.offRadioButton.AutoSize = true;
            this.offRadioButton.Location = new System.Drawing.Point(413, 4);
            this.offRadioButton.Name = "offRadioButton";
            this.offRadioButton.Size = new System.Drawing.Size(37, 17);
            this.offRadioButton.TabIndex = 0;
            this.offRadioButton.Text = "off";
            this.offRadioButton.UseVisualStyleBackColor = true;
            this.offRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            // 
            // TileNameErrorLabel
            // 
            this.TileNameErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.TileNameErrorLabel.Location = new System.Drawing.Point(107, 36);
            this.TileNameErrorLabel.Name = "TileNameErrorLabel";
            this.TileNameErrorLabel.Size = new System.Drawing.Size(210, 13);
            this.TileNameErrorLabel.TabIndex = 63;
            this.TileNameErrorLabel.Text = "TileNameErrorLabel";
            // 
            // GetGoButton
            // 
            this.GetGoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.GetGoButton.ForeColor = System.Drawing.Color.Black;
            this.GetGoButton.Location = new System.Drawing.Point(1444, 35);
            this.GetGoButton.Name = "GetGoButton";
            this.GetGoButton.Size = new System.Drawing.Size(79, 25);
            this.GetGoButton.TabIndex = 2;
            this.GetGoButton.Text = "Get && go";
            this.toolTip1.SetToolTip(this.GetGoButton, "Add tile to download list and start process immediately.");
            this.GetGoButton.UseVisualStyleBackColor = true;
            this.GetGoButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // TileEntryPanel
            // 
            this.TileEntryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TileEntryPanel.Controls.Add(this.GgmImageCheckBox);
            this.TileEntryPanel.Controls.Add(this.AddGoCheckBox);
            this.TileEntryPanel.Controls.Add(this.label14);
            this.TileEntryPanel.Controls.Add(this.EnterByRangeCheckBox);
            this.TileEntryPanel.Controls.Add(this.label19);
            this.TileEntryPanel.Controls.Add(this.label5);
            this.TileEntryPanel.Controls.Add(this.TileIdTextBox);
            this.TileEntryPanel.Controls.Add(this.TileNameErrorLabel);
            this.TileEntryPanel.Controls.Add(this.AddToListButton);
            this.TileEntryPanel.Location = new System.Drawing.Point(12, 34);
            this.TileEntryPanel.Name = "TileEntryPanel";
            this.TileEntryPanel.Size = new System.Drawing.Size(460, 75);
            this.TileEntryPanel.TabIndex = 65;
            // 
            // GgmImageCheckBox
            // 
            this.GgmImageCheckBox.AutoSize = true;
            this.GgmImageCheckBox.Location = new System.Drawing.Point(349, 35);
            this.GgmImageCheckBox.Name = "GgmImageCheckBox";
            this.GgmImageCheckBox.Size = new System.Drawing.Size(101, 17);
            this.GgmImageCheckBox.TabIndex = 66;
            this.GgmImageCheckBox.Text = "GGMplus image";
            this.GgmImageCheckBox.UseVisualStyleBackColor = true;
            this.GgmImageCheckBox.CheckedChanged += new System.EventHandler(this.GgmImageCheckBox_CheckedChanged);
            // 
            // AddGoCheckBox
            // 
            this.AddGoCheckBox.AutoSize = true;
            this.AddGoCheckBox.Location = new System.Drawing.Point(349, 11);
            this.AddGoCheckBox.Name = "AddGoCheckBox";
            this.AddGoCheckBox.Size = new System.Drawing.Size(75, 17);
            this.AddGoCheckBox.TabIndex = 66;
            this.AddGoCheckBox.Text = "Add \'n\' Go";
            this.AddGoCheckBox.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Location = new System.Drawing.Point(5, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(402, 13);
            this.label14.TabIndex = 65;
            this.label14.Text = "Format (e.g.) S20E120 or N23W007. PoI entry will be converted to containing tileI" +
            "D.";
            // 
            // EnterByRangeCheckBox
            // 
            this.EnterByRangeCheckBox.AutoSize = true;
            this.EnterByRangeCheckBox.Location = new System.Drawing.Point(7, 34);
            this.EnterByRangeCheckBox.Name = "EnterByRangeCheckBox";
            this.EnterByRangeCheckBox.Size = new System.Drawing.Size(95, 17);
            this.EnterByRangeCheckBox.TabIndex = 64;
            this.EnterByRangeCheckBox.Text = "Enter by range";
            this.EnterByRangeCheckBox.UseVisualStyleBackColor = true;
            this.EnterByRangeCheckBox.CheckedChanged += new System.EventHandler(this.EnterByRangeCheckBox_CheckedChanged);
            // 
            // SameFolderRadioButton
            // 
            this.SameFolderRadioButton.AutoSize = true;
            this.SameFolderRadioButton.Checked = true;
            this.SameFolderRadioButton.Location = new System.Drawing.Point(250, 318);
            this.SameFolderRadioButton.Name = "SameFolderRadioButton";
            this.SameFolderRadioButton.Size = new System.Drawing.Size(79, 17);
            this.SameFolderRadioButton.TabIndex = 12;
            this.SameFolderRadioButton.TabStop = true;
            this.SameFolderRadioButton.Text = "same folder";
            this.SameFolderRadioButton.UseVisualStyleBackColor = true;
            this.SameFolderRadioButton.CheckedChanged += new System.EventHandler(this.SameFolderRadioButton_CheckedChanged);
            // 
            // DifferentFolderRadioButton
            // 
            this.DifferentFolderRadioButton.AutoSize = true;
            this.DifferentFolderRadioButton.Location = new System.Drawing.Point(335, 318);
            this.DifferentFolderRadioButton.Name = "DifferentFolderRadioButton";
            this.DifferentFolderRadioButton.Size = new System.Drawing.Size(92, 17);
            this.DifferentFolderRadioButton.TabIndex = 12;
            this.DifferentFolderRadioButton.Text = "different folder";
            this.DifferentFolderRadioButton.UseVisualStyleBackColor = true;
            this.DifferentFolderRadioButton.CheckedChanged += new System.EventHandler(this.DifferentFolderRadioButton_CheckedChanged);
            // 
            // ConversionListBox
            // 
            this.ConversionListBox.FormattingEnabled = true;
            this.ConversionListBox.HorizontalScrollbar = true;
            this.ConversionListBox.Location = new System.Drawing.Point(3, 28);
            this.ConversionListBox.Name = "ConversionListBox";
            this.ConversionListBox.Size = new System.Drawing.Size(485, 212);
            this.ConversionListBox.TabIndex = 66;
            this.ConversionListBox.SelectedIndexChanged += new System.EventHandler(this.ConversionListBox_SelectedIndexChanged);
            this.ConversionListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ConversionListBox_DragDrop);
            this.ConversionListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ConversionListBox_DragEnter);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(156, 320);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 13);
            this.label27.TabIndex = 13;
            this.label27.Text = "Save output in ...";
            // 
            // DownloadAndConvertRadioButton
            // 
            this.DownloadAndConvertRadioButton.AutoSize = true;
            this.DownloadAndConvertRadioButton.Checked = true;
            this.DownloadAndConvertRadioButton.Location = new System.Drawing.Point(57, 3);
            this.DownloadAndConvertRadioButton.Name = "DownloadAndConvertRadioButton";
            this.DownloadAndConvertRadioButton.Size = new System.Drawing.Size(249, 17);
            this.DownloadAndConvertRadioButton.TabIndex = 68;
            this.DownloadAndConvertRadioButton.TabStop = true;
            this.DownloadAndConvertRadioButton.Text = "Download GGMplus and convert to ER Mapper";
            this.DownloadAndConvertRadioButton.UseVisualStyleBackColor = true;
            this.DownloadAndConvertRadioButton.CheckedChanged += new System.EventHandler(this.ConversionOption_CheckedChanged);
            // 
            // ConvertPreviousRadioButton
            // 
            this.ConvertPreviousRadioButton.AutoSize = true;
            this.ConvertPreviousRadioButton.Location = new System.Drawing.Point(57, 25);
            this.ConvertPreviousRadioButton.Name = "ConvertPreviousRadioButton";
            this.ConvertPreviousRadioButton.Size = new System.Drawing.Size(241, 17);
            this.ConvertPreviousRadioButton.TabIndex = 68;
            this.ConvertPreviousRadioButton.Text = "Convert previously downloaded GGMplus files";
            this.ConvertPreviousRadioButton.UseVisualStyleBackColor = true;
            this.ConvertPreviousRadioButton.CheckedChanged += new System.EventHandler(this.ConversionOption_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(224)))), (( int )(((byte)(224)))), (( int )(((byte)(224)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.DownloadAndConvertRadioButton);
            this.panel1.Controls.Add(this.MergePreviousErmRadioButton);
            this.panel1.Controls.Add(this.ConvertPreviousRadioButton);
            this.panel1.Location = new System.Drawing.Point(483, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 75);
            this.panel1.TabIndex = 69;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label22.Location = new System.Drawing.Point(3, 2);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 23);
            this.label22.TabIndex = 69;
            this.label22.Text = "Mode:";
            // 
            // MergePreviousErmRadioButton
            // 
            this.MergePreviousErmRadioButton.AutoSize = true;
            this.MergePreviousErmRadioButton.Location = new System.Drawing.Point(57, 47);
            this.MergePreviousErmRadioButton.Name = "MergePreviousErmRadioButton";
            this.MergePreviousErmRadioButton.Size = new System.Drawing.Size(220, 17);
            this.MergePreviousErmRadioButton.TabIndex = 68;
            this.MergePreviousErmRadioButton.Text = "Mosaic previously made ER Mapper grids";
            this.MergePreviousErmRadioButton.UseVisualStyleBackColor = true;
            this.MergePreviousErmRadioButton.CheckedChanged += new System.EventHandler(this.ConversionOption_CheckedChanged);
            // 
            // DownloadPanel
            // 
            this.DownloadPanel.Controls.Add(this.SelectedTileImageCheckBox);
            this.DownloadPanel.Controls.Add(this.panel4);
            this.DownloadPanel.Controls.Add(this.label9);
            this.DownloadPanel.Controls.Add(this.label4);
            this.DownloadPanel.Controls.Add(this.SelectedTilesListBox);
            this.DownloadPanel.Controls.Add(this.DownloadPictureCheckBox);
            this.DownloadPanel.Controls.Add(this.MakeErmCheckBox);
            this.DownloadPanel.Controls.Add(this.DeleteGgmCheckBox);
            this.DownloadPanel.Location = new System.Drawing.Point(6, 6);
            this.DownloadPanel.Name = "DownloadPanel";
            this.DownloadPanel.Size = new System.Drawing.Size(491, 252);
            this.DownloadPanel.TabIndex = 70;
            // 
            // SelectedTileImageCheckBox
            // 
            this.SelectedTileImageCheckBox.AutoSize = true;
            this.SelectedTileImageCheckBox.Location = new System.Drawing.Point(323, 5);
            this.SelectedTileImageCheckBox.Name = "SelectedTileImageCheckBox";
            this.SelectedTileImageCheckBox.Size = new System.Drawing.Size(165, 17);
            this.SelectedTileImageCheckBox.TabIndex = 21;
            this.SelectedTileImageCheckBox.Text = "Display image for selected tile";
            this.SelectedTileImageCheckBox.UseVisualStyleBackColor = true;
            this.SelectedTileImageCheckBox.CheckedChanged += new System.EventHandler(this.SelectedTileImageCheckBox_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label30);
            this.panel4.Controls.Add(this.gaCheckBox);
            this.panel4.Controls.Add(this.haCheckBox);
            this.panel4.Controls.Add(this.dgCheckBox);
            this.panel4.Controls.Add(this.etaCheckBox);
            this.panel4.Controls.Add(this.xiCheckBox);
            this.panel4.Location = new System.Drawing.Point(134, 22);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(354, 160);
            this.panel4.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Location = new System.Drawing.Point(157, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(157, 131);
            this.panel3.TabIndex = 78;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(7, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = ".ha        int32       1 mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(7, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = ".eta       int16       0.1 arc-sec";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label7.Location = new System.Drawing.Point(7, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = ".xi         int16        0.1 arc-sec";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(7, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = ".dg        int16       10-6 m/s2";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.label10.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.label10.Location = new System.Drawing.Point(7, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 19);
            this.label10.TabIndex = 12;
            this.label10.Text = "Ext.       Type       Units";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.label12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label12.Location = new System.Drawing.Point(7, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(138, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = ".ga        int32       10-6 m/s2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label9.Location = new System.Drawing.Point(131, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(173, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Data functionals to download";
            // 
            // DownloadDirLinkLabel
            // 
            this.DownloadDirLinkLabel.BackColor = System.Drawing.Color.Silver;
            this.DownloadDirLinkLabel.Location = new System.Drawing.Point(158, 338);
            this.DownloadDirLinkLabel.Name = "DownloadDirLinkLabel";
            this.DownloadDirLinkLabel.Size = new System.Drawing.Size(339, 20);
            this.DownloadDirLinkLabel.TabIndex = 57;
            this.DownloadDirLinkLabel.TabStop = true;
            this.DownloadDirLinkLabel.Text = "DownloadDirLinkLabel";
            this.DownloadDirLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DownloadDirLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DownloadDirLinkLabel_LinkClicked);
            // 
            // ConversionPanel
            // 
            this.ConversionPanel.Controls.Add(this.FilesForConversionButton);
            this.ConversionPanel.Controls.Add(this.ShowConversionImageCheckBox);
            this.ConversionPanel.Controls.Add(this.ConversionListBox);
            this.ConversionPanel.Controls.Add(this.ConversionLabel);
            this.ConversionPanel.Location = new System.Drawing.Point(1005, 146);
            this.ConversionPanel.Name = "ConversionPanel";
            this.ConversionPanel.Size = new System.Drawing.Size(491, 252);
            this.ConversionPanel.TabIndex = 71;
            // 
            // FilesForConversionButton
            // 
            this.FilesForConversionButton.Image = ((System.Drawing.Image)(resources.GetObject("FilesForConversionButton.Image")));
            this.FilesForConversionButton.Location = new System.Drawing.Point(3, 2);
            this.FilesForConversionButton.Name = "FilesForConversionButton";
            this.FilesForConversionButton.Size = new System.Drawing.Size(36, 26);
            this.FilesForConversionButton.TabIndex = 71;
            this.FilesForConversionButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.FilesForConversionButton.UseVisualStyleBackColor = true;
            this.FilesForConversionButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // ShowConversionImageCheckBox
            // 
            this.ShowConversionImageCheckBox.AutoSize = true;
            this.ShowConversionImageCheckBox.Checked = true;
            this.ShowConversionImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowConversionImageCheckBox.Location = new System.Drawing.Point(350, 8);
            this.ShowConversionImageCheckBox.Name = "ShowConversionImageCheckBox";
            this.ShowConversionImageCheckBox.Size = new System.Drawing.Size(138, 17);
            this.ShowConversionImageCheckBox.TabIndex = 70;
            this.ShowConversionImageCheckBox.Text = "Display GGMplus image";
            this.ShowConversionImageCheckBox.UseVisualStyleBackColor = true;
            this.ShowConversionImageCheckBox.CheckedChanged += new System.EventHandler(this.ShowConversionImageCheckBox_CheckedChanged);
            // 
            // ConversionLabel
            // 
            this.ConversionLabel.AutoSize = true;
            this.ConversionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.ConversionLabel.Location = new System.Drawing.Point(45, 9);
            this.ConversionLabel.Name = "ConversionLabel";
            this.ConversionLabel.Size = new System.Drawing.Size(291, 13);
            this.ConversionLabel.TabIndex = 67;
            this.ConversionLabel.Text = "GGMplus files for conversion to ER Mapper format";
            // 
            // ConversionDirLinkLabel
            // 
            this.ConversionDirLinkLabel.BackColor = System.Drawing.Color.Silver;
            this.ConversionDirLinkLabel.Location = new System.Drawing.Point(158, 366);
            this.ConversionDirLinkLabel.Name = "ConversionDirLinkLabel";
            this.ConversionDirLinkLabel.Size = new System.Drawing.Size(338, 20);
            this.ConversionDirLinkLabel.TabIndex = 57;
            this.ConversionDirLinkLabel.TabStop = true;
            this.ConversionDirLinkLabel.Text = "ConversionDirLinkLabel";
            this.ConversionDirLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ConversionDirLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ConversionDirLinkLabel_LinkClicked);
            // 
            // OutputFolderButton
            // 
            this.OutputFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OutputFolderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.OutputFolderButton.Location = new System.Drawing.Point(10, 363);
            this.OutputFolderButton.Name = "OutputFolderButton";
            this.OutputFolderButton.Size = new System.Drawing.Size(137, 23);
            this.OutputFolderButton.TabIndex = 15;
            this.OutputFolderButton.Text = "Select output directory";
            this.OutputFolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OutputFolderButton.UseVisualStyleBackColor = true;
            this.OutputFolderButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // ConversionInstructionLabel
            // 
            this.ConversionInstructionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ConversionInstructionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ConversionInstructionLabel.Location = new System.Drawing.Point(1010, 488);
            this.ConversionInstructionLabel.Name = "ConversionInstructionLabel";
            this.ConversionInstructionLabel.Size = new System.Drawing.Size(353, 53);
            this.ConversionInstructionLabel.TabIndex = 56;
            this.ConversionInstructionLabel.Text = resources.GetString("ConversionInstructionLabel.Text");
            this.ConversionInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LatFromTextBox
            // 
            this.LatFromTextBox.Location = new System.Drawing.Point(184, 6);
            this.LatFromTextBox.Name = "LatFromTextBox";
            this.LatFromTextBox.Size = new System.Drawing.Size(29, 20);
            this.LatFromTextBox.TabIndex = 53;
            this.LatFromTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            this.LatFromTextBox.Leave += new System.EventHandler(this.RangeNums_Leave);
            // 
            // LatFromComboBox
            // 
            this.LatFromComboBox.FormattingEnabled = true;
            this.LatFromComboBox.Items.AddRange(new object[] {
            "N",
            "S"});
            this.LatFromComboBox.Location = new System.Drawing.Point(147, 6);
            this.LatFromComboBox.Name = "LatFromComboBox";
            this.LatFromComboBox.Size = new System.Drawing.Size(35, 21);
            this.LatFromComboBox.TabIndex = 50;
            this.LatFromComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(89, 9);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 13);
            this.label34.TabIndex = 54;
            this.label34.Text = "Latitude";
            // 
            // LatToTextBox
            // 
            this.LatToTextBox.Location = new System.Drawing.Point(279, 6);
            this.LatToTextBox.Name = "LatToTextBox";
            this.LatToTextBox.Size = new System.Drawing.Size(29, 20);
            this.LatToTextBox.TabIndex = 53;
            this.LatToTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            this.LatToTextBox.Leave += new System.EventHandler(this.RangeNums_Leave);
            // 
            // LatToComboBox
            // 
            this.LatToComboBox.FormattingEnabled = true;
            this.LatToComboBox.Items.AddRange(new object[] {
            "N",
            "S"});
            this.LatToComboBox.Location = new System.Drawing.Point(238, 6);
            this.LatToComboBox.Name = "LatToComboBox";
            this.LatToComboBox.Size = new System.Drawing.Size(35, 21);
            this.LatToComboBox.TabIndex = 50;
            this.LatToComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            // 
            // LongToTextBox
            // 
            this.LongToTextBox.Location = new System.Drawing.Point(279, 34);
            this.LongToTextBox.Name = "LongToTextBox";
            this.LongToTextBox.Size = new System.Drawing.Size(29, 20);
            this.LongToTextBox.TabIndex = 53;
            this.LongToTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            this.LongToTextBox.Leave += new System.EventHandler(this.RangeNums_Leave);
            // 
            // LongToComboBox
            // 
            this.LongToComboBox.FormattingEnabled = true;
            this.LongToComboBox.Items.AddRange(new object[] {
            "E",
            "W"});
            this.LongToComboBox.Location = new System.Drawing.Point(238, 34);
            this.LongToComboBox.Name = "LongToComboBox";
            this.LongToComboBox.Size = new System.Drawing.Size(35, 21);
            this.LongToComboBox.TabIndex = 50;
            this.LongToComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            // 
            // TileRangePanel
            // 
            this.TileRangePanel.Controls.Add(this.label23);
            this.TileRangePanel.Controls.Add(this.EnterByTileCheckBox);
            this.TileRangePanel.Controls.Add(this.label38);
            this.TileRangePanel.Controls.Add(this.label37);
            this.TileRangePanel.Controls.Add(this.ContainsDataLabel);
            this.TileRangePanel.Controls.Add(this.TilesInRangeLabel);
            this.TileRangePanel.Controls.Add(this.label35);
            this.TileRangePanel.Controls.Add(this.AddRangeToListButton);
            this.TileRangePanel.Controls.Add(this.label34);
            this.TileRangePanel.Controls.Add(this.LatFromTextBox);
            this.TileRangePanel.Controls.Add(this.LongFromTextBox);
            this.TileRangePanel.Controls.Add(this.LongToTextBox);
            this.TileRangePanel.Controls.Add(this.LatToTextBox);
            this.TileRangePanel.Controls.Add(this.LongFromComboBox);
            this.TileRangePanel.Controls.Add(this.LongToComboBox);
            this.TileRangePanel.Controls.Add(this.LatFromComboBox);
            this.TileRangePanel.Controls.Add(this.LatToComboBox);
            this.TileRangePanel.Controls.Add(this.label13);
            this.TileRangePanel.Location = new System.Drawing.Point(1157, 580);
            this.TileRangePanel.Name = "TileRangePanel";
            this.TileRangePanel.Size = new System.Drawing.Size(447, 75);
            this.TileRangePanel.TabIndex = 72;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(3, 58);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(261, 13);
            this.label23.TabIndex = 77;
            this.label23.Text = "Format: Enter 2 digits for latitude; 3 digits for longitude.";
            // 
            // EnterByTileCheckBox
            // 
            this.EnterByTileCheckBox.AutoSize = true;
            this.EnterByTileCheckBox.Location = new System.Drawing.Point(6, 36);
            this.EnterByTileCheckBox.Name = "EnterByTileCheckBox";
            this.EnterByTileCheckBox.Size = new System.Drawing.Size(68, 17);
            this.EnterByTileCheckBox.TabIndex = 73;
            this.EnterByTileCheckBox.Text = "By tile ID";
            this.EnterByTileCheckBox.UseVisualStyleBackColor = true;
            this.EnterByTileCheckBox.CheckedChanged += new System.EventHandler(this.EnterByTileCheckBox_CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(221, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(16, 13);
            this.label38.TabIndex = 76;
            this.label38.Text = "to";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(218, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(16, 13);
            this.label37.TabIndex = 76;
            this.label37.Text = "to";
            // 
            // ContainsDataLabel
            // 
            this.ContainsDataLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.ContainsDataLabel.Location = new System.Drawing.Point(342, 20);
            this.ContainsDataLabel.Name = "ContainsDataLabel";
            this.ContainsDataLabel.Size = new System.Drawing.Size(93, 18);
            this.ContainsDataLabel.TabIndex = 75;
            this.ContainsDataLabel.Text = "xxx contain data";
            this.ContainsDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TilesInRangeLabel
            // 
            this.TilesInRangeLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.TilesInRangeLabel.Location = new System.Drawing.Point(342, 4);
            this.TilesInRangeLabel.Name = "TilesInRangeLabel";
            this.TilesInRangeLabel.Size = new System.Drawing.Size(93, 18);
            this.TilesInRangeLabel.TabIndex = 75;
            this.TilesInRangeLabel.Text = "xxx tiles in range";
            this.TilesInRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label35.Location = new System.Drawing.Point(3, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(87, 17);
            this.label35.TabIndex = 73;
            this.label35.Text = "Tile range:";
            // 
            // AddRangeToListButton
            // 
            this.AddRangeToListButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.AddRangeToListButton.ForeColor = System.Drawing.Color.Black;
            this.AddRangeToListButton.Location = new System.Drawing.Point(356, 44);
            this.AddRangeToListButton.Name = "AddRangeToListButton";
            this.AddRangeToListButton.Size = new System.Drawing.Size(79, 25);
            this.AddRangeToListButton.TabIndex = 74;
            this.AddRangeToListButton.Text = "Add to list";
            this.AddRangeToListButton.UseVisualStyleBackColor = true;
            this.AddRangeToListButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // RangeSelectorInstructionLabel
            // 
            this.RangeSelectorInstructionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.RangeSelectorInstructionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.RangeSelectorInstructionLabel.Location = new System.Drawing.Point(1041, 682);
            this.RangeSelectorInstructionLabel.Name = "RangeSelectorInstructionLabel";
            this.RangeSelectorInstructionLabel.Size = new System.Drawing.Size(353, 53);
            this.RangeSelectorInstructionLabel.TabIndex = 73;
            this.RangeSelectorInstructionLabel.Text = resources.GetString("RangeSelectorInstructionLabel.Text");
            this.RangeSelectorInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // statusStrip2
            // 
            this.statusStrip2.AutoSize = false;
            this.statusStrip2.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(224)))), (( int )(((byte)(224)))), (( int )(((byte)(224)))));
            this.statusStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel_build,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel_date});
            this.statusStrip2.Location = new System.Drawing.Point(822, 659);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(180, 20);
            this.statusStrip2.TabIndex = 74;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(40, 15);
            this.toolStripStatusLabel4.Text = " Build:";
            // 
            // toolStripStatusLabel_build
            // 
            this.toolStripStatusLabel_build.Name = "toolStripStatusLabel_build";
            this.toolStripStatusLabel_build.Size = new System.Drawing.Size(58, 15);
            this.toolStripStatusLabel_build.Text = "1.0.0.0000";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(67, 15);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // toolStripStatusLabel_date
            // 
            this.toolStripStatusLabel_date.Name = "toolStripStatusLabel_date";
            this.toolStripStatusLabel_date.Size = new System.Drawing.Size(70, 15);
            this.toolStripStatusLabel_date.Text = "00 XXX 0000";
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(255)))), (( int )(((byte)(255)))), (( int )(((byte)(192)))));
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.GgmplusToolStripMenuItem,
            this.westernAustraliaToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1641, 24);
            this.menuStrip2.TabIndex = 77;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.mergeToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.downloadToolStripMenuItem.Text = "&Download";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.convertToolStripMenuItem.Text = "&Convert";
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // mergeToolStripMenuItem
            // 
            this.mergeToolStripMenuItem.Name = "mergeToolStripMenuItem";
            this.mergeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.mergeToolStripMenuItem.Text = "Mosaic";
            this.mergeToolStripMenuItem.Click += new System.EventHandler(this.mergeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(125, 6);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.resetToolStripMenuItem.Text = "&Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // GgmplusToolStripMenuItem
            // 
            this.GgmplusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gGMplusWebsiteToolStripMenuItem,
            this.gGMplusDataStoreToolStripMenuItem,
            this.tileListToolStripMenuItem,
            this.toolStripSeparator3,
            this.hirtEtAlToolStripMenuItem});
            this.GgmplusToolStripMenuItem.Name = "GgmplusToolStripMenuItem";
            this.GgmplusToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.GgmplusToolStripMenuItem.Text = "&GGMplus";
            // 
            // gGMplusWebsiteToolStripMenuItem
            // 
            this.gGMplusWebsiteToolStripMenuItem.Name = "gGMplusWebsiteToolStripMenuItem";
            this.gGMplusWebsiteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.gGMplusWebsiteToolStripMenuItem.Text = "&Website";
            this.gGMplusWebsiteToolStripMenuItem.Click += new System.EventHandler(this.gGMplusWebsiteToolStripMenuItem_Click);
            // 
            // gGMplusDataStoreToolStripMenuItem
            // 
            this.gGMplusDataStoreToolStripMenuItem.Name = "gGMplusDataStoreToolStripMenuItem";
            this.gGMplusDataStoreToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.gGMplusDataStoreToolStripMenuItem.Text = "&Data store";
            this.gGMplusDataStoreToolStripMenuItem.Click += new System.EventHandler(this.gGMplusDataStoreToolStripMenuItem_Click);
            // 
            // tileListToolStripMenuItem
            // 
            this.tileListToolStripMenuItem.Name = "tileListToolStripMenuItem";
            this.tileListToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.tileListToolStripMenuItem.Text = "&Tile list";
            this.tileListToolStripMenuItem.Click += new System.EventHandler(this.tileListToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(146, 6);
            // 
            // hirtEtAlToolStripMenuItem
            // 
            this.hirtEtAlToolStripMenuItem.Name = "hirtEtAlToolStripMenuItem";
            this.hirtEtAlToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.hirtEtAlToolStripMenuItem.Text = "&Hirt et al. 2013";
            this.hirtEtAlToolStripMenuItem.Click += new System.EventHandler(this.hirtEtAlToolStripMenuItem_Click);
            // 
            // westernAustraliaToolStripMenuItem
            // 
            this.westernAustraliaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eRMapperFormatToolStripMenuItem,
            this.toolStripSeparator2,
            this.deptOfMinesPetroleumToolStripMenuItem,
            this.bravoRioToolStripMenuItem,
            this.geophysicsToolStripMenuItem,
            this.mAGIXToolStripMenuItem,
            this.toolStripSeparator4,
            this.geoVIEWWAToolStripMenuItem});
            this.westernAustraliaToolStripMenuItem.Name = "westernAustraliaToolStripMenuItem";
            this.westernAustraliaToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.westernAustraliaToolStripMenuItem.Text = "&Western Australia";
            // 
            // eRMapperFormatToolStripMenuItem
            // 
            this.eRMapperFormatToolStripMenuItem.Name = "eRMapperFormatToolStripMenuItem";
            this.eRMapperFormatToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.eRMapperFormatToolStripMenuItem.Text = "GGMplus compilation over WA";
            this.eRMapperFormatToolStripMenuItem.Click += new System.EventHandler(this.eRMapperFormatToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
            // 
            // deptOfMinesPetroleumToolStripMenuItem
            // 
            this.deptOfMinesPetroleumToolStripMenuItem.Name = "deptOfMinesPetroleumToolStripMenuItem";
            this.deptOfMinesPetroleumToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.deptOfMinesPetroleumToolStripMenuItem.Text = "Contoso Geoscience Bureau";
            this.deptOfMinesPetroleumToolStripMenuItem.Click += new System.EventHandler(this.deptOfMinesPetroleumToolStripMenuItem_Click);
            // 
            // bravoRioToolStripMenuItem
            // 
            this.bravoRioToolStripMenuItem.Name = "bravoRioToolStripMenuItem";
            this.bravoRioToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.bravoRioToolStripMenuItem.Text = "BRAVORIO";
            this.bravoRioToolStripMenuItem.Click += new System.EventHandler(this.bravoRioToolStripMenuItem_Click);
            // 
            // geophysicsToolStripMenuItem
            // 
            this.geophysicsToolStripMenuItem.Name = "geophysicsToolStripMenuItem";
            this.geophysicsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.geophysicsToolStripMenuItem.Text = "Geophysics";
            this.geophysicsToolStripMenuItem.Click += new System.EventHandler(this.geophysicsToolStripMenuItem_Click);
            // 
            // mAGIXToolStripMenuItem
            // 
            this.mAGIXToolStripMenuItem.Name = "mAGIXToolStripMenuItem";
            this.mAGIXToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.mAGIXToolStripMenuItem.Text = "MAGIX";
            this.mAGIXToolStripMenuItem.Click += new System.EventHandler(this.mAGIXToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(235, 6);
            // 
            // geoVIEWWAToolStripMenuItem
            // 
            this.geoVIEWWAToolStripMenuItem.Name = "geoVIEWWAToolStripMenuItem";
            this.geoVIEWWAToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.geoVIEWWAToolStripMenuItem.Text = "GeoVIEW.WA";
            this.geoVIEWWAToolStripMenuItem.Click += new System.EventHandler(this.geoVIEWWAToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // DownloadButtonPanel
            // 
            this.DownloadButtonPanel.Controls.Add(this.StartDownloadButton);
            this.DownloadButtonPanel.Controls.Add(this.TileSelectorInstructionLabel);
            this.DownloadButtonPanel.Location = new System.Drawing.Point(3, 399);
            this.DownloadButtonPanel.Name = "DownloadButtonPanel";
            this.DownloadButtonPanel.Size = new System.Drawing.Size(502, 63);
            this.DownloadButtonPanel.TabIndex = 78;
            // 
            // StartDownloadButton
            // 
            this.StartDownloadButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  0);
            this.StartDownloadButton.Image = ((System.Drawing.Image)(resources.GetObject("StartDownloadButton.Image")));
            this.StartDownloadButton.Location = new System.Drawing.Point(7, 5);
            this.StartDownloadButton.Name = "StartDownloadButton";
            this.StartDownloadButton.Size = new System.Drawing.Size(136, 53);
            this.StartDownloadButton.TabIndex = 18;
            this.StartDownloadButton.Text = "Download && convert";
            this.StartDownloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.StartDownloadButton.UseVisualStyleBackColor = true;
            this.StartDownloadButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // MergeTilesCheckBox
            // 
            this.MergeTilesCheckBox.AutoSize = true;
            this.MergeTilesCheckBox.Location = new System.Drawing.Point(13, 3);
            this.MergeTilesCheckBox.Name = "MergeTilesCheckBox";
            this.MergeTilesCheckBox.Size = new System.Drawing.Size(219, 18);
            this.MergeTilesCheckBox.TabIndex = 81;
            this.MergeTilesCheckBox.Text = "Mosaic tiles into single ER Mapper grid";
            this.toolTip1.SetToolTip(this.MergeTilesCheckBox, "Tiles of same functional will be merged into a single ER Mapper grid");
            this.MergeTilesCheckBox.UseCompatibleTextRendering = true;
            this.MergeTilesCheckBox.UseVisualStyleBackColor = true;
            this.MergeTilesCheckBox.CheckedChanged += new System.EventHandler(this.MergeTilesCheckBox_CheckedChanged);
            // 
            // MergeFileTextBox
            // 
            this.MergeFileTextBox.Location = new System.Drawing.Point(85, 21);
            this.MergeFileTextBox.Name = "MergeFileTextBox";
            this.MergeFileTextBox.Size = new System.Drawing.Size(178, 20);
            this.MergeFileTextBox.TabIndex = 83;
            this.toolTip1.SetToolTip(this.MergeFileTextBox, "Compilation file name will have functional abbreviation suffix");
            this.MergeFileTextBox.Leave += new System.EventHandler(this.MergeFileTextBox_Leave);
            // 
            // ResetButton
            // 
            this.ResetButton.Image = ((System.Drawing.Image)(resources.GetObject("ResetButton.Image")));
            this.ResetButton.Location = new System.Drawing.Point(832, 33);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(77, 39);
            this.ResetButton.TabIndex = 35;
            this.ResetButton.Text = "Reset";
            this.ResetButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.ResetButton, "Reset form to starting defaults");
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(1086, 594);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 15);
            this.label16.TabIndex = 79;
            this.label16.Text = "S55";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb((( int )(((byte)(224)))), (( int )(((byte)(224)))), (( int )(((byte)(224)))));
            this.panel2.Controls.Add(this.PictureProcessLabel);
            this.panel2.Controls.Add(this.PictureCaptionLabel);
            this.panel2.Controls.Add(this.ProcessLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 459);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 28);
            this.panel2.TabIndex = 82;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(27, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(52, 13);
            this.label17.TabIndex = 84;
            this.label17.Text = "File name";
            // 
            // MergeLinesNumLabel
            // 
            this.MergeLinesNumLabel.AutoSize = true;
            this.MergeLinesNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.MergeLinesNumLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.MergeLinesNumLabel.Location = new System.Drawing.Point(269, 24);
            this.MergeLinesNumLabel.Name = "MergeLinesNumLabel";
            this.MergeLinesNumLabel.Size = new System.Drawing.Size(40, 13);
            this.MergeLinesNumLabel.TabIndex = 85;
            this.MergeLinesNumLabel.Text = "00,000";
            this.MergeLinesNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MergeCellsLabel
            // 
            this.MergeCellsLabel.AutoSize = true;
            this.MergeCellsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.MergeCellsLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.MergeCellsLabel.Location = new System.Drawing.Point(316, 4);
            this.MergeCellsLabel.Name = "MergeCellsLabel";
            this.MergeCellsLabel.Size = new System.Drawing.Size(41, 13);
            this.MergeCellsLabel.TabIndex = 85;
            this.MergeCellsLabel.Text = " # cells";
            // 
            // MergeLinesLabel
            // 
            this.MergeLinesLabel.AutoSize = true;
            this.MergeLinesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.MergeLinesLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.MergeLinesLabel.Location = new System.Drawing.Point(269, 3);
            this.MergeLinesLabel.Name = "MergeLinesLabel";
            this.MergeLinesLabel.Size = new System.Drawing.Size(44, 13);
            this.MergeLinesLabel.TabIndex = 85;
            this.MergeLinesLabel.Text = " # lines ";
            // 
            // MergeCellsNumLabel
            // 
            this.MergeCellsNumLabel.AutoSize = true;
            this.MergeCellsNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  0);
            this.MergeCellsNumLabel.ForeColor = System.Drawing.Color.FromArgb((( int )(((byte)(64)))), (( int )(((byte)(64)))), (( int )(((byte)(64)))));
            this.MergeCellsNumLabel.Location = new System.Drawing.Point(316, 24);
            this.MergeCellsNumLabel.Name = "MergeCellsNumLabel";
            this.MergeCellsNumLabel.Size = new System.Drawing.Size(40, 13);
            this.MergeCellsNumLabel.TabIndex = 85;
            this.MergeCellsNumLabel.Text = "00,000";
            this.MergeCellsNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MergeTilesPanel
            // 
            this.MergeTilesPanel.Controls.Add(this.MergeTilesCheckBox);
            this.MergeTilesPanel.Controls.Add(this.MergeCellsLabel);
            this.MergeTilesPanel.Controls.Add(this.MergeFileTextBox);
            this.MergeTilesPanel.Controls.Add(this.MergeLinesLabel);
            this.MergeTilesPanel.Controls.Add(this.label17);
            this.MergeTilesPanel.Controls.Add(this.MergeCellsNumLabel);
            this.MergeTilesPanel.Controls.Add(this.MergeLinesNumLabel);
            this.MergeTilesPanel.Location = new System.Drawing.Point(140, 262);
            this.MergeTilesPanel.Name = "MergeTilesPanel";
            this.MergeTilesPanel.Size = new System.Drawing.Size(365, 45);
            this.MergeTilesPanel.TabIndex = 86;
            // 
            // CloseButton
            // 
            this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseButton.Image")));
            this.CloseButton.Location = new System.Drawing.Point(919, 33);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(77, 39);
            this.CloseButton.TabIndex = 35;
            this.CloseButton.Text = "Close";
            this.CloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.ButtonClickHub);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(456, 435);
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "ga",
            "dg",
            "xi",
            "eta",
            "ha"});
            this.comboBox1.Location = new System.Drawing.Point(1525, 544);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(66, 21);
            this.comboBox1.TabIndex = 69;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1441, 547);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 87;
            this.label18.Text = "Functional type:";
            // 
            // MergeInstructionLabel
            // 
            this.MergeInstructionLabel.BackColor = System.Drawing.SystemColors.Control;
            this.MergeInstructionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.MergeInstructionLabel.Location = new System.Drawing.Point(1010, 420);
            this.MergeInstructionLabel.Name = "MergeInstructionLabel";
            this.MergeInstructionLabel.Size = new System.Drawing.Size(353, 53);
            this.MergeInstructionLabel.TabIndex = 56;
            this.MergeInstructionLabel.Text = resources.GetString("MergeInstructionLabel.Text");
            this.MergeInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GridPanel
            // 
            this.GridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GridPanel.Controls.Add(this.label20);
            this.GridPanel.Location = new System.Drawing.Point(1444, 432);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Size = new System.Drawing.Size(133, 80);
            this.GridPanel.TabIndex = 88;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "GridPanel";
            this.label20.Visible = false;
            // 
            // NumDownloadTilesLabel
            // 
            this.NumDownloadTilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.NumDownloadTilesLabel.Location = new System.Drawing.Point(100, 288);
            this.NumDownloadTilesLabel.Name = "NumDownloadTilesLabel";
            this.NumDownloadTilesLabel.Size = new System.Drawing.Size(33, 19);
            this.NumDownloadTilesLabel.TabIndex = 21;
            this.NumDownloadTilesLabel.Text = "000";
            this.NumDownloadTilesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TilesInListLabel
            // 
            this.TilesInListLabel.AutoSize = true;
            this.TilesInListLabel.Location = new System.Drawing.Point(10, 291);
            this.TilesInListLabel.Name = "TilesInListLabel";
            this.TilesInListLabel.Size = new System.Drawing.Size(86, 13);
            this.TilesInListLabel.TabIndex = 89;
            this.TilesInListLabel.Text = "No. of tiles in list:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.OptionsTabPage);
            this.tabControl1.Controls.Add(this.SettingsTabPage);
            this.tabControl1.Location = new System.Drawing.Point(483, 118);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(516, 491);
            this.tabControl1.TabIndex = 90;
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.Controls.Add(this.DownloadPanel);
            this.OptionsTabPage.Controls.Add(this.RemoveButton);
            this.OptionsTabPage.Controls.Add(this.TilesInListLabel);
            this.OptionsTabPage.Controls.Add(this.ClearListButton);
            this.OptionsTabPage.Controls.Add(this.NumDownloadTilesLabel);
            this.OptionsTabPage.Controls.Add(this.MergeTilesPanel);
            this.OptionsTabPage.Controls.Add(this.label27);
            this.OptionsTabPage.Controls.Add(this.SameFolderRadioButton);
            this.OptionsTabPage.Controls.Add(this.DifferentFolderRadioButton);
            this.OptionsTabPage.Controls.Add(this.ConversionDirLinkLabel);
            this.OptionsTabPage.Controls.Add(this.DownloadDirLinkLabel);
            this.OptionsTabPage.Controls.Add(this.DownloadFolderButton);
            this.OptionsTabPage.Controls.Add(this.OutputFolderButton);
            this.OptionsTabPage.Controls.Add(this.DownloadButtonPanel);
            this.OptionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabPage.Name = "OptionsTabPage";
            this.OptionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabPage.Size = new System.Drawing.Size(508, 465);
            this.OptionsTabPage.TabIndex = 0;
            this.OptionsTabPage.Text = "Download mode";
            this.OptionsTabPage.UseVisualStyleBackColor = true;
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add(this.label33);
            this.SettingsTabPage.Controls.Add(this.ProxyServerCheckBox);
            this.SettingsTabPage.Controls.Add(this.label31);
            this.SettingsTabPage.Controls.Add(this.label26);
            this.SettingsTabPage.Controls.Add(this.ProxyAddressTextBox);
            this.SettingsTabPage.Controls.Add(this.GGmDataSourceLinkLabel);
            this.SettingsTabPage.Controls.Add(this.ProxyUseButton);
            this.SettingsTabPage.Controls.Add(this.button4);
            this.SettingsTabPage.Controls.Add(this.WorkingDirLinkLabel);
            this.SettingsTabPage.Controls.Add(this.button3);
            this.SettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.SettingsTabPage.Name = "SettingsTabPage";
            this.SettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SettingsTabPage.Size = new System.Drawing.Size(508, 465);
            this.SettingsTabPage.TabIndex = 1;
            this.SettingsTabPage.Text = "Settings";
            this.SettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // PicturePanel
            // 
            this.PicturePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PicturePanel.Controls.Add(this.ProxyErrorPanel);
            this.PicturePanel.Controls.Add(this.pictureBox1);
            this.PicturePanel.Controls.Add(this.panel2);
            this.PicturePanel.Controls.Add(this.DataTypePanel);
            this.PicturePanel.Location = new System.Drawing.Point(12, 118);
            this.PicturePanel.Name = "PicturePanel";
            this.PicturePanel.Size = new System.Drawing.Size(460, 491);
            this.PicturePanel.TabIndex = 91;
            // 
            // StopButton
            // 
            this.StopButton.Location = new System.Drawing.Point(832, 86);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(75, 23);
            this.StopButton.TabIndex = 92;
            this.StopButton.Text = "Stop";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Visible = false;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1641, 681);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.PicturePanel);
            this.Controls.Add(this.licenceLinkLabel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.GridPanel);
            this.Controls.Add(this.ContactLinkLabel);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ConversionInstructionLabel);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.MergeInstructionLabel);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.GetGoButton);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.DataFunctionalsGroupBox);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.RangeSelectorInstructionLabel);
            this.Controls.Add(this.TileRangePanel);
            this.Controls.Add(this.ConversionPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TileEntryPanel);
            this.Controls.Add(this.ProxyPortTextBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GGMplus to ER Mapper converter";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ProxyErrorPanel.ResumeLayout(false);
            this.DataTypePanel.ResumeLayout(false);
            this.DataTypePanel.PerformLayout();
            this.TileEntryPanel.ResumeLayout(false);
            this.TileEntryPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.DownloadPanel.ResumeLayout(false);
            this.DownloadPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ConversionPanel.ResumeLayout(false);
            this.ConversionPanel.PerformLayout();
            this.TileRangePanel.ResumeLayout(false);
            this.TileRangePanel.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.DownloadButtonPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.MergeTilesPanel.ResumeLayout(false);
            this.MergeTilesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GridPanel.ResumeLayout(false);
            this.GridPanel.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.OptionsTabPage.ResumeLayout(false);
            this.OptionsTabPage.PerformLayout();
            this.SettingsTabPage.ResumeLayout(false);
            this.SettingsTabPage.PerformLayout();
            this.PicturePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
