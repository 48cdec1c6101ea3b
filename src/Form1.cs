/*
 * Runs a desktop form that builds a list of GGMplus data tiles to download and process, checking
 * each against a tile list loaded at startup. Construction loads that list, creates the working
 * folders, lays out panels that share screen positions, finds any system proxy and then probes the
 * server by opening one test tile image. Setup steps report problems through the shared
 * errorMessage field, which each caller checks straight after the call. Button clicks reach
 * ButtonClickHub, which routes them by control name. Tiles are added one at a time after
 * ParseTileID checks them, or as a latitude/longitude range walked in 5-degree steps and kept only
 * where the ID is in the loaded list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.Deployment.Application;
using System.Linq;
using System.Net;
using System.Reflection;

namespace GGMplusExtractor
{
    public partial class Form1 : Form
    {
        #region subroutine_declarations
            string outputFolder = "";

            /// <summary>
            /// GetProxy sets this from the system proxy's IsBypassed answer for the data source
            /// URL; when it is true, no proxy is put on webClient.
            /// </summary>
            bool proxyIsBypassed;

            /// <summary>
            /// Range bounds in signed degrees, where a negative value means south or west.
            /// AddRangeToList calls GetTileRange just before it reads them, then walks each bound
            /// pair from start to end inclusive in steps of 5.
            /// </summary>
            int startLatNum, endLatNum;
            int startLongNum, endLongNum;
            List<string>[] rowList;
            List<string>[] dataRowList;

            /// <summary>
            /// DoFormSetUp resets mergeFileName to defaultMergeFileName and shows it in
            /// MergeFileTextBox.
            /// </summary>
            string mergeFileName, mergeFileFunctional, mergeTileSuffix, mergeFileDir;

            List<string>[] mergeRowList;
            List<string>[] mergeDataRowList;

            List<string>[] conversionRowList;
            List<string>[] conversionDataRowList;

        #endregion

        #region control_declarations
            private Label label1;
            private Button AddToListButton;
            private ListBox SelectedTilesListBox;
            private TextBox TileIdTextBox;
            private Label label4;
            private GroupBox DataFunctionalsGroupBox;
            private CheckBox haCheckBox;
            private CheckBox etaCheckBox;
            private CheckBox xiCheckBox;
            private CheckBox dgCheckBox;
            private CheckBox gaCheckBox;
            private Label label6;
            private CheckBox DownloadPictureCheckBox;
            private CheckBox MakeErmCheckBox;
            private StatusStrip statusStrip1;
            private Button DownloadFolderButton;
            private Button StartDownloadButton;
            private Button ClearListButton;
            private FolderBrowserDialog folderBrowserDialog1;
            private Label label5;
            private TextBox ProxyPortTextBox;
            private TextBox ProxyAddressTextBox;
            private Label label11;
            private CheckBox ProxyServerCheckBox;
            private PictureBox pictureBox1;
            private Button RemoveButton;
            private Button CloseButton;
            private Label label21;
            private LinkLabel ContactLinkLabel;
            private ToolStripStatusLabel toolStripStatusLabel1;
            private ToolStripStatusLabel toolStripStatusLabel2;
            private Label label25;
            private CheckBox DeleteGgmCheckBox;
            private GroupBox groupBox4;
            private Label label26;
            private Button button4;
            private LinkLabel WorkingDirLinkLabel;
            private LinkLabel GGmDataSourceLinkLabel;
            private Button button3;
            private ComboBox LongFromComboBox;
            private Label PictureCaptionLabel;
            private RadioButton haRadioButton;
            private RadioButton etaRadioButton;
            private RadioButton xiRadioButton;
            private RadioButton dgRadioButton;
            private RadioButton gaRadioButton;
            private TextBox LongFromTextBox;
            private Label label13;
            private Label label19;
            private Label TileSelectorInstructionLabel;
            private Button ResetButton;
            private Label ProcessLabel;
            private Label PictureProcessLabel;
            private Button ProxyUseButton;
            private Label ProxyErrorLabel;
            private Panel ProxyErrorPanel;
            private Panel DataTypePanel;
            private Label TileNameErrorLabel;
            private Button GetGoButton;
            private Panel TileEntryPanel;
            private Label label27;
            private RadioButton DifferentFolderRadioButton;
            private RadioButton SameFolderRadioButton;
            private ListBox ConversionListBox;
            private Label ConversionLabel;
            private RadioButton DownloadAndConvertRadioButton;
            private RadioButton ConvertPreviousRadioButton;
            private Panel panel1;
            private Panel DownloadPanel;
            private Panel ConversionPanel;
            private Label label30;
            private Button OutputFolderButton;
            private Label ConversionInstructionLabel;
            private CheckBox ShowConversionImageCheckBox;
            private Label label33;
            private Label label31;
            private TextBox LatFromTextBox;
            private ComboBox LatFromComboBox;
            private Label label34;
            private TextBox LatToTextBox;
            private ComboBox LatToComboBox;
            private TextBox LongToTextBox;
            private ComboBox LongToComboBox;
            private Panel TileRangePanel;
            private Label label38;
            private Label label37;
            private Label TilesInRangeLabel;
            private Button AddRangeToListButton;
            private Label label35;
            private CheckBox EnterByRangeCheckBox;
            private CheckBox EnterByTileCheckBox;
            private Label RangeSelectorInstructionLabel;
            private LinkLabel DownloadDirLinkLabel;
            private LinkLabel ConversionDirLinkLabel;
            private Button FilesForConversionButton;
            private OpenFileDialog openFileDialog1;
            private StatusStrip statusStrip2;
            private ToolStripStatusLabel toolStripStatusLabel_build;
            private ToolStripStatusLabel toolStripStatusLabel_date;
            private ToolStripStatusLabel toolStripStatusLabel3;
            private ToolStripStatusLabel toolStripStatusLabel4;
            private MenuStrip menuStrip2;
            private ToolStripMenuItem fileToolStripMenuItem;
            private ToolStripMenuItem downloadToolStripMenuItem;
            private ToolStripMenuItem convertToolStripMenuItem;
            private ToolStripSeparator toolStripSeparator1;
            private ToolStripMenuItem exitToolStripMenuItem;
            private ToolStripMenuItem GgmplusToolStripMenuItem;
            private ToolStripMenuItem gGMplusWebsiteToolStripMenuItem;
            private ToolStripMenuItem gGMplusDataStoreToolStripMenuItem;
            private ToolStripMenuItem tileListToolStripMenuItem;
            private ToolStripMenuItem westernAustraliaToolStripMenuItem;
            private ToolStripMenuItem eRMapperFormatToolStripMenuItem;
            private ToolStripSeparator toolStripSeparator2;
            private ToolStripMenuItem deptOfMinesPetroleumToolStripMenuItem;
            private ToolStripMenuItem bravoRioToolStripMenuItem;
            private ToolStripMenuItem geophysicsToolStripMenuItem;
            private ToolStripMenuItem geoVIEWWAToolStripMenuItem;
            private ToolStripMenuItem settingsToolStripMenuItem;
            private ToolStripMenuItem helpToolStripMenuItem;
            private ToolStripMenuItem aboutToolStripMenuItem;
            private Panel panel4;
            private Panel panel3;
            private Label label2;
            private Label label3;
            private Label label7;
            private Label label8;
            private Label label10;
            private Label label12;
            private Label label9;
            private Panel DownloadButtonPanel;
            private Label label14;
            private ToolTip toolTip1;
            private ToolStripMenuItem resetToolStripMenuItem;
            private ToolStripSeparator toolStripSeparator3;
            private ToolStripMenuItem hirtEtAlToolStripMenuItem;
            private ToolStripMenuItem mAGIXToolStripMenuItem;
            private ToolStripSeparator toolStripSeparator4;
            private Label label15;
            private LinkLabel licenceLinkLabel;
            private Label label16;
            private CheckBox MergeTilesCheckBox;
            private Panel panel2;
            private TextBox MergeFileTextBox;
            private Label label17;
            private Label MergeLinesNumLabel;
            private Label MergeCellsLabel;
            private Label MergeLinesLabel;
            private Label MergeCellsNumLabel;
            private Panel MergeTilesPanel;
            private RadioButton MergePreviousErmRadioButton;
            private ToolStripMenuItem mergeToolStripMenuItem;
            private ComboBox comboBox1;
            private Label label18;
            private Label MergeInstructionLabel;
            private ToolStripStatusLabel toolStripStatusLabel5;
            private Panel GridPanel;
            private RadioButton offRadioButton;
            private Label label22;
            private Label label20;
            private Label NumDownloadTilesLabel;
            private Label TilesInListLabel;
            private Label label23;
            private CheckBox AddGoCheckBox;
            private CheckBox GgmImageCheckBox;
            private CheckBox SelectedTileImageCheckBox;
            private Label ContainsDataLabel;
            private ToolStripProgressBar toolStripProgressBar1;
            private TabControl tabControl1;
            private TabPage OptionsTabPage;
            private TabPage SettingsTabPage;
            private Panel PicturePanel;
            private Button StopButton;
        #endregion

        #region variable_declarations
            bool drawGrid = true;
            /// <summary>
            /// DoStartup calls GetBuildNumberAndDate before DoFormSetUp, and DoFormSetUp appends
            /// this value to the window title.
            /// </summary>
            string version = "";
            string ggmplusWebsite = @"http://geodesy.curtin.edu.au/research/models/GGMplus/";

            string sourcePath = "http://ddfe.curtin.edu.au/gravitymodels/GGMplus/data/";
            /// <summary>
            /// GetProxy builds a Uri from this address and compares the proxy lookup result with
            /// this exact string, so a match means no proxy stands between the form and the server.
            /// </summary>
            string ggmSourcePath = "http://ddfe.curtin.edu.au/gravitymodels/GGMplus/data/";
            string ggmReadmeFileDir = "http://ddfe.curtin.edu.au/gravitymodels/GGMplus/";

            string ggmReadmeFile = "GGMplus_readme.dat";
            /// <summary>
            /// A backslash separator means Windows, which gets a fixed folder on C:. Other systems
            /// get a GGMplus folder under the user profile. Both forms end with the separator, so
            /// subfolder names can be added straight on.
            /// </summary>
            string defaultworkingFolder = Path.DirectorySeparatorChar == '\\' ? @"C:\GGMplus\"
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "GGMplus") + Path.DirectorySeparatorChar;
            string workingFolder = "";

            string downloadFolder = "";
            /// <summary>
            /// Stays empty unless MakeWorkingFolders gets as far as creating this folder;
            /// DoFormSetUp copies it to the link label and downloadFolder either way.
            /// </summary>
            string defaultDownloadFolder = "";
            string defaultDownloadSubdir = "downloads";
            bool downloadCompleted = false;

            string conversionFolder = "";
            string defaultConversionFolder = "";
            string defaultConversionSubdir = "ermapper_files";

            string compilationFolder = "";
            string defaultCompilationFolder = "";
            string defaultCompilationSubdir = "compilations";
            
            /// <summary>
            /// Shared status channel where an empty string means success. MakeFolder clears it and
            /// then fills it with exception text. GetProxy ends by storing the connection-test
            /// result in it, and DoStartup reads it after GetProxy returns.
            /// </summary>
            string errorMessage = "";

            /// <summary>
            /// Used both as the first text of TileIdTextBox and as the tile whose image GetProxy
            /// opens to test the connection.
            /// </summary>
            string testTileName = "S20E120";

            string tileName = "";
            string sourceFile = "";
            string activeFile = "";

            string tempTilePic = "ggmPic.png";
            string downloadPicFile = "";
            string tileIdLabelText = "";

            /// <summary>
            /// DoFormSetUp swaps in a new WebClient. GetProxy runs after DoFormSetUp, so the
            /// detected proxy lands on that new instance rather than on this one.
            /// </summary>
            WebClient webClient = new WebClient();
            string proxyAddress = "";

            bool tileExists = true;
            /// <summary>
            /// MakeTileList fills this once; DoStartup loads it only while it is empty, so calling
            /// DoStartup again does not append duplicate IDs.
            /// </summary>
            List<string> tileList = new List<string>();
            bool tileRangeOK = false;
            string selectionMode = "Tile";
            string programMode = "Download";
            /// <summary>
            /// Both grids are allocated with the form: 2500 × 2500 cells is 6,250,000 entries,
            /// about 25 MB as Int32 and 12.5 MB as Int16.
            /// </summary>
            int[,] g32 = new Int32[2500, 2500];
            short[,] g16 = new Int16[2500, 2500];

            string defaultMergeFileName = "compilation";

            bool processActive = false;
        #endregion

        #region constructor
            /// <summary>
            /// InitializeComponent has to run first, because DoStartup reads and changes the
            /// controls it creates.
            /// </summary>
            public Form1()
            {
                InitializeComponent();

                DoStartup();
            }
        #endregion
        
        /// <summary>
        /// The order matters: tile list, then the first tile ID, build info, folders, form
        /// defaults, and last the proxy and connection test. A failed connection test shows the
        /// proxy error panel and hides the picture. Otherwise tile-entry mode is switched on and
        /// the conversion option is applied by hand. In both cases the picture box is made visible
        /// and the form shown.
        /// </summary>
        private void DoStartup()
        {
            if (tileList.Count == 0)
                MakeTileList();

            // Detaching the handler means that showing the test tile ID does not run
            // TileIdTextBox_TextChanged.
            TileIdTextBox.TextChanged -= new System.EventHandler(this.TileIdTextBox_TextChanged);
            TileIdTextBox.Text = testTileName;
            TileIdTextBox.TextChanged += new System.EventHandler(this.TileIdTextBox_TextChanged);

            GetBuildNumberAndDate();
            MakeWorkingFolders();
            DoFormSetUp();
            GetProxy();
            // At this point errorMessage holds only what TestConnectionError returned, because
            // storing that result is GetProxy's last write.
            if (errorMessage != "")
            {
                ProxyErrorPanel.Visible = true;
                HidePicture();
            }
            else
            {
                EnterByTileCheckBox.Checked = true;

                // DoFormSetUp ticked DownloadAndConvertRadioButton while this handler was
                // detached, so the handler is called directly to apply that option.
                ConversionOption_CheckedChanged(DownloadAndConvertRadioButton, null);

                // The connection test left errorMessage empty, so any text here was set by the two
                // calls just above.
                if (errorMessage != "")
                {
                    MessageBox.Show("Set-up error... please send details to developer.\n\n" + errorMessage);
                    PictureCaptionLabel.Text = "";
                }
            }

            pictureBox1.Visible = true;
            this.Show();
        }

        /// <summary>
        /// Puts the form into its default state. It detaches the text and check handlers, arranges
        /// the shared-position panels and sets default range, mode, list, folder and option values,
        /// then attaches the handlers again. Values set while handlers are detached raise no
        /// handler events, so any needed side effects are run by direct calls, here or in
        /// DoStartup.
        /// </summary>
        private void DoFormSetUp()
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method; removing one that is not attached does nothing.
            TileIdTextBox.TextChanged -= new System.EventHandler(this.TileIdTextBox_TextChanged);

            LatFromComboBox.TextChanged -= new System.EventHandler(this.RangeCombos_TextChanged);
            LatToComboBox.TextChanged -= new System.EventHandler(this.RangeCombos_TextChanged);
            LongFromComboBox.TextChanged -= new System.EventHandler(this.RangeCombos_TextChanged);
            LongToComboBox.TextChanged -= new System.EventHandler(this.RangeCombos_TextChanged);
            LatFromTextBox.TextChanged -= new System.EventHandler(this.RangeNums_TextChanged);
            LatToTextBox.TextChanged -= new System.EventHandler(this.RangeNums_TextChanged);
            LongFromTextBox.TextChanged -= new System.EventHandler(this.RangeNums_TextChanged);
            LongToTextBox.TextChanged -= new System.EventHandler(this.RangeNums_TextChanged);

            GgmImageCheckBox.CheckedChanged -= new System.EventHandler(this.GgmImageCheckBox_CheckedChanged);
            DownloadAndConvertRadioButton.CheckedChanged -= new System.EventHandler(ConversionOption_CheckedChanged);
            ConvertPreviousRadioButton.CheckedChanged -= new System.EventHandler(ConversionOption_CheckedChanged);

            // A fixed starting size of 1020 × 720 pixels, set on every call, so the window size
            // returns to this default each time.
            Size = new Size(1020, 720);

            Text = "GGMplus to ER Mapper converter v" + version;

            // Any proxy set on the previous client is dropped here; GetProxy, which DoStartup runs
            // afterwards, sets it again.
            webClient = new WebClient();

            // GridPanel sits on top of the picture box at the same bounds. ConversionPanel and
            // TileRangePanel likewise share a location with the panel they alternate with, and
            // visibility decides which one shows.
            // Mono keeps a hidden control whose window is made before its parent's outside that
            // parent, so the picture panel's window is made before the grid panel is drawn on.
            IntPtr pictureHandle = PicturePanel.Handle;
            PicturePanel.Controls.Add(GridPanel);
            GridPanel.Location = pictureBox1.Location;
            GridPanel.Size = pictureBox1.Size;
            GridPanel.Visible = false;

            // StretchImage scales each tile picture to the picture box's bounds, which are also
            // GridPanel's bounds.
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

            OptionsTabPage.Controls.Add(ConversionPanel);
            ConversionPanel.Location = DownloadPanel.Location;
            ConversionPanel.Size = DownloadPanel.Size;
            ConversionPanel.Visible = false;

            // All three instruction labels move into DownloadButtonPanel at the tile-selector
            // label's position, so visibility decides which one is seen.
            DownloadButtonPanel.Controls.Add(RangeSelectorInstructionLabel);
            DownloadButtonPanel.Controls.Add(ConversionInstructionLabel);
            DownloadButtonPanel.Controls.Add(MergeInstructionLabel);
            RangeSelectorInstructionLabel.Location = TileSelectorInstructionLabel.Location;
            MergeInstructionLabel.Location = TileSelectorInstructionLabel.Location;
            ConversionInstructionLabel.Location = TileSelectorInstructionLabel.Location;

            // Only the location is copied from TileEntryPanel, not the size; the two panels swap
            // by visibility, starting with tile entry shown.
            TileRangePanel.Location = TileEntryPanel.Location;
            TileRangePanel.Visible = false;
            TileEntryPanel.Visible = true;
            ProxyErrorPanel.Visible = false;

            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Visible = false;
            toolStripProgressBar1.Visible = false;

            WorkingDirLinkLabel.Text = defaultworkingFolder;
            GGmDataSourceLinkLabel.Text = ggmSourcePath;
            selectionMode = "Tile";

            // The range text handlers are detached at this point, so no tile count is worked out
            // for the default range; the count label is blanked instead.
            SetDefaultTileRange();
            TilesInRangeLabel.Text = "";

            programMode = "Download";

            DownloadPanel.Visible = true;
            // This is set while ConversionOption_CheckedChanged is detached, which is why
            // DoStartup calls that handler itself.
            DownloadAndConvertRadioButton.Checked = true;

            GgmImageCheckBox.Checked = true;
            gaRadioButton.Checked = true;
            SelectedTileImageCheckBox.Visible = false;
            SelectedTileImageCheckBox.Checked = true;

            MergeTilesPanel.Enabled = false;
            MergeTilesCheckBox.Checked = false;

            mergeFileName = defaultMergeFileName;
            MergeFileTextBox.Text = mergeFileName;

            // Both lists start empty, and RemoveButton, ClearListButton and StartDownloadButton
            // stay disabled until AddTileToList or AddRangeToList puts tiles in the list.
            SelectedTilesListBox.Items.Clear();
            ConversionListBox.Items.Clear();
            HideNumTilesInList();

            RemoveButton.Enabled = false;
            ClearListButton.Enabled = false;

            DownloadPictureCheckBox.Checked = false;
            MakeErmCheckBox.Checked = true;
            DeleteGgmCheckBox.Checked = false;
            
            // If MakeWorkingFolders stopped early, these defaults are empty strings and the folder
            // labels show nothing.
            DownloadDirLinkLabel.Text = defaultDownloadFolder;
            downloadFolder = defaultDownloadFolder;
            ConversionDirLinkLabel.Text = defaultConversionFolder;
            conversionFolder = defaultConversionFolder;
            compilationFolder = defaultCompilationFolder;
            SameFolderRadioButton.Checked = true;
            // Called directly because setting Checked to true raises CheckedChanged only when the
            // value actually changes.
            SameFolderRadioButton_CheckedChanged(SameFolderRadioButton, null);

            StartDownloadButton.Enabled = false;

            DownloadAndConvertRadioButton.CheckedChanged += new System.EventHandler(ConversionOption_CheckedChanged);
            ConvertPreviousRadioButton.CheckedChanged += new System.EventHandler(ConversionOption_CheckedChanged);

            TileIdTextBox.TextChanged += new System.EventHandler(this.TileIdTextBox_TextChanged);

            LatFromComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            LatToComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            LongFromComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);
            LongToComboBox.TextChanged += new System.EventHandler(this.RangeCombos_TextChanged);

            LatFromTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            LatToTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            LongFromTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);
            LongToTextBox.TextChanged += new System.EventHandler(this.RangeNums_TextChanged);

            GgmImageCheckBox.CheckedChanged += new System.EventHandler(this.GgmImageCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Sets a 10° × 10° box around latitude 0, longitude 0. Latitude uses two digits and
        /// longitude three, the same widths as tile IDs such as S20E120.
        /// </summary>
        private void SetDefaultTileRange()
        {
            LatFromComboBox.Text = "S";
            LatFromTextBox.Text = "05";
            LatToComboBox.Text = "N";
            LatToTextBox.Text = "05";

            LongFromComboBox.Text = "W";
            LongFromTextBox.Text = "005";
            LongToComboBox.Text = "E";
            LongToTextBox.Text = "005";
        }

        /// <summary>
        /// Creates the working folder, then the download, conversion and compilation subfolders.
        /// Each step runs only if the one before it left errorMessage empty, so the first failure
        /// shows a single warning, skips the remaining folders and leaves their defaults empty.
        /// errorMessage keeps the failure text after the method returns.
        /// </summary>
        private void MakeWorkingFolders()
        {
            workingFolder = defaultworkingFolder;

            errorMessage = "";
            MakeFolder(workingFolder);
            if (errorMessage != "")
            {
                MessageBox.Show("The program working directory cannot be created.\nError details for developer follow:\n\n" + errorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The folder paths keep a trailing directory separator, so file names can be appended
                // directly.
                defaultDownloadFolder = workingFolder + defaultDownloadSubdir + Path.DirectorySeparatorChar;
                MakeFolder(defaultDownloadFolder);
                if (errorMessage != "")
                {
                    MessageBox.Show("Problem creating default download directory.\nError details for developer follow:\n\n" + errorMessage, "Cannot create working folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    defaultConversionFolder = workingFolder + defaultConversionSubdir + Path.DirectorySeparatorChar;
                    MakeFolder(defaultConversionFolder);
                    if (errorMessage != "")
                    {
                        MessageBox.Show("Problem creating default conversion directory.\nError details for developer follow:\n\n" + errorMessage, "Cannot create working folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        defaultCompilationFolder = workingFolder + defaultCompilationSubdir + Path.DirectorySeparatorChar;
                        MakeFolder(defaultCompilationFolder);
                        if (errorMessage != "")
                        {
                            MessageBox.Show("Problem creating default compilation directory.\nError details for developer follow:\n\n" + errorMessage, "Cannot create working folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears errorMessage, then creates the folder only if it is missing; CreateDirectory also
        /// creates any missing parent folders. An exception is not thrown on but stored as text in
        /// errorMessage.
        /// </summary>
        private void MakeFolder(string folder)
        {
            errorMessage = "";
            try
            {
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();
            }
        }

        /// <summary>
        /// The ButtonClickHub handler is detached while the proxy check box and address box are
        /// reset, then attached again at the end. If the system does not bypass the data URL and
        /// the default proxy gives a different address, that proxy is ticked, shown and set on
        /// webClient with the current user's credentials. The method always ends by probing the
        /// server and storing the result in errorMessage.
        /// </summary>
        private void GetProxy()
        {
            ProxyServerCheckBox.CheckedChanged -= new System.EventHandler(this.ButtonClickHub);

            ProxyServerCheckBox.Checked = false;
            ProxyAddressTextBox.Text = "";

            Uri geotestserverURL = new Uri(ggmSourcePath);
            IWebProxy systemProxy = WebRequest.GetSystemWebProxy();
            proxyIsBypassed = systemProxy.IsBypassed(geotestserverURL);

            if (!proxyIsBypassed)
            {
                // GetProxy returns the destination URI itself when no proxy applies, so the
                // inequality check below only passes for a real proxy address.
                geotestserverURL = WebRequest.DefaultWebProxy.GetProxy(new Uri(ggmSourcePath));
                if (geotestserverURL.ToString() != ggmSourcePath)
                {
                    ProxyServerCheckBox.Checked = true;
                    proxyAddress = geotestserverURL.OriginalString;
                    ProxyAddressTextBox.Text = proxyAddress;

                    WebProxy proxyObject = new WebProxy(proxyAddress);
                    // DefaultCredentials passes the signed-in user's credentials, which is what a
                    // proxy answering 407 Proxy Authentication Required would ask for.
                    proxyObject.Credentials = CredentialCache.DefaultCredentials;
                    webClient.Proxy = proxyObject;
                }
            }

            errorMessage = TestConnectionError(testTileName);

            ProxyServerCheckBox.CheckedChanged += new System.EventHandler(this.ButtonClickHub);
        }

        /// <summary>
        /// Returns an empty string when the tile's image stream opens. For example, tile S20E120
        /// gives the file name S20E120.ga.png under GetSourcePath("ga"). Failures that mention 404
        /// or 407 become short hints, and anything else returns the full exception text. As a side
        /// effect, it overwrites the sourceFile field.
        /// </summary>
        private string TestConnectionError(string tileID)
        {
            string errorDetails = "";

            sourceFile = tileID + ".ga.png";
            string sourceSubPath = GetSourcePath("ga") + sourceFile;
            
            try
            {
                // Opening the stream is enough to get the server's HTTP status, so no data is read
                // before closing.
                Stream stream = webClient.OpenRead(sourceSubPath);
                stream.Close();
            }
            catch (Exception ex)
            {
                // The status is found by searching the exception's text; a message worded
                // differently falls through to the full exception text.
                if (ex.ToString().Contains("(404) Not Found."))
                    errorDetails = "(404) File not found\n\nCheck the Tile ID.";
                else if (ex.ToString().Contains("(407) Proxy Authentication Required"))
                    errorDetails = "(407) Proxy Authentication Required\n\nCheck the proxy settings.";
                else
                    errorDetails = ex.ToString();
            }

            return errorDetails;
        }

        /// <summary>
        /// Loads the known tile IDs into tileList. A network-deployed (ClickOnce) install copies
        /// the embedded resource, named after the assembly plus "." plus the file name, to the temp
        /// folder and reads it there. Otherwise the file is read from the executable's folder.
        /// </summary>
        private void MakeTileList()
        {
            string dataPath = "_GGMplus_tilelist_dh.txt";

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string tempFile = Path.Combine(Path.GetTempPath(), dataPath);
                Assembly execAssembly = typeof(Program).Assembly;
                using (Stream res = execAssembly.GetManifestResourceStream(execAssembly.GetName().Name + "." + dataPath))
                {
                    using (Stream dest = new FileStream(tempFile, FileMode.Create, FileAccess.Write))
                    {
                        // Copies the resource in 32 KB blocks until Read returns 0 at end of
                        // stream.
                        byte[] b = new byte[32768];
                        int read;
                        while ((read = res.Read(b, 0, b.Length)) > 0)
                        {
                            dest.Write(b, 0, read);
                        }
                    }
                }
                dataPath = tempFile;
            }
            else
            {
                FileInfo location = new FileInfo(Application.ExecutablePath);

                dataPath = Path.Combine(location.DirectoryName, dataPath);
            }

            using (TextFieldParser parser = FileSystem.OpenTextFieldParser(dataPath))
            {
                parser.TextFieldType = FieldType.FixedWidth;
                // One field 7 characters wide fits IDs like S20E120 (1 + 2 + 1 + 3 characters);
                // only the first field of each row goes into tileList.
                parser.FieldWidths = new int[] { 7 };

                while (!parser.EndOfData)
                {
                    //Processing row
                    string[] fields;
                    try
                    {
                        fields = parser.ReadFields();
                        tileList.Add(fields[0]);
                    }
                    catch (Exception ex)
                    {
                        // A row that fails to parse is reported in a message box and skipped, and
                        // reading goes on with the next row.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// A shared click handler that casts sender to Control and dispatches on its Name. The
        /// status text is cleared first, so a control whose name has no case only clears the
        /// status.
        /// </summary>
        private void ButtonClickHub(Object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";

            Control thisControl = (Control)sender;
            switch (thisControl.Name)
            {
                case "AddToListButton":
                    AddTileToList();
                    break;
                case "AddRangeToListButton":
                    AddRangeToList();
                    break;
                case "ClearListButton":
                    ClearList();
                    break;
                case "RemoveButton":
                    RemoveFromList();
                    break;
                case "DownloadFolderButton":
                    GetDownloadDirectory();
                    break;
                case "OutputFolderButton":
                    GetConversionDirectory();
                    break;
                case "StartDownloadButton":
                    StartProcess();
                    break;
                case "FilesForConversionButton":
                    GetFilesForConversion();
                    break;
                case "ResetButton":
                    DoReset();
                    break;
                case "CloseButton":
                    CloseProgram();
                    break;
            }
        }

        /// <summary>
        /// Upper-cases the typed ID and returns early if ParseTileID rejects it or the list already
        /// holds that exact string. In both cases the tile count stays hidden after
        /// HideNumTilesInList. Once there is a second tile, the download range is recalculated and
        /// the new last item is selected.
        /// </summary>
        private void AddTileToList()
        {
            HideNumTilesInList();

            string tileID = TileIdTextBox.Text.ToUpper();

            if (!ParseTileID(tileID)) return;

            foreach (object item in SelectedTilesListBox.Items)
            {
                if (item.ToString() == tileID)
                {
                    return;
                }
            }

            SelectedTilesListBox.Items.Add(tileID);

            if (SelectedTilesListBox.Items.Count > 1)
            {
                GetDownloadTileRange();
                SelectedTilesListBox.SelectedIndex = SelectedTilesListBox.Items.Count - 1;
            }

            if (DownloadsChecked())
            {
                StartDownloadButton.Enabled = true;
            }

            // DoGetAndGo calls AddTileToList again. That inner call finds the tile already listed
            // and returns at the duplicate check, so the nesting stops after one level.
            if (AddGoCheckBox.Checked)
                DoGetAndGo();

            if (SelectedTilesListBox.Items.Count > 0)
            {
                RemoveButton.Enabled = true;
                ClearListButton.Enabled = true;
            }

            ShowNumTilesInList();
        }

        /// <summary>
        /// Runs the add step again to refresh the list state, updates the count and starts the
        /// download of the listed tiles.
        /// </summary>
        private void DoGetAndGo()
        {
            AddTileToList();
            ShowNumTilesInList();
            StartDownload();
        }

        /// <summary>
        /// Replaces the list with every tile in the entered range that is also in tileList. The
        /// selection handler is detached while the list is rebuilt, so it does not fire on each
        /// change, and is called once at the end. A wait cursor shows while this runs.
        /// </summary>
        private void AddRangeToList()
        {
            int tileCount = 0;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            SelectedTilesListBox.SelectedIndexChanged -= new System.EventHandler(this.SelectedTilesListBox_SelectedIndexChanged);

            string myTileId = "";

            GetTileRange();

            SelectedTilesListBox.Items.Clear();

            int latNum, longNum;
            string latNumStr, longNumStr;
            string latHem, longHem;

            // Both bounds are inclusive and stepped by 5. For example, with latitude from -5 to 5
            // and longitude from -5 to 5, the nine IDs are S05W005 up to N05E005, with zero
            // written as N00 and E000.
            for (latNum = startLatNum; latNum <= endLatNum; latNum += 5)
            {
                for (longNum = startLongNum; longNum <= endLongNum; longNum += 5)
                {
                    latNumStr = latNum.ToString();
                    longNumStr = longNum.ToString();

                    // Zero counts as north or east. Negative values are made positive for the
                    // digits, and the hemisphere letter carries the sign.
                    if (latNum < 0) { latHem = "S"; latNumStr = (-latNum).ToString(); }
                    else latHem = "N";
                    if (longNum < 0) { longHem = "W"; longNumStr = (-longNum).ToString(); }
                    else longHem = "E";

                    // Pads latitude to two digits and longitude to three. For example, longitude
                    // 15 becomes "015" and 5 becomes "005", while 120 stays as it is.
                    if (latNumStr.Length < 2) latNumStr = "0" + latNumStr;

                    if (longNumStr.Length == 2)
                        longNumStr = "0" + longNumStr;
                    else if (longNumStr.Length == 1)
                        longNumStr = "00" + longNumStr;

                    myTileId = latHem + latNumStr + longHem + longNumStr;

                    string exactTile = "";
                    try
                    {
                        // Single throws when there is no match or more than one match. The catch
                        // leaves exactTile empty, so only IDs found exactly once in tileList get
                        // added.
                        exactTile = tileList.Single(s => s == myTileId);
                    }
                    catch
                    {
                        // The element does not exist
                    }
                    if (exactTile == myTileId)
                        SelectedTilesListBox.Items.Add(myTileId);
                }
            }

            tileCount = SelectedTilesListBox.Items.Count;
            if (tileCount > 0)
            {
                // This selection is made while the handler is detached; the direct call after it
                // is attached again processes this selection.
                SelectedTilesListBox.SelectedIndex = 0;
                ShowStatusMessage("", tileCount + " data tiles are within range and are shown in download list.");
                StartDownloadButton.Enabled = true;
            }
            else
                ShowStatusMessage("err", "There are no GGMplus data tiles are within the range specified.");

            ShowNumTilesInList();

            SelectedTilesListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedTilesListBox_SelectedIndexChanged);
            SelectedTilesListBox_SelectedIndexChanged(null, null);

            if (SelectedTilesListBox.Items.Count > 0)
            {
                RemoveButton.Enabled = true;
                ClearListButton.Enabled = true;
            }

            // Puts the normal cursor back once the list and button states are updated.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }
}
