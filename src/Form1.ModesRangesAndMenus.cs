/*
 * Switches the form between its download, convert and merge layouts, turns typed latitude and
 * longitude bounds or a list of chosen tiles into a grid of 5-degree tile ids, and wires up the
 * menus and a few status helpers. The mode is kept in the programMode string and the tile-entry
 * style in selectionMode, and the folder, image and list handlers branch on both. Range input goes
 * from the four text boxes and direction combos through RangeNums_TextChanged into GetTileRange
 * and MakeTileGrid. These fill the shared rowList and dataRowList arrays, which DrawGridOfTiles
 * then draws. Several handlers detach themselves or their partner handlers while they change
 * control values, so the change events this raises do not call back in, and reattach them
 * afterwards; new code that sets these controls must keep that pairing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Deployment.Application;
using System.Collections;
using System.Linq;


namespace GGMplusExtractor
{
    public partial class Form1 : Form
    {
        #region Mode setup
        /// <summary>
        /// Puts the form in Convert mode: it records "Convert" in programMode, which the folder and
        /// image handlers branch on, and swaps the download panel for the conversion list. The
        /// output-folder label shows defaultConversionFolder when DifferentFolderRadioButton is
        /// checked and conversionFolder otherwise.
        /// </summary>
        private void SetupConvertMode()
        {
            programMode = "Convert";
            OptionsTabPage.Text = "Convert mode";
            tabControl1.SelectedTab = OptionsTabPage;
            ConversionLabel.Text = "GGMplus files for conversion to ER Mapper format";
            TileEntryPanel.Enabled = false;
            DownloadPanel.Visible = false;
            ConversionPanel.Visible = true;
            if (ConversionListBox.Items.Count > 0) ShowConversionImageCheckBox.Enabled = false;
            else ShowConversionImageCheckBox.Enabled = false;
            // The data-type choices are usable only when the list has items and its image is being
            // shown.
            if (ConversionListBox.Items.Count > 0 && ShowConversionImageCheckBox.Checked) DataTypePanel.Enabled = true;
            else DataTypePanel.Enabled = false;
            StartDownloadButton.Text = "Convert to ER Mapper";
            TileSelectorInstructionLabel.Visible = false;
            ConversionInstructionLabel.Visible = true;
            MergeInstructionLabel.Visible = false;
            TileSelectorInstructionLabel.Visible = false;
            RangeSelectorInstructionLabel.Visible = false;
            downloadToolStripMenuItem.Enabled = true;
            convertToolStripMenuItem.Enabled = false;
            mergeToolStripMenuItem.Enabled = true;
            DownloadFolderButton.Enabled = true;
            if (DifferentFolderRadioButton.Checked)
                ConversionDirLinkLabel.Text = defaultConversionFolder;
            else
                ConversionDirLinkLabel.Text = conversionFolder;
            // This method only ever disables the start button; an empty list leaves nothing to
            // convert.
            if (ConversionListBox.Items.Count == 0) StartDownloadButton.Enabled = false;
        }

        /// <summary>
        /// Puts the form in Download mode, then replays the tile-entry handlers so the panels, grid
        /// and add button match the current checkbox and text-box state.
        /// </summary>
        private void SetupDownloadMode()
        {
            programMode = "Download";
            OptionsTabPage.Text = "Download mode";
            tabControl1.SelectedTab = OptionsTabPage;
            // Lets the tab switch paint before the rest of the setup runs.
            Application.DoEvents();
            TileEntryPanel.Enabled = true;
            TileRangePanel.Enabled = true;
            DataTypePanel.Enabled = true;
            // selectionMode is taken from whichever entry panel is visible, and it decides below
            // which text handler is replayed.
            if (TileEntryPanel.Visible) selectionMode = "Tile"; else selectionMode = "Range";
            DownloadPanel.Visible = true;
            ConversionPanel.Visible = false;
            // A doubled ampersand shows as a single "&" on a WinForms button instead of marking a
            // mnemonic key.
            if (MakeErmCheckBox.Checked) StartDownloadButton.Text = "Download && Convert";
            else StartDownloadButton.Text = "Download GGMplus files";
            StartDownloadButton.Image = null;
            ConversionInstructionLabel.Visible = false;
            MergeInstructionLabel.Visible = false;
            TileSelectorInstructionLabel.Visible = true;
            downloadToolStripMenuItem.Enabled = false;
            convertToolStripMenuItem.Enabled = true;
            mergeToolStripMenuItem.Enabled = true;
            DownloadFolderButton.Enabled = true;
            if (DifferentFolderRadioButton.Checked)
                ConversionDirLinkLabel.Text = defaultDownloadFolder;
            else
                ConversionDirLinkLabel.Text = downloadFolder;
            if (SelectedTilesListBox.Items.Count == 0) StartDownloadButton.Enabled = false;
            // Calling the checkbox handlers with null arguments reapplies their panel and label
            // changes; each handler acts only while its own box is checked.
            if (EnterByRangeCheckBox.Checked) EnterByRangeCheckBox_CheckedChanged(null, null);
            if (EnterByTileCheckBox.Checked) EnterByTileCheckBox_CheckedChanged(null, null);
            // With a null sender, RangeNums_TextChanged clears the range labels, enables the add
            // button and returns without recalculating.
            if (selectionMode == "Range") RangeNums_TextChanged(null, null);
            else if (selectionMode == "Tile") TileIdTextBox_TextChanged(null, null);
        }
        #endregion

        #region Button actions
        /// <summary>
        /// In Merge mode the output label shows mergeFileDir; in every other mode it is blanked.
        /// </summary>
        private void SameFolderRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this box becomes checked; the paired DifferentFolderRadioButton
            // handler covers the other direction.
            if (SameFolderRadioButton.Checked)
            {
                OutputFolderButton.Enabled = false;
                if (programMode != "Merge") ConversionDirLinkLabel.Text = "";
                else ConversionDirLinkLabel.Text = mergeFileDir;
            }
        }

        /// <summary>
        /// Shows the folder that belongs to the current programMode; any other mode value leaves
        /// the label unchanged.
        /// </summary>
        private void DifferentFolderRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (DifferentFolderRadioButton.Checked)
            {
                OutputFolderButton.Enabled = true;
                if (programMode == "Download") ConversionDirLinkLabel.Text = downloadFolder;
                else if (programMode == "Convert") ConversionDirLinkLabel.Text = conversionFolder;
                else if (programMode == "Merge") ConversionDirLinkLabel.Text = compilationFolder;
            }
        }

        /// <summary>
        /// Keeps the delete option tied to conversion: unchecking clears DeleteGgmCheckBox before
        /// disabling it, so it cannot stay checked while greyed out.
        /// </summary>
        private void MakeErmCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MakeErmCheckBox.Checked)
            {
                DeleteGgmCheckBox.Enabled = true;
                StartDownloadButton.Text = "Download && Convert";
            }
            else
            {
                DeleteGgmCheckBox.Checked = false;
                DeleteGgmCheckBox.Enabled = false;
                StartDownloadButton.Text = "Download GGMplus files";
            }
        }

        /// <summary>
        /// Handles a pick in the conversion or merge list. It either shows the selected file's
        /// image or, with the image off, redraws the tile grid with that tile highlighted. Nothing
        /// after the checkbox update runs when no item is selected, and that also covers calls made
        /// with null arguments.
        /// </summary>
        private void ConversionListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ConversionListBox.Items.Count > 0)
                ShowConversionImageCheckBox.Enabled = true;
            else
                ShowConversionImageCheckBox.Enabled = false;
            if (ConversionListBox.SelectedItems.Count == 0) return;

            string rowName = "", colName = "", funct = "";
            tileName = "";

            // Fills the shared tileName field and the function name that choose the picture and
            // the radio button.
            GetConversionListSelectedTileInfo(out rowName, out tileName, out funct, out colName);

            DataTypePanel.Enabled = ShowConversionImageCheckBox.Checked;
            if (ShowConversionImageCheckBox.Checked)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The same null, null, true, "" call is made when
                // EnterByTileCheckBox_CheckedChanged switches to single-tile view before a picture
                // is shown.
                DrawGridOfTiles(null, null, true, "");
                GetPicture(tileName, funct, false);
                SetFunctRadio(funct);
                DataTypePanel.Enabled = false;
                // The process label is set only when GetPicture left errorMessage empty.
                if (errorMessage == "")
                {
                    if (programMode == "Convert") PictureProcessLabel.Text = "File conversion";
                    else PictureProcessLabel.Text = "File mosaicking";
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            else
            {
                // A one-file list has no grid to draw; with two or more files, drawGrid must still
                // allow it.
                if (ConversionListBox.Items.Count > 1)
                {
                    if (drawGrid)
                    {
                        // Convert mode uses the conversion row lists; any other mode uses the
                        // merge lists.
                        if (programMode == "Convert")
                            DrawGridOfTiles(conversionRowList, conversionDataRowList, false, ListBoxSelectedTileName());
                        else
                            DrawGridOfTiles(mergeRowList, mergeDataRowList, false, ListBoxSelectedTileName());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first seven characters of the selected item's file name, which is the length
        /// of a tile id such as "S25E020" built by MakeTileGrid. An item must be selected and its
        /// file name must have at least seven characters, or SelectedItem.ToString or Substring
        /// throws.
        /// </summary>
        private string ListBoxSelectedTileName()
        {
            string tile = ConversionListBox.SelectedItem.ToString();
            FileInfo fi = new FileInfo(tile);
            tile = fi.Name.Substring(0, 7);
            return tile;
        }

        /// <summary>
        /// Turning the image on re-runs the list selection handler when something is selected.
        /// Turning it off either hides the single picture or recomputes the tile range for the
        /// current mode and redraws the grid.
        /// </summary>
        private void ShowConversionImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowConversionImageCheckBox.Checked)
            {
                DataTypePanel.Enabled = true;
                if (ConversionListBox.SelectedIndex >= 0) ConversionListBox_SelectedIndexChanged(null, null);
            }
            else
            {
                if (ConversionListBox.Items.Count == 1)
                {
                    DataTypePanel.Enabled = false;
                    HidePicture();
                }
                else
                {
                    // Only Convert and Merge are handled; in any other mode, unchecking with
                    // several items changes nothing.
                    if (programMode == "Convert")
                    {
                        GetConversionTileRange();
                        if (drawGrid) DrawGridOfTiles(conversionRowList, conversionDataRowList, false, ListBoxSelectedTileName());
                    }
                    else if (programMode == "Merge")
                    {
                        GetMergeTileRange();
                        if (drawGrid) DrawGridOfTiles(mergeRowList, mergeDataRowList, false, ListBoxSelectedTileName());
                    }
                }
            }
        }
        #endregion

        #region Tile selection
        /// <summary>
        /// Makes range entry and single-tile entry mutually exclusive. Both checkbox handlers are
        /// detached first, so unchecking EnterByTileCheckBox here does not fire its handler and
        /// toggle back. They are reattached on every exit, since the method has no early return.
        /// </summary>
        private void EnterByRangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnterByTileCheckBox.CheckedChanged -= new EventHandler(EnterByTileCheckBox_CheckedChanged);
            EnterByRangeCheckBox.CheckedChanged -= new EventHandler(EnterByRangeCheckBox_CheckedChanged);

            if (EnterByRangeCheckBox.Checked)
            {
                selectionMode = "Range";
                TileEntryPanel.Visible = false;
                TileRangePanel.Visible = true;
                EnterByTileCheckBox.Checked = false;
                if (SelectedTilesListBox.Items.Count > 0)
                {
                    SelectedTileImageCheckBox.Visible = true;
                    SelectedTileImageCheckBox.Enabled = true;
                }
                RangeSelectorInstructionLabel.Visible = true;
                TileSelectorInstructionLabel.Visible = false;
                MergeInstructionLabel.Visible = false;
                ConversionInstructionLabel.Visible = false;
                HidePicture();
                // Re-validates the direction combos and, when all four bounds are filled, the
                // numbers too; this is what sets tileRangeOK.
                RangeCombos_TextChanged(null, null);
                if (tileRangeOK) AddRangeToListButton.Enabled = true;
                else
                {
                    AddRangeToListButton.Enabled = false;
                    ClearList();
                }
            }
            EnterByTileCheckBox.CheckedChanged += new EventHandler(EnterByTileCheckBox_CheckedChanged);
            EnterByRangeCheckBox.CheckedChanged += new EventHandler(EnterByRangeCheckBox_CheckedChanged);
        }

        /// <summary>
        /// The single-tile counterpart of EnterByRangeCheckBox_CheckedChanged, with the same detach
        /// and reattach of both handlers around the change.
        /// </summary>
        private void EnterByTileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnterByTileCheckBox.CheckedChanged -= new EventHandler(EnterByTileCheckBox_CheckedChanged);
            EnterByRangeCheckBox.CheckedChanged -= new EventHandler(EnterByRangeCheckBox_CheckedChanged);

            if (EnterByTileCheckBox.Checked)
            {
                selectionMode = "Tile";
                TileEntryPanel.Visible = true;
                TileRangePanel.Visible = false;
                EnterByRangeCheckBox.Checked = false;
                SelectedTileImageCheckBox.Visible = false;
                ShowPictureLabels();
                TileSelectorInstructionLabel.Visible = true;
                // Clears the grid view before any single-tile picture is requested.
                DrawGridOfTiles(null, null, true, "");
                // Re-runs tile id handling only when the image option is on, so the picture for
                // the typed id is shown again.
                if (GgmImageCheckBox.Checked) TileIdTextBox_TextChanged(null, null);
            }
            EnterByTileCheckBox.CheckedChanged += new EventHandler(EnterByTileCheckBox_CheckedChanged);
            EnterByRangeCheckBox.CheckedChanged += new EventHandler(EnterByRangeCheckBox_CheckedChanged);
        }
        #endregion

        #region Directory management
        /// <summary>
        /// Opens the folder in the shell only when it exists; a blank or stale label does nothing.
        /// </summary>
        private void DownloadDirLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string folder = DownloadDirLinkLabel.Text;
            if (Directory.Exists(folder))
                Process.Start(folder); //opens folder        
        }

        /// <summary>
        /// Same existence check for the output label, which SameFolderRadioButton blanks outside
        /// Merge mode.
        /// </summary>
        private void ConversionDirLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string folder = ConversionDirLinkLabel.Text;
            if (Directory.Exists(folder))
                Process.Start(folder); //opens folder     
        }
        #endregion

        #region Misc functions

        /// <summary>
        /// Any state other than "err", including an empty string, shows black text. DoEvents lets
        /// the status bar repaint while a long task keeps the UI thread busy.
        /// </summary>
        private void ShowStatusMessage(string state, string message)
        {
            Color colour;
            if (state == "err") colour = Color.Red;
            else colour = Color.Black;
            toolStripStatusLabel1.ForeColor = colour;
            toolStripStatusLabel1.Text = message;
            Application.DoEvents();
        }

        /// <summary>
        /// Fills the version and date status labels and the version field. A network-deployed copy
        /// uses the deployment version and the time stored in its own file; otherwise the assembly
        /// version and today's date are used.
        /// </summary>
        private void GetBuildNumberAndDate()
        {
            Assembly assemInfo = Assembly.GetExecutingAssembly();

            string buildVersion = string.Empty;
            string buildDate = string.Empty;
            DateTime buildDateTime;
            buildDateTime = new DateTime();

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                buildVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                buildDateTime = RetrieveLinkerTimestamp();
            }
            else
            {
                buildVersion = assemInfo.GetName().Version.ToString();
                buildDateTime = DateTime.Today;
            }

            version = buildVersion.Substring(0, 5);

            // Formats the date as day, abbreviated month name and four-digit year.
            buildDate = buildDateTime.ToString("dd MMM yyyy");

            toolStripStatusLabel_build.Text = buildVersion;
            toolStripStatusLabel_date.Text = buildDate;
        }

        /// <summary>
        /// Reads the first 2048 bytes of the calling assembly's file and takes the 32-bit value at
        /// byte 60 as an offset i. It then reads the value at i + 8 as seconds since 1970. The
        /// stream is closed in finally even if the read throws; if i + 12 runs past the buffer,
        /// BitConverter throws.
        /// </summary>
        private DateTime RetrieveLinkerTimestamp()
        {
            string filePath = System.Reflection.Assembly.GetCallingAssembly().Location;

            byte[] buffer = new byte[2048];
            Stream stream = null;
            try
            {
                stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                stream.Read(buffer, 0, buffer.Length);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            int i = BitConverter.ToInt32(buffer, 60);
            int secondsSince1970 = BitConverter.ToInt32(buffer, i + 8);
            DateTime linkTimeStamp = new DateTime(1970, 1, 1, 0, 0, 0);
            linkTimeStamp = linkTimeStamp.AddSeconds(secondsSince1970);
            // Only the whole-hours part of the local offset is added, so a +9:30 offset moves the
            // result by 9 hours.
            linkTimeStamp = linkTimeStamp.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(linkTimeStamp).Hours);
            return linkTimeStamp;
        }
        #endregion

        #region Range selection
        /// <summary>
        /// Forces each direction combo to a valid letter, defaulting to N and S for latitude and W
        /// and E for longitude. It then re-validates the numbers, passing LatFromTextBox as the
        /// sender so the non-null path of RangeNums_TextChanged runs.
        /// </summary>
        private void RangeCombos_TextChanged(object sender, EventArgs e)
        {
            if (LatFromComboBox.Text != "S" && LatFromComboBox.Text != "N") LatFromComboBox.Text = "N";
            if (LatToComboBox.Text != "S" && LatToComboBox.Text != "N") LatToComboBox.Text = "S";
            if (LongFromComboBox.Text != "W" && LongFromComboBox.Text != "E") LongFromComboBox.Text = "W";
            if (LongToComboBox.Text != "W" && LongToComboBox.Text != "E") LongToComboBox.Text = "E";
            if (LatFromTextBox.Text != "" && LatToTextBox.Text != "" && LongFromTextBox.Text != "" && LongToTextBox.Text != "")
            {
                RangeNums_TextChanged(LatFromTextBox, null);
            }
        }

        /// <summary>
        /// Zero-pads a finished entry when focus leaves: latitude to two digits ("5" becomes "05")
        /// and longitude to three ("7" becomes "007", "45" becomes "045"). Setting Text raises
        /// TextChanged, which then has enough digits to validate the range. Non-numeric text is
        /// left as typed.
        /// </summary>
        private void RangeNums_Leave(object sender, EventArgs e)
        {
            TextBox ltb = (TextBox)sender;
            if (ltb == null) return;
            if (NonNumber(ltb)) return;
            if (ltb == LatFromTextBox)
            {
                if (ltb.Text.Length < 2) LatFromTextBox.Text = "0" + LatFromTextBox.Text;
            }
            else if (ltb == LatToTextBox)
            {
                if (ltb.Text.Length < 2) LatToTextBox.Text = "0" + LatToTextBox.Text;
            }
            else if (ltb == LongFromTextBox)
            {
                if (ltb.Text.Length == 2) LongFromTextBox.Text = "0" + LongFromTextBox.Text;
                else if (ltb.Text.Length == 1) LongFromTextBox.Text = "00" + LongFromTextBox.Text;
            }
            else if (ltb == LongToTextBox)
            {
                if (ltb.Text.Length == 2) LongToTextBox.Text = "0" + LongToTextBox.Text;
                else if (ltb.Text.Length == 1) LongToTextBox.Text = "00" + LongToTextBox.Text;
            }
        }

        /// <summary>
        /// Validates and clamps the range boxes, then rebuilds the tile grid and the tile and data
        /// counts. tileRangeOK and the add button are reset first, so any early return leaves the
        /// range marked as not ready.
        /// </summary>
        private void RangeNums_TextChanged(object sender, EventArgs e)
        {
            tileRangeOK = false;
            AddRangeToListButton.Enabled = false;
            TilesInRangeLabel.Text = "";
            ContainsDataLabel.Text = "";
            TextBox ltb = (TextBox)sender;
            // A null sender comes from code such as SetupDownloadMode; it skips validation and
            // re-enables the add button as it stands.
            if (ltb == null) { AddRangeToListButton.Enabled = true; return; }
            if (NonNumber(ltb)) return;

            // Clears the yellow marks from an earlier check before this check paints again.
            LatFromTextBox.BackColor = Color.Empty;
            LatToTextBox.BackColor = Color.Empty;
            LongFromTextBox.BackColor = Color.Empty;
            LongToTextBox.BackColor = Color.Empty;

            string num = ltb.Text;
            // Partial entries wait: a latitude box needs two characters and a longitude box three
            // before anything is checked, and the Leave handler's padding supplies them.
            if ((ltb.Name.Contains("Lat") && num.Length < 2) || ltb.Name.Contains("Long") && num.Length < 3) return;

            // All four boxes are detached while clamping, because setting a box's Text below
            // raises TextChanged and would re-enter this method. No return path between here and
            // the reattach at the end skips it.
            LatFromTextBox.TextChanged -= new EventHandler(RangeNums_TextChanged);
            LatToTextBox.TextChanged -= new EventHandler(RangeNums_TextChanged);
            LongFromTextBox.TextChanged -= new EventHandler(RangeNums_TextChanged);
            LongToTextBox.TextChanged -= new EventHandler(RangeNums_TextChanged);

            int val = int.Parse(num);


            if (ltb == LatFromTextBox)
            {
                // Latitudes above 60 are clamped to 60 south or 55 north; for example, "75" with N
                // becomes "55".
                if (val > 60)
                {
                    if (LatFromComboBox.Text == "S") LatFromTextBox.Text = "60";
                    else LatFromTextBox.Text = "55";
                }
                // Zero has no hemisphere, so it is forced to N here (and to E for longitude
                // below), matching how MakeTileGrid names lat 0 and lon 0.
                if (val == 0) LatFromComboBox.Text = "N";
            }
            else if (ltb == LatToTextBox)
            {
                if (val > 60)
                {
                    if (LatToComboBox.Text == "S") LatToTextBox.Text = "60";
                    else LatToTextBox.Text = "55";
                }
                if (val == 0) LatToComboBox.Text = "N";
            }
            else if (ltb == LongFromTextBox)
            {
                // A longitude above 180 is clamped to 180 in either direction.
                if (val > 180)
                {
                    LongFromTextBox.Text = "180";
                }
                if (val == 0) LongFromComboBox.Text = "E";
            }
            else if (ltb == LongToTextBox)
            {
                if (val > 180)
                {
                    LongToTextBox.Text = "180";
                }
                if (val == 0) LongToComboBox.Text = "E";
            }

            //get tiles between these tiles and draw grid
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The | operator evaluates all four NonNumber calls, so every bad box is painted, not
            // just the first.
            if (LatFromTextBox.Text != "" && LatToTextBox.Text != "" && LongFromTextBox.Text != "" && LongToTextBox.Text != ""
                && !(NonNumber(LatFromTextBox) | NonNumber(LatToTextBox) | NonNumber(LongFromTextBox) | NonNumber(LongToTextBox)))
            {
                GetTileRange();
                // rows times cols counts every tile in the rectangle; cnt counts only the cells
                // for which MakeTileGrid found an entry in tileList.
                int rows = rowList.Length;
                int cols = rowList[0].Count;
                int numTiles = rows * cols;
                TilesInRangeLabel.Text = numTiles.ToString() + " tiles in range";
                int cnt = 0;
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        if (dataRowList[r][c] != "") cnt++;
                    }
                }
                ContainsDataLabel.Text = cnt.ToString() + " contain data";

                // GetTileRange sets tileRangeOK; the grid is drawn only when drawGrid also allows
                // it.
                if (tileRangeOK)
                {
                    AddRangeToListButton.Enabled = true;
                    if (drawGrid) DrawGridOfTiles(rowList, dataRowList, false, "");
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            LatFromTextBox.TextChanged += new EventHandler(RangeNums_TextChanged);
            LatToTextBox.TextChanged += new EventHandler(RangeNums_TextChanged);
            LongFromTextBox.TextChanged += new EventHandler(RangeNums_TextChanged);
            LongToTextBox.TextChanged += new EventHandler(RangeNums_TextChanged);
        }

        /// <summary>
        /// Builds rowList and dataRowList as the bounding rectangle of the tiles in
        /// SelectedTilesListBox. Each item is read as a seven-character id: a sign letter and two
        /// latitude digits, then a sign letter and three longitude digits, with S and W made
        /// negative. For N20E115 and S05E120 the latitudes are 20 and -5 and the longitudes 115 and
        /// 120, giving 1 + 25/5 = 6 rows of 2 columns. rowList holds every cell's id, while
        /// dataRowList holds the id only where a list item contains it, and "" elsewhere.
        /// </summary>
        private void GetSelectedTilesRange()
        {
            ShowStatusMessage("", "Finding range of selected tiles ...");
            List<string> tstrings = new List<string>();
            foreach (string s in SelectedTilesListBox.Items)
            {
                tstrings.Add(s);
            }
            int num = 0;
            List<int> nums = new List<int>();
            List<int> latnums = new List<int>();
            List<int> longnums = new List<int>();
            foreach (string s in tstrings)
            {
                // int.Parse throws if an item does not have digits in these positions.
                num = int.Parse(s.Substring(1, 2));
                if (s.Substring(0, 1) == "S") num = -num;
                nums.Add(num);
            }
            IEnumerable<int> distinctNums = nums.Distinct();
            foreach (int n in distinctNums)
            {
                latnums.Add(n);
            }
            latnums.Sort(); latnums.Reverse(); nums.Clear();
            foreach (string s in tstrings)
            {
                num = int.Parse(s.Substring(4, 3));
                if (s.Substring(3, 1) == "W") num = -num;
                nums.Add(num);
            }
            distinctNums = nums.Distinct();
            foreach (int n in distinctNums)
            {
                longnums.Add(n);
            }
            longnums.Sort();

            // Treats the ids as lying on a 5-degree lattice: the loops step down from the maximum
            // latitude and up from the minimum longitude in steps of 5.
            int rows = 1 + (latnums.Max() - latnums.Min()) / 5;
            rowList = new List<string>[rows];
            dataRowList = new List<string>[rows];
            string tileId = "";
            int row = 0;
            for (int lat = latnums.Max(); lat >= latnums.Min(); lat = lat - 5)
            {
                rowList[row] = new List<string>();
                tileId = "";
                string latStr = lat.ToString();
                string latDir;
                if (lat < 0)
                {
                    latDir = "S";
                    latStr = (-lat).ToString();
                }
                else latDir = "N";
                for (int lon = longnums.Min(); lon <= longnums.Max(); lon = lon + 5)
                {
                    string lonStr = lon.ToString();
                    string lonDir;
                    if (lon < 0)
                    {
                        lonDir = "W";
                        lonStr = (-lon).ToString();
                    }
                    else lonDir = "E";
                    // Padding gives the fixed widths that the Substring calls above read back; for
                    // example, lat 5 becomes "05" and lon 20 becomes "020".
                    if (latStr.Length < 2) latStr = "0" + latStr;
                    if (lonStr.Length == 2) lonStr = "0" + lonStr;
                    else if (lonStr.Length == 1) lonStr = "00" + lonStr;
                    tileId = latDir + latStr + lonDir + lonStr;

                    rowList[row].Add(tileId);
                }
                row++;
            }
            // Sized by the number of rows the loop built, which is the same as rows.
            dataRowList = new List<string>[row];
            for (int rowIndex = 0; rowIndex < row; rowIndex++)
            {
                dataRowList[rowIndex] = new List<string>();
                for (int colIndex = 0; colIndex < rowList[0].Count; colIndex++)
                {
                    dataRowList[rowIndex].Add("");
                    string s = rowList[rowIndex][colIndex];
                    foreach (object ss in SelectedTilesListBox.Items)
                    {
                        // Uses Contains rather than equality, so a list item that carries extra
                        // text around the id still matches.
                        if (ss.ToString().Contains(s))
                        {
                            dataRowList[rowIndex][colIndex] = s;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the box's text does not parse as an int, including when it is empty.
        /// Only the four range boxes are painted; any other box just gets the result.
        /// </summary>
        private bool NonNumber(TextBox tb)
        {
            bool isNumber;
            int val = 0;
            // A box that fails to parse is painted yellow.
            isNumber = int.TryParse(tb.Text, out val);
            if (!isNumber)
            {
                if (tb == LatFromTextBox) LatFromTextBox.BackColor = Color.Yellow;
                else if (tb == LatToTextBox) LatToTextBox.BackColor = Color.Yellow;
                else if (tb == LongFromTextBox) LongFromTextBox.BackColor = Color.Yellow;
                else if (tb == LongToTextBox) LongToTextBox.BackColor = Color.Yellow;
            }
            return !isNumber;
        }

        /// <summary>
        /// Turns the four boxes and direction combos into signed degrees snapped to the 5-degree
        /// lattice, orders them and builds the grid. North and east values round down, while south
        /// and west values round up in size before being negated, so both move south or west: N23
        /// gives 20, S23 gives -25, E23 gives 20 and W23 gives -25. The results are stored in the
        /// startLatNum, endLatNum, startLongNum and endLongNum fields.
        /// </summary>
        private void GetTileRange()
        {
            // A box that holds no number leaves the range as it was.
            if (NonNumber(LatFromTextBox) | NonNumber(LatToTextBox) | NonNumber(LongFromTextBox) | NonNumber(LongToTextBox)) return;
            ShowStatusMessage("", "Finding tiles in range ...");
            int remainder = 0;
            string latDir = LatFromComboBox.Text;
            // int.Parse cannot hit a format error here, because all four boxes have just passed
            // NonNumber.
            startLatNum = int.Parse(LatFromTextBox.Text);
            remainder = startLatNum % 5;
            if (latDir == "S")
            {
                if (remainder > 0) startLatNum = startLatNum + (5 - remainder);
                startLatNum = -startLatNum;
            }
            else startLatNum = startLatNum - remainder;

            latDir = LatToComboBox.Text;
            endLatNum = int.Parse(LatToTextBox.Text);
            remainder = endLatNum % 5;
            if (latDir == "S")
            {
                if (remainder > 0) endLatNum = endLatNum + (5 - remainder);
                endLatNum = -endLatNum;
            }
            else endLatNum = endLatNum - remainder;

            string lonDir = LongFromComboBox.Text;
            startLongNum = int.Parse(LongFromTextBox.Text);
            remainder = startLongNum % 5;
            if (lonDir == "W")
            {
                if (remainder > 0) startLongNum = startLongNum + (5 - remainder);
                startLongNum = -startLongNum;
            }
            else startLongNum = startLongNum - remainder;
            lonDir = LongToComboBox.Text;
            endLongNum = int.Parse(LongToTextBox.Text);
            remainder = endLongNum % 5;
            if (lonDir == "W")
            {
                if (remainder > 0) endLongNum = endLongNum + (5 - remainder);
                endLongNum = -endLongNum;
            }
            else endLongNum = endLongNum - remainder;

            int tnum;
            // The swap makes the from/to order irrelevant: entering S to N gives the same grid as
            // N to S.
            if (startLatNum > endLatNum)
            {
                tnum = startLatNum;
                startLatNum = endLatNum;
                endLatNum = tnum;
            }
            if (startLongNum > endLongNum)
            {
                tnum = startLongNum;
                startLongNum = endLongNum;
                endLongNum = tnum;
            }

            // For latitudes -25 to 20 and longitudes 115 to 125, this gives 1 + 45/5 = 10 rows of
            // 3 tiles.
            MakeTileGrid(startLatNum, endLatNum, startLongNum, endLongNum);

            int rows = rowList.Length;
            int cols = rowList[0].Count;
            int numTiles = rows * cols;
            // After the swap, rows and cols are each at least one, so this product is at least one
            // whenever MakeTileGrid has run.
            if (numTiles < 1) tileRangeOK = false;
            else tileRangeOK = true;
            ShowStatusMessage("", "");
        }

        /// <summary>
        /// Fills rowList with tile ids, going south from latmax in 5-degree steps and, within each
        /// row, east from longmin in 5-degree steps. Each id joins a hemisphere letter, two
        /// latitude digits, a hemisphere letter and three longitude digits; for example, lat -25
        /// and lon 20 give "S25E020". It expects latmin &lt;= latmax and longmin &lt;= longmax.
        /// </summary>
        private void MakeTileGrid(int latmin, int latmax, int longmin, int longmax)
        {
            int rows = 1 + (latmax - latmin) / 5;
            rowList = new List<string>[rows];
            dataRowList = new List<string>[rows];
            string tileName = "";
            string gridName = "";
            int row = 0;
            for (int lat = latmax; lat >= latmin; lat = lat - 5)
            {
                rowList[row] = new List<string>();
                dataRowList[row] = new List<string>();
                tileName = "";
                string latStr = lat.ToString();
                string latDir;
                if (lat < 0)
                {
                    latDir = "S";
                    latStr = (-lat).ToString();
                }
                else latDir = "N";
                for (int lon = longmin; lon <= longmax; lon = lon + 5)
                {
                    string lonStr = lon.ToString();
                    string lonDir;
                    if (lon < 0)
                    {
                        lonDir = "W";
                        lonStr = (-lon).ToString();
                    }
                    else lonDir = "E";
                    if (latStr.Length < 2) latStr = "0" + latStr;
                    if (lonStr.Length == 2) lonStr = "0" + lonStr;
                    else if (lonStr.Length == 1) lonStr = "00" + lonStr;
                    tileName = latDir + latStr + lonDir + lonStr;

                    rowList[row].Add(tileName);

                    try
                    {
                        // Single throws when no entry, or more than one entry, of tileList
                        // contains the id; the catch turns both cases into "", so a cell counts as
                        // having data only when there is exactly one match.
                        gridName = tileList.Single(p => p.Contains(tileName));
                    }
                    catch
                    {
                        gridName = "";
                    }
                    dataRowList[row].Add(gridName);
                }
                row++;
            }
        }

        /// <summary>
        /// Shows the selected download tile's picture when the image box is checked. Otherwise,
        /// when several tiles are listed and exactly one is selected, it redraws the grid with that
        /// tile highlighted.
        /// </summary>
        private void SelectedTilesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedTilesListBox.SelectedItems.Count < 1)
            {
                SelectedTileImageCheckBox.Visible = false;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                SelectedTileImageCheckBox.Visible = true;
                string tileName = SelectedTilesListBox.SelectedItem.ToString();
                if (SelectedTileImageCheckBox.Checked)
                {
                    GetPicture(tileName, CheckedRadioButton(), false);
                }
                else
                {
                    if (SelectedTilesListBox.Items.Count > 1)
                    {
                        if (SelectedTilesListBox.SelectedItems.Count == 1 && drawGrid)
                            DrawGridOfTiles(rowList, dataRowList, false, SelectedTilesListBox.SelectedItem.ToString());
                    }
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region File menu
        /// <summary>
        /// Each mode menu item acts only by checking the matching radio button, not by changing
        /// panels itself.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DownloadAndConvertRadioButton.Checked = true;
        }
        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConvertPreviousRadioButton.Checked = true;
        }
        private void mergeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MergePreviousErmRadioButton.Checked = true;
        }
        /// <summary>
        /// Reset and Exit go through ButtonClickHub, passing the matching button as the sender.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClickHub(ResetButton, null);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ButtonClickHub(CloseButton, null);
        }
        #endregion

        #region Help menu
        /// <summary>
        /// The help items open their links with Process.Start, which hands the address to the
        /// default browser.
        /// </summary>
        private void gGMplusWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ggmplusWebsite);
        }
        private void gGMplusDataStoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(sourcePath);
        }
        private void tileListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://ddfe.curtin.edu.au/gravitymodels/GGMplus/GGMplus_tilelist_public.dat");
        }
        private void hirtEtAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://ddfe.curtin.edu.au/gravitymodels/GGMplus/hirt2013_ultrahighres_gravity.pdf");
        }
        private void eRMapperFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.agency.example/16942.aspx#19001");
        }
        private void deptOfMinesPetroleumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.agency.example/");
        }
        private void bravoRioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.agency.example/survey");
        }
        private void geophysicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.agency.example/geophysics");
        }
        private void geoVIEWWAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://maps.agency.example/GeoView/Viewer.html?Viewer=GeoVIEW&layerTheme=Geophysics&'");
        }
        private void mAGIXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.agency.example/magix");
        }
        /// <summary>
        /// ShowDialog blocks until the about box is dismissed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm.Close();
        }
        /// <summary>
        /// Finds the licence PDF and opens it with the default viewer. A network-deployed copy
        /// first writes the embedded resource, named by the assembly name plus "." plus the file
        /// name, to the temp folder in 32 KB chunks; otherwise the file is expected beside the
        /// executable.
        /// </summary>
        private void licenceLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strLicenceFilename = "_BRAVORIO_ License.pdf";
            string licenceFileToOpen = "";
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string tempDir = Path.GetTempPath();
                string downloadFile = Path.Combine(tempDir, strLicenceFilename);
                Assembly thisExe = typeof(Program).Assembly;
                // GetManifestResourceStream returns null when no resource has that name, and the
                // Read call below then throws.
                using (System.IO.Stream file = thisExe.GetManifestResourceStream(thisExe.GetName().Name + "." + strLicenceFilename))
                {
                    // Create truncates an older, longer file that is already there.
                    using (Stream downloadStream = new FileStream(downloadFile, FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[32768];
                        int read;
                        while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            downloadStream.Write(buffer, 0, read);
                        }
                    }
                }
                licenceFileToOpen = downloadFile;
            }
            else
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                licenceFileToOpen = Path.Combine(fi.DirectoryName, strLicenceFilename);
            }
            // If opening fails, the exception text goes into errorMessage and a short summary of
            // the licence is shown instead.
            try
            {
                System.Diagnostics.Process.Start(licenceFileToOpen);
            }
            catch (Exception exc)
            {
                errorMessage = exc.ToString();
                MessageBox.Show("Basically it says that use of this program\nis at your own risk and that QUABETRO makes \nno warrranties and accepts no liability.", "Licence file not found.");
            }
        }
        #endregion

        #region Debugging
        /// <summary>
        /// The merge file name box can be edited only while the merge option is checked.
        /// </summary>
        private void MergeTilesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MergeTilesCheckBox.Checked) MergeFileTextBox.Enabled = true;
            else MergeFileTextBox.Enabled = false;
        }
        /// <summary>
        /// The name is copied into mergeFileName only when focus leaves the box.
        /// </summary>
        private void MergeFileTextBox_Leave(object sender, EventArgs e)
        {
            mergeFileName = MergeFileTextBox.Text;
        }

        /// <summary>
        /// Switches the download list between picture view and grid view. Checking replays the
        /// selection handler with null arguments; unchecking recomputes the download range and
        /// redraws the grid when several tiles are listed and drawGrid allows it.
        /// </summary>
        private void SelectedTileImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectedTileImageCheckBox.Checked)
            {
                GridPanel.Visible = false;
                DataTypePanel.Enabled = true;
                pictureBox1.Visible = true;
                SelectedTilesListBox_SelectedIndexChanged(null, null);
            }
            else
            {
                if (SelectedTilesListBox.Items.Count > 1 && drawGrid)
                {
                    GetDownloadTileRange();
                    DrawGridOfTiles(rowList, dataRowList, false, SelectedTilesListBox.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// The settings menu item only shows the settings tab.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = SettingsTabPage;
        }
        /// <summary>
        /// Marks the download as completed and puts non-empty text in errorMessage, so checks that
        /// expect errorMessage to be "" treat the run as failed.
        /// </summary>
        private void StopButton_Click(object sender, EventArgs e)
        {
            downloadCompleted = true;
            errorMessage = "XXX";
            MessageBox.Show("download stopped");
        }
        #endregion
    }


}
