/*
 * Manages the file lists behind the three program modes ("Download", "Convert", "Merge") and runs
 * the work each mode starts. Download mode keeps tile ids in SelectedTilesListBox; Convert and
 * Merge keep file paths in ConversionListBox. Tile ids are turned into a north-to-south,
 * west-to-east grid by GetTileRowList, and GetDataTileRowList marks which cells hold listed tiles,
 * so that DrawGridOfTiles can paint the layout. StartProcess sends the work to StartDownload,
 * StartConversion or StartMerge. These share form-level state such as tileName, errorMessage,
 * outputFolder, downloadFolder and the row lists, so the order of calls decides which values each
 * step reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace GGMplusExtractor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// clears the download file list
        /// or the conversion file list
        /// </summary>
        void ClearList()
        {
            // Each mode resets its own list and controls; the shared count labels and list buttons
            // are reset after the switch.
            switch (programMode)
            {
                case "Download":
                    SelectedTilesListBox.Items.Clear();
                    AddToListButton.Enabled = true;
                    StartDownloadButton.Enabled = false;
                    toolStripStatusLabel1.Text = "";
                    // In Tile mode the tile-id text handler is run again so the start and add
                    // controls match the now-empty list.
                    if (selectionMode == "Tile")
                    {
                        if (SelectedTilesListBox.Items.Count == 0)
                        {
                            StartDownloadButton.Enabled = false;
                            TileIdTextBox_TextChanged(null, null);
                        }
                        else
                            SelectedTilesListBox_SelectedIndexChanged(null, null);
                    }//selectionMode = "tile"
                    else if (selectionMode == "Range")
                    {
                        // In Range mode the range is rebuilt from the range inputs, and the grid
                        // is redrawn from rowList and dataRowList with no tile highlighted.
                        GetTileRange();
                        if (drawGrid)
                            DrawGridOfTiles(rowList, dataRowList, false, "");
                    }//selectionMode = "Range"

                    break;
                case "Convert":
                case "Merge":
                    // Convert and Merge share the conversion list; the data-type panel and image
                    // checkbox stay disabled until files are added again.
                    ConversionListBox.Items.Clear();
                    DataTypePanel.Enabled = false;
                    ShowConversionImageCheckBox.Enabled = false;
                    StartDownloadButton.Enabled = false;
                    if (programMode == "Convert")
                        HidePicture();
                    else if (programMode == "Merge")
                    {
                        // Passing clear = true hides the grid panel and shows the picture box
                        // again.
                        if (drawGrid)
                            DrawGridOfTiles(null, null, true, "");
                    }
                    break;
            }
            // HideNumTilesInList only hides the labels when the active list is empty, which is now
            // true.
            HideNumTilesInList();
            RemoveButton.Enabled = false;
            ClearListButton.Enabled = false;

        }
        /// <summary>
        /// Removes the selected entries from whichever list the current mode uses, then refreshes
        /// the item count shown beside it.
        /// </summary>
        void RemoveFromList()
        {
            switch (programMode)
            {
                case "Download":
                    RemoveDownloadTileFromList();
                    break;
                case "Convert":
                case "Merge":
                    RemoveConversionListTile();
                    break;
            }
            ShowNumTilesInList();
        }
        void RemoveConversionListTile()
        {
            // The selection handler is detached so that removing items and setting SelectedIndex
            // does not fire it repeatedly; it is called explicitly once and reattached at the end.
            ConversionListBox.SelectedIndexChanged -=
                new System.EventHandler(ConversionListBox_SelectedIndexChanged);
            // Removing the last item, or every item, goes through ClearList so that the buttons and
            // counters are reset too.
            if (ConversionListBox.Items.Count == 1 || ConversionListBox.SelectedIndices.Count == ConversionListBox.Items.Count)
                ClearList();
            else
            {
                // Removal runs from the last selected index to the first, so each lower index
                // still points at the same item after a higher one is removed.
                for (int n = ConversionListBox.SelectedIndices.Count - 1; n >= 0; n--)
                    ConversionListBox.Items.RemoveAt(ConversionListBox.SelectedIndices[n]);
                // The first remaining file is selected and the handler run by hand, because the
                // handler is detached at this point.
                if (ConversionListBox.Items.Count > 0)
                {
                    ConversionListBox.SelectedIndex = 0;
                    ConversionListBox_SelectedIndexChanged(null, null);
                }
                // In Merge mode the remaining files are checked for a single functional type
                // first; when they mix types ("error") the merge panel and grid are not refreshed
                // here.
                if (programMode == "Merge" && CheckMergeInputFiles() != "error")
                {
                    ShowMergePanel();
                    DrawGridOfTiles(mergeRowList, mergeDataRowList, false, "");
                    ConversionListBox.SelectedIndex = 0;

                }

            }
            ConversionListBox.SelectedIndexChanged +=
                new System.EventHandler(ConversionListBox_SelectedIndexChanged);
        }
        /// <summary>
        /// Removes the selected tile ids from the download list, then restores the selection and
        /// updates the drawing for the current selection mode.
        /// </summary>
        void RemoveDownloadTileFromList()
        {
            SelectedTilesListBox.SelectedIndexChanged -=
            new System.EventHandler(SelectedTilesListBox_SelectedIndexChanged);

            // With a single item the list is cleared outright without looking at which item is
            // selected.
            if (SelectedTilesListBox.Items.Count == 1)
                SelectedTilesListBox.Items.Clear();
            else
            {
                // Items are removed by value, working backwards through SelectedItems so the
                // entries still to be removed stay in that collection.
                for (int n = SelectedTilesListBox.SelectedItems.Count - 1; n >= 0; n--)
                    SelectedTilesListBox.Items.Remove(SelectedTilesListBox.SelectedItems[n]);
            }
            if (SelectedTilesListBox.Items.Count > 0)
            {
                SelectedTilesListBox.SelectedIndex = 0;
                SelectedTilesListBox_SelectedIndexChanged(null, null);
            }
            SelectedTilesListBox.SelectedIndexChanged +=
            new System.EventHandler(SelectedTilesListBox_SelectedIndexChanged);

            // After removal, Tile mode either reruns the tile-id text handler for an empty list or
            // refreshes the view of the newly selected tile.
            if (selectionMode == "Tile")
            {
                if (SelectedTilesListBox.Items.Count == 0)
                {
                    StartDownloadButton.Enabled = false;
                    TileIdTextBox_TextChanged(null, null);
                }
                else
                    SelectedTilesListBox_SelectedIndexChanged(null, null);
            }//selectionMode = "tile"
            else if (selectionMode == "Range")
            {
                // With two or more tiles left, the range is recomputed from the remaining tiles
                // and the selected tile is highlighted in the grid.
                if (SelectedTilesListBox.Items.Count > 1)
                {
                    GetSelectedTilesRange();
                    if (drawGrid)
                        DrawGridOfTiles(rowList, dataRowList, false, SelectedTilesListBox.SelectedItem.ToString());
                }
                else if (SelectedTilesListBox.Items.Count == 1)
                {
                    // With one tile left the grid is hidden, and that tile is selected so its
                    // details show in the picture area.
                    DrawGridOfTiles(null, null, true, "");
                    SelectedTilesListBox.SelectedIndex = 0;
                    SelectedTilesListBox_SelectedIndexChanged(null, null);
                }
                else if (SelectedTilesListBox.Items.Count == 0)
                {
                    // With no tiles left, the grid falls back to the range given by the range
                    // inputs.
                    GetTileRange();
                    DrawGridOfTiles(rowList, dataRowList, false, "");
                }

            }//selectionMode = "Range"


        }
        /// <summary>
        /// Asks for a folder and uses defaultDownloadFolder when none is returned; the resulting
        /// path is stored and shown in the link label that StartDownload and DoDownload read.
        /// </summary>
        void GetDownloadDirectory()
        {
            downloadFolder = GetFolderPath();
            if (downloadFolder == "" || downloadFolder == null)
                downloadFolder = defaultDownloadFolder;
            downloadFolder = RectifyDirectoryPath(downloadFolder);
            DownloadDirLinkLabel.Text = downloadFolder;
        }
        /// <summary>
        /// Same as GetDownloadDirectory, but for the folder where converted ER Mapper files go,
        /// falling back to defaultConversionFolder.
        /// </summary>
        void GetConversionDirectory()
        {
            conversionFolder = GetFolderPath();
            if (conversionFolder == "" || conversionFolder == null)
                conversionFolder = defaultConversionFolder;
            conversionFolder = RectifyDirectoryPath(conversionFolder);
            ConversionDirLinkLabel.Text = conversionFolder;
        }
        /// <summary>
        /// starts the download or conversion process
        /// </summary>
        void StartProcess()
        {
            // outputFolder is set from the conversion label before dispatch; DoConversion may
            // replace it with each input file's own folder.
            outputFolder = ConversionDirLinkLabel.Text;
            Cursor.Current = Cursors.WaitCursor;
            switch (programMode)
            {
                case "Download":
                    StartDownload();
                    break;
                case "Convert":
                    StartConversion();
                    break;
                case "Merge":
                    StartMerge();
                    break;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Lets the user pick files for Convert or Merge, adds them to the list, and selects the
        /// first one so the views match the new list.
        /// </summary>
        void GetFilesForConversion()
        {
            Cursor.Current = Cursors.WaitCursor;
            HideNumTilesInList();
            StartDownloadButton.Enabled = false;
            //get from dir a selected file list
            AddFilesToConversionList();
            // When nothing is in the list after the dialog, nothing further is set up.
            if (ConversionListBox.Items.Count == 0)
                return;
            ConversionListBox.SelectedIndexChanged -=
              new System.EventHandler(ConversionListBox_SelectedIndexChanged);
            // The first file is selected while the handler is detached, then the handler is run
            // once by hand.
            ConversionListBox.SelectedIndex = 0;
            ConversionListBox_SelectedIndexChanged(null, null);
            ClearListButton.Enabled = true;
            RemoveButton.Enabled = true;

            if (programMode == "Merge")
            {
                // Merging needs at least two files; the tile layout is drawn only when the
                // conversion image is not shown and drawing is turned on.
                if (ConversionListBox.Items.Count > 1)
                {
                    ShowMergePanel();
                    MergeTilesPanel.Enabled = true;
                    if (!ShowConversionImageCheckBox.Checked && drawGrid)
                        DrawGridOfTiles(mergeRowList, mergeDataRowList, false, SelectedConversionListTile());
                }
            }

            else if (programMode == "Convert")
            {
                if (ConversionListBox.Items.Count > 0)
                {
                    // Convert mode computes the tile layout of the chosen files and enables the
                    // start button.
                    GetConversionTileRange();
                    StartDownloadButton.Enabled = true;
                    ConversionListBox_SelectedIndexChanged(null, null);
                }
            }
            ConversionListBox.SelectedIndexChanged +=
              new System.EventHandler(ConversionListBox_SelectedIndexChanged);
            ShowNumTilesInList();
            Cursor.Current = Cursors.Default;

        }


        /// <summary>
        /// When a download is running, it is marked as finished and an error message is set before
        /// DoStartup resets the form to its initial state.
        /// </summary>
        void DoReset()
        {
            //reset variables - clear screens
            //set variables to initial state
            if (processActive)
            {
                downloadCompleted = true;
                errorMessage = "Download stopped; check data files";
            }
            DoStartup();
        }
        /// <summary>
        /// The temporary tile picture is deleted, if it exists, before the form closes.
        /// </summary>
        void CloseProgram()
        {
            //delete tempTilePic
            if (File.Exists(tempTilePic))
                File.Delete(tempTilePic);
            this.Close();
        }

        /// <summary>
        /// Gets paths of selected ggm files
        /// </summary>
        void AddFilesToConversionList()
        {
            ConversionListBox.SelectedIndexChanged -=
                new System.EventHandler(ConversionListBox_SelectedIndexChanged);

            List<string> tiles = new List<string>();

            // Clearing FileName stops the last selection being offered again.
            openFileDialog1.Multiselect = true;
            openFileDialog1.FileName = string.Empty;
           
            if (programMode == "Convert")
            {
                openFileDialog1.Title = "Browse to select GGMplus data files";
                // Convert mode offers the five data types (ga, dg, eta, xi, ha), starting in the
                // download folder; Merge mode offers .ers headers, starting in the conversion
                // folder.
                openFileDialog1.Filter = "GGMplus files | *.ga; *.dg; *.eta; *.xi; *.ha";
                openFileDialog1.InitialDirectory = downloadFolder;
            }
            else if (programMode == "Merge")
            {
                openFileDialog1.Title = "Browse to select ER Mapper grid files";
                openFileDialog1.Filter = "ER Mapper files | *.ers;";
                openFileDialog1.InitialDirectory = conversionFolder;
            }
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Newly picked files are added before the ones already listed, so after Distinct
                // they come first in the rebuilt list; on Cancel the list is rebuilt unchanged.
                foreach (string file in openFileDialog1.FileNames)
                    tiles.Add(file);
            }
            foreach (string f in ConversionListBox.Items)
                tiles.Add(f);

            // Distinct keeps the first occurrence of each path, so picking a file that is already
            // listed adds no second entry.
            ConversionListBox.Items.Clear();
            //remove duplicates and transfer to File list
            foreach (string s in tiles.Distinct())
                ConversionListBox.Items.Add(s);


            ConversionListBox.SelectedIndexChanged +=
               new System.EventHandler(ConversionListBox_SelectedIndexChanged);

        }
        /// <summary>
        /// Paints a tile layout on GridPanel: a grid of cells, latitude and longitude labels,
        /// filled cells for tiles that hold data, the highlighted tile, and a count. With clear =
        /// true it only hides the panel. With a null tileGrid it draws an empty 10 by 10 grid.
        /// dataTileGrid must have the same shape as tileGrid.
        /// </summary>
        void DrawGridOfTiles(List<string>[] tileGrid, List<string>[] dataTileGrid,
            bool clear, string hiliteTile)
        {
            Graphics g = GridPanel.CreateGraphics();
            g.Clear(SystemColors.Control);
            if (clear)
            {
                pictureBox1.Visible = true;
                GridPanel.Visible = false;
                g.Dispose();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                toolStripStatusLabel1.Text = "Drawing tile layout...";
                DataTypePanel.Enabled = false;
                pictureBox1.Visible = false;
                PictureCaptionLabel.Text = "Selected tiles configuraton";
                GridPanel.Visible = true;
                // DoEvents lets the panel show before the drawing, which may be slow, begins.
                Application.DoEvents();


                //set normal top-left at our choosing
                int x0 = 40;
                int y0 = 25;
                int rowNumbLength = 0;
                int colNumbLength = 0;
                int numCols = 10;
                int numRows = 10;
                int numCells = numRows * numCols;
                if (tileGrid != null)
                {
                    // rowNumbLength and colNumbLength are zero, so the grid has exactly one row
                    // per latitude row and one column per longitude in tileGrid.
                    numRows = tileGrid.Length + 2 * rowNumbLength;
                    numCols = tileGrid[0].Count + 2 * colNumbLength;
                    numCells = numRows * numCols;
                }
                int panelWidth = GridPanel.Size.Width;
                int panelHeight = GridPanel.Size.Height;
                int availableWidth = panelWidth - (x0 * 2);
                int availableHeight = panelHeight - (y0 * 2);
                // Determine maximum cell width (excluding margins) to use based on selected width and height 
                int widthDivision = availableWidth / numCols;
                int heightDivision = availableHeight / numRows;
                // Use the smaller of the calculated widths as the new cell size for the grid.
                int newCellSize = Math.Min(widthDivision, heightDivision);

                // Calculate the width and height of the cell grid
                int gridWidth = numCols * newCellSize;
                int gridHeight = numRows * newCellSize;

                // Align the grid with the center of the control
                x0 = x0 + (availableWidth - gridWidth) / 2;
                y0 = y0 + (availableHeight - gridHeight) / 2;
                Grid grid = new Grid();
                grid.Origin = new Point(x0, y0);
                grid.GridCellSize = new Size(newCellSize, newCellSize);
                grid.Rows = numRows;
                grid.Columns = numCols;
                Pen pen = new Pen(Color.Blue, 2);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                pen.DashCap = System.Drawing.Drawing2D.DashCap.Triangle;
                // Grid draws the cell lines; the cell corners used below come from the same origin
                // and cell size.
                grid.Draw(g, pen);
                pen.Dispose();

                if (tileGrid == null)
                {
                    g.Dispose();
                    return;
                }
                //ok, we've got tiles to draw


                #region draw numbering
                string[] lons = new string[numCols];
                string[] lats = new string[numRows];
                //cells should be labeled with combination of 
                //  lons (horizontal 'numbering') and lats (vertical 'numbering')
                float x1 = x0 - newCellSize / 2 - 10;
                float xh = newCellSize;
                float y1 = y0 - newCellSize / 2 - 5;
                float yh = newCellSize;
                Font font = new Font("Arial", 7);
                SolidBrush textBrush = new SolidBrush(Color.Blue);

                for (int i = 0; i < numCols; i++)
                {
                    x1 += xh;
                    // Tile ids are built as latitude letter, two digits, longitude letter, three
                    // digits, so "N45E005" gives the column label "E005" from characters 3 to 6
                    // and the row label "N45" from characters 0 to 2.
                    lons[i] = tileGrid[0][i].Substring(3, 4);
                    // Under 35 pixels per cell only the first and last longitude labels are drawn,
                    // so neighbouring labels do not overlap; latitude labels are shorter and use a
                    // 20-pixel limit.
                    if ((newCellSize < 35 && (i == 0 || i == numCols - 1))
                        || (newCellSize >= 35))
                        g.DrawString(lons[i], font, textBrush, x1, y0 - 15);
                }

                for (int j = 0; j < numRows; j++)
                {
                    y1 += yh;
                    lats[j] = tileGrid[j][0].Substring(0, 3);
                    if ((newCellSize < 20 && (j == 0 || j == numRows - 1))
                        || (newCellSize >= 20))
                        g.DrawString(lats[j], font, textBrush, x0 - 30, y1);
                }
                #endregion


                string aTile = "";
                Point cellCorner = new Point();
                SolidBrush dataTileBrush = new SolidBrush(Color.Coral);
                SolidBrush hiliteTileBrush = new SolidBrush(Color.Yellow);
                int ctr = 0;
                // Cells are visited column by column; an empty string in dataTileGrid means that
                // grid position has no listed tile and is left unfilled.
                for (int i = 0; i < numCols; i++)
                {
                    for (int j = 0; j < numRows;j++)
                    {
                        aTile = dataTileGrid[j][i];
                        // GetCellCorner(i, j) takes the column first and row second, and its
                        // result is read back through grid.CellCorner.
                        grid.GetCellCorner(i, j);
                        if (aTile != "")
                        {  //draw it
                            ctr++;
                            cellCorner = grid.CellCorner;
                            // The fill is moved in by one pixel and made one pixel smaller so the
                            // grid lines stay visible.
                            cellCorner.X = cellCorner.X + 1;
                            cellCorner.Y = cellCorner.Y + 1;
                            if (aTile == hiliteTile)
                                g.FillRectangle(hiliteTileBrush, new Rectangle(cellCorner.X,
                                cellCorner.Y,
                                newCellSize - 1,
                                newCellSize - 1));
                            else
                                g.FillRectangle(dataTileBrush, new Rectangle(cellCorner.X,
                                cellCorner.Y,
                                newCellSize - 1,
                                newCellSize - 1));
                            // Tile names are written inside cells only for grids smaller than 6 by
                            // 6, where cells are large enough to hold the text.
                            if (numRows < 6 && numCols < 6)
                            {
                                g.DrawString(aTile, font, textBrush, cellCorner.X + 5, cellCorner.Y + 20);
                            }
                        }
                    }
                    // DoEvents after each column keeps the form responsive while a large grid is
                    // filled.
                    Application.DoEvents();
                }//next i

                font.Dispose();
                font = new Font("Arial", 10);
                // ctr counts only filled cells, so this is the number of listed tiles inside the
                // range, not the number of cells.
                g.DrawString("Data tiles in range: " + ctr.ToString(), font, textBrush, x0,panelHeight-20);

                font.Dispose();
                textBrush.Dispose();
                dataTileBrush.Dispose();
                hiliteTileBrush.Dispose();
                g.Dispose();
                toolStripStatusLabel1.Text = "";

                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the number of items in the list used by the current mode; Download counts tile
        /// ids, the other modes count files.
        /// </summary>
        void ShowNumTilesInList()
        {
            int numItems = 0;
            if (programMode == "Download")
                numItems = SelectedTilesListBox.Items.Count;
            else
                numItems = ConversionListBox.Items.Count;
            if (numItems > 0)
            {
                if (!TilesInListLabel.Visible)
                    TilesInListLabel.Visible = true;
                NumDownloadTilesLabel.Visible = true;
                NumDownloadTilesLabel.Text = numItems.ToString();
            }
            else
                HideNumTilesInList();
        }
        /// <summary>
        /// Hides the count labels only when the active list is empty, so it can be called without
        /// first checking whether the list has items.
        /// </summary>
        void HideNumTilesInList()
        {
            if ((programMode == "Download" && SelectedTilesListBox.Items.Count == 0) ||
                (programMode != "Download" && ConversionListBox.Items.Count == 0))
            {
                TilesInListLabel.Visible = false;
                NumDownloadTilesLabel.Visible = false;
            }
        }
        /// <summary>
        /// Removes the tile image and hides the caption and process labels; ShowPictureLabels shows
        /// those labels again.
        /// </summary>
        void HidePicture()
        {
            pictureBox1.Image = null;
            PictureCaptionLabel.Visible = false;
            ProcessLabel.Visible = false;
            PictureProcessLabel.Visible = false;
        }
        void ShowPictureLabels()
        {
            PictureCaptionLabel.Visible = true;
            ProcessLabel.Visible = true;
            PictureProcessLabel.Visible = true;
        }
        bool GgmFileIsOK(string ggmFile)
        {
            return true; 
        }
        /// <summary>
        /// shows the compliation parameters
        /// </summary>
        void ShowMergePanel()
        {
            StartDownloadButton.Enabled = false;
            MergeTilesPanel.Visible = true;
            MergeTilesCheckBox.Checked = true;
            MergeLinesLabel.Visible = false;
            MergeCellsLabel.Visible = false;
            MergeLinesNumLabel.Visible = false;
            MergeCellsNumLabel.Visible = false;
            // With fewer than two files, the panel is left showing with the size labels hidden and
            // the start button off.
            if (ConversionListBox.Items.Count < 2)
                return;

            mergeFileFunctional = CheckMergeInputFiles();
            // Mixed types leave mergeFileFunctional empty, which keeps the start button disabled
            // at the end of this method.
            if (mergeFileFunctional == "error")
            {
                mergeFileFunctional = "";
                MessageBox.Show("Cannot merge mixed funtional types!");
                StartDownloadButton.Enabled = false;
            }

            // The default name is used only when the text box is blank, so a name the user typed
            // is kept.
            if (MergeFileTextBox.Text.Trim() == "")
                MergeFileTextBox.Text = GetDefaultMergeFileName();

            MergeTilesPanel.Enabled = true;
            MergeLinesLabel.Visible = true;
            MergeCellsLabel.Visible = true;
            MergeLinesNumLabel.Visible = true;
            MergeCellsNumLabel.Visible = true;
            GetMergeTileRange();
            // GetMergeTileRange clears mergeRowList when the files are in different folders; in
            // that case the start button stays off.
            if (mergeRowList == null || mergeRowList.Length == 0)
                return;

            int numLats = mergeRowList.Length;
            int numLons = mergeRowList[0].Count;
            var total = numLats * numLons;
            // A layout above 50 grid positions asks for confirmation; for example 6 rows by 9
            // columns gives 54. Answering No leaves the start button disabled.
            if ( total> 50)
            {
                DialogResult dr = MessageBox.Show("There are " + total.ToString() + " tiles to compile!\nDo you want to make such a big compilation?",
                    "Large compilation set!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.No)
                    return;
            }


            StartDownloadButton.Enabled = mergeFileFunctional != "";
        }
        /// <summary>
        /// Checks that all input files are the same functional type
        /// @return string with functional id or returns "error"
        /// </summary>
        string CheckMergeInputFiles()
        {
            // Gives back the part of each file name after the seven-character tile id, such as
            // "_ga" for "N45E005_ga.ers", when all files share it, and "error" otherwise. The
            // result is also stored in mergeTileSuffix.
            mergeTileSuffix = "";
            string pstr;
            List<string> allTiles = new List<string>();
            foreach (string p in ConversionListBox.Items)
            {
                FileInfo inputPathInfo = new FileInfo(p);
                string dirName = inputPathInfo.DirectoryName;
                // The folder, the ".ers" extension and any separators are stripped so only the
                // bare file name remains before taking characters from index 7 onward.
                pstr = p.Replace(dirName, "");
                pstr = pstr.Replace(".ers", "");
                pstr = pstr.Replace(Path.DirectorySeparatorChar.ToString(), "");
                allTiles.Add(pstr.Substring(7, pstr.Length - 7));
            }
            // A single distinct suffix means all inputs share one functional type.
            int numUniqueTileSuffixes = allTiles.Distinct().Count();
            if (numUniqueTileSuffixes > 1)
                mergeTileSuffix = "error";
            else
                mergeTileSuffix = allTiles[0];
            return mergeTileSuffix;
        }
        /// <summary>
        /// Builds the download grid from the tile ids in the list; fewer than two tiles leaves
        /// rowList and dataRowList unchanged.
        /// </summary>
        void GetDownloadTileRange()
        {
            if (SelectedTilesListBox.Items.Count < 2)
                return;
            List<string> allTiles = new List<string>();
            foreach (string p in SelectedTilesListBox.Items)
            {
                allTiles.Add(p);
            }
            rowList = GetTileRowList(allTiles);
            dataRowList = GetDataTileRowList(allTiles, rowList);
        }
        /// <summary>
        /// Builds the conversion grid from file names; GetDataTileRowList matches by substring, so
        /// names with extensions such as "N45E005.ga" still mark their cell.
        /// </summary>
        void GetConversionTileRange()
        {
            List<string> allTiles = new List<string>();
            foreach (string p in ConversionListBox.Items)
            {
                FileInfo inputPathInfo = new FileInfo(p);
                allTiles.Add(inputPathInfo.Name);
            }
            conversionRowList = GetTileRowList(allTiles);
            conversionDataRowList = GetDataTileRowList(allTiles, conversionRowList);
        }
        /// <summary>
        /// Builds the merge grid from the listed .ers files, sets mergeFileDir and mergeTileSuffix,
        /// and shows how many lines and cells the merged output will have.
        /// </summary>
        void GetMergeTileRange()
        {
            List<string> allTiles = new List<string>();
            string pstr = ConversionListBox.Items[0].ToString();
            FileInfo inputPathInfo = new FileInfo(pstr);
            string dirName = inputPathInfo.DirectoryName;
            foreach (var p in ConversionListBox.Items)
            {
                pstr = (string)p;
                FileInfo fi = new FileInfo(pstr);
                // Every merge input must sit in the first file's directory; on a mismatch this
                // clears mergeRowList and returns, so no earlier layout is merged.
                if (fi.DirectoryName != dirName)
                {
                    MessageBox.Show("All files to be merged must be in the same directory",
                        "Files in multiple directories", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    mergeRowList = null;
                    return;
                }
                // Stripping the folder, ".ers" and separators leaves names such as "N45E005_ga";
                // removing the shared suffix below leaves the bare tile id.
                pstr = pstr.Replace(dirName, "");
                pstr = pstr.Replace(".ers", "");
                pstr = pstr.Replace(Path.DirectorySeparatorChar.ToString(), "");
                allTiles.Add(pstr);
            }
            mergeFileDir = RectifyDirectoryPath(dirName);
            // The suffix is taken from the first file only; CheckMergeInputFiles is what checks
            // that all files share it.
            mergeTileSuffix = allTiles[0].Substring(7,allTiles[0].Length-7);
            List<string> tileList = new List<string>();
            foreach (var tile in allTiles)
            {
                tileList.Add(tile.Replace(mergeTileSuffix,""));
            }
            mergeRowList = GetTileRowList(tileList);
            // Each tile counts as 2500 lines and 2500 cells, so a layout of 2 rows by 3 columns
            // reports 5000 lines and 7500 cells.
            MergeLinesNumLabel.Text = (mergeRowList.Count() * 2500).ToString();
            MergeCellsNumLabel.Text = (mergeRowList[0].Count * 2500).ToString();
            mergeDataRowList = GetDataTileRowList(tileList, mergeRowList);
        }
        /// <summary>
        ///aligns tiles into a grid 
        /// </summary>
        /// <returns>an array of row lists, each row list a list of configured tiles</returns>
        List<string>[] GetTileRowList(List<string> tileList)
        {
            List<string>[] returnRow;
            int latNumber = 0;
            List<int> latNums = new List<int>();
            List<int> uniqueLats = new List<int>();
            List<int> lonNumbers = new List<int>();
            string pstr;
            //tiles are always in increments of 5 degrees
            //find all the distinct latitudes in the tile set
            //  and see where each tile lies in relation to the others
            foreach (string p in tileList)
            {
                pstr = p;
                latNumber = int.Parse(pstr.Substring(1, 2));
                if (pstr.Substring(0, 1) == "S")
                    latNumber = -latNumber;
                latNums.Add(latNumber);
            }
            foreach (var uLat in latNums.Distinct())
            {
                uniqueLats.Add(uLat);
            }
            // Latitudes are sorted in descending order so row 0 is the northernmost.
            uniqueLats.Sort();
            uniqueLats.Reverse();

            latNums.Clear();
            List<int> uniqueLons = new List<int>();
            foreach (var p in tileList)
            {
                pstr = p;
                // latNums and latNumber are reused here for longitudes.
                latNumber = int.Parse(pstr.Substring(4, 3));
                if (pstr.Substring(3, 1) == "W")
                    latNumber = -latNumber;
                latNums.Add(latNumber);
            }
            foreach (var uLon in latNums.Distinct())
            {
                uniqueLons.Add(uLon);
            }
            uniqueLons.Sort();

            // The row count assumes latitudes differ by multiples of 5; for example 45 down to 35
            // gives 1 + 10 / 5 = 3 rows.
            int numLats = 1 + (uniqueLats.Max() - uniqueLats.Min()) / 5;
            returnRow = new List<string>[numLats];
            string tileName = "";
            int k = 0;
            for (int i = uniqueLats.Max(); i >= uniqueLats.Min(); i = i - 5)
            {
                returnRow[k] = new List<string>();
                
                tileName = "";
                string lat = i.ToString();
                string latD;
                if (i < 0)
                {
                    latD = "S";
                    lat = (-i).ToString();
                }
                else
                    latD = "N";
                for (int j = uniqueLons.Min(); j <= uniqueLons.Max(); j = j + 5)
                {
                    string lon = j.ToString();
                    string lonD;
                    if (j < 0)
                    {
                        lonD = "W";
                        lon = (-j).ToString();
                    }
                    else
                        lonD = "E";
                    //ensure 2-digit latitude and 3-digit longitude
                    if (lat.Length < 2)
                        lat = "0" + lat;
                    if (lon.Length == 2)
                        lon = "0" + lon;
                    else if (lon.Length == 1)
                        lon = "00" + lon;
                    tileName = latD + lat + lonD + lon;
                    returnRow[k].Add(tileName);
                }
                k++;

            }//next N->S

            return returnRow;

        }//end GetTileRowList

        /// <summary>
        /// Gives back a grid shaped like tileRowList where each cell keeps its tile id if any entry
        /// in theTileList contains that id, and holds an empty string otherwise. That empty string
        /// is what DrawGridOfTiles reads as "no data".
        /// </summary>
        List<string>[] GetDataTileRowList(List<string> theTileList, List<string>[] tileRowList)
        {
            int numRows = tileRowList.Count();
            List<string>[] returnRow = new List<string>[numRows];


            string tstring;
            for (int i = 0; i < numRows; i++)
            {
                returnRow[i] = new List<string>();
                // Every row is assumed to have as many columns as row 0, which GetTileRowList
                // guarantees.
                for (int j = 0; j < tileRowList[0].Count; j++)
                {
                    returnRow[i].Add("");
                    tstring = tileRowList[i][j];
                    foreach (var td in theTileList)
                    {
                        // Contains matches the id anywhere in the entry, so full file names and
                        // paths also match; the first match is enough.
                        if (td.Contains(tstring))
                        {
                            returnRow[i][j] = tstring;
                            break;
                        }
                    }
                }
            }
            return returnRow;
        }//end GetDataTileRowList

        void DisableTileSelection()
        {
            AddToListButton.Enabled = false;
        }
        void EnableTileSelection()
        {
            AddToListButton.Enabled = true;
        }
        /// <summary>
        /// True when at least one of the five data types is checked and a download folder has been
        /// set.
        /// </summary>
        bool DownloadsChecked()
        {
            bool returnY = false;
            if ((gaCheckBox.Checked || dgCheckBox.Checked
                || xiCheckBox.Checked || etaCheckBox.Checked
                || haCheckBox.Checked )
                && downloadFolder != "")
                returnY = true;
            return returnY;
        }


        /// <summary>
        /// Downloads every checked data type for every listed tile, for example 3 tiles with ga and
        /// dg checked gives 6 DoDownload calls. It then clears the list and reports whether any
        /// error message was left.
        /// </summary>
        void StartDownload()
        {
            if (DownloadDirLinkLabel.Text.Trim() == "")
            {
                MessageBox.Show("No download folder selected");
            }
            else
            {
                  
                downloadFolder = DownloadDirLinkLabel.Text.Trim();
                Cursor.Current = Cursors.WaitCursor;
                downloadFolder = RectifyDirectoryPath(downloadFolder);
                // The readme is fetched into the download folder once, only when it is not already
                // there.
                string localReadmePath = downloadFolder + ggmReadmeFile;
                if (!File.Exists(localReadmePath))
                    GetFile(ggmReadmeFileDir + ggmReadmeFile, localReadmePath);
                processActive = true;
                foreach (var tile in SelectedTilesListBox.Items)
                {
                    // tileName is form-level state that DoDownload reads, so it must be set before
                    // each group of calls.
                    tileName = tile.ToString();
                    if (gaCheckBox.Checked)
                        DoDownload("ga");
                    if (dgCheckBox.Checked)
                        DoDownload("dg");
                    if (xiCheckBox.Checked)
                        DoDownload("xi");
                    if (etaCheckBox.Checked)
                        DoDownload("eta");
                    if (haCheckBox.Checked)
                        DoDownload("ha");
                }
                ClearList();
                // errorMessage is not cleared here, so the status reflects whatever error
                // DoDownload or the reading and writing steps left.
                if (errorMessage == "")
                    toolStripStatusLabel1.Text = "Process complete.";
                else
                    toolStripStatusLabel1.Text = "Process error; check the download and conversion.";
                toolStripStatusLabel2.Text = "";
                processActive = false;
                DataTypePanel.Visible = true;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Downloads one file for the current tileName and data type into a folder named after that
        /// type. It can then convert the file to ER Mapper format and delete the source. Note that
        /// downloadFolder is replaced with this per-type folder on each call.
        /// </summary>
        void DoDownload(string func)
        {
            //generate serverpath
            sourceFile = tileName + "." + func;
            string downloadPath = GetSourcePath(func) + sourceFile;
            string funcPath = func;
            // The "ha" data type is stored in a folder named "geoid"; the other types use their
            // own name as the folder name.
            if (func == "ha")
                funcPath = "geoid";
            downloadFolder = DownloadDirLinkLabel.Text + funcPath + Path.DirectorySeparatorChar;
            try
            {
                //make sure download directory exists
                if (!Directory.Exists(downloadFolder))
                    Directory.CreateDirectory(downloadFolder);

            }
            catch (Exception e)
            {
                MessageBox.Show("The Download directory cannot be created.\nError details for developer follow:\n\n" + e.ToString(),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string localTilePath = downloadFolder + sourceFile;
            if (File.Exists(localTilePath))
            {
                // Choosing No skips only this file; the loop in StartDownload goes on with the
                // next type or tile.
                DialogResult result = MessageBox.Show(sourceFile + " download already existis.\nDo you want to overwrite it?",
                    "File exists", MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
                if (result == DialogResult.No)
                    return;
                else
                    File.Delete(localTilePath);
            }
           
            tileIdLabelText = "TileID: " + tileName + " (" + func + ") -- ";
            toolStripStatusLabel2.Text = "";
            PictureProcessLabel.Text = "Data download";
            Application.DoEvents();

            // The tile picture and, in Range mode, the grid with this tile highlighted are updated
            // before the file transfer starts.
            GetPicture(tileName, func, DownloadPictureCheckBox.Checked);
            if (selectionMode == "Range" && drawGrid)
            {
                DrawGridOfTiles(rowList, dataRowList, false, tileName);
            }//selectionMode = "Range"

            

            toolStripProgressBar1.Visible = true;


            // GetFile reports failure through errorMessage, which is checked right after.
            GetFile(downloadPath, localTilePath);

            toolStripStatusLabel2.Text = "";
            toolStripProgressBar1.Visible = false;
            if (errorMessage != "")
            {
                MessageBox.Show("File download error.\n" + errorMessage);
            }
            else
            {
                if (MakeErmCheckBox.Checked)
                {

                    ReadGgmFile(func);
                    if (errorMessage == "")
                    {
                        // Converted output goes to the conversion folder, or to this data type's
                        // download folder when "same folder" is selected.
                        outputFolder = ConversionDirLinkLabel.Text;
                        if (SameFolderRadioButton.Checked)
                            outputFolder = downloadFolder;
                        WriteErmFile(func, outputFolder);
                    }
                    else
                    {
                        MessageBox.Show(errorMessage, "Problem reading GGMplus file '" + tileName + "'\n");
                    }
                }
                // The source file is kept when reading or conversion reported an error.
                if (DeleteGgmCheckBox.Checked && errorMessage == "")
                    File.Delete(localTilePath);

            }//errorMessage = ""

        }
        /// <summary>
        /// Converts each listed file in turn, then clears the list and hides the picture; it
        /// refuses to start when no output folder is given for "different folder" or when the list
        /// is empty.
        /// </summary>
        void StartConversion()
        {
            if ((DifferentFolderRadioButton.Checked && conversionFolder == "")
                    || ConversionListBox.Items.Count == 0)
            {
                MessageBox.Show("No folder specified to save converted files.");
            }
            else
            {
                foreach (var file in ConversionListBox.Items)
                {   
                    if (GgmFileIsOK(file.ToString()))
                        DoConversion(file.ToString());
                }
                ClearList();
                HidePicture();
            }
        }
        /// <summary>
        /// Converts one GGMplus file to ER Mapper format. The tile name and data type come from the
        /// file name: "N45E005.ga" gives tileName "N45E005", funcPath "ga" and output "N45E005_ga"
        /// with its "N45E005_ga.ers" header.
        /// </summary>
        void DoConversion(string ggmFile)
        {
            //get tile name
            FileInfo inputPathInfo = new FileInfo(ggmFile);
            string inputFolder = inputPathInfo.DirectoryName;
            string funcExt = inputPathInfo.Extension;
            tileName = inputPathInfo.Name.Replace(funcExt, "");
            string funcPath = funcExt.Replace(".", "");

            //get output folder if same as download folder
            if (SameFolderRadioButton.Checked)
                outputFolder = inputFolder;

            try
            {
                //make sure output directory exists
                if (!Directory.Exists(outputFolder))
                    Directory.CreateDirectory(outputFolder);
            }
            catch (Exception e)
            {
                MessageBox.Show("The conversion directory cannot be created.\nError details for developer follow:\n\n" + e.ToString(),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (ShowConversionImageCheckBox.Checked)
                GetPicture(tileName, funcPath, false);
            else
                HidePicture();
            // activeFile tells ReadGgmFile which file to read.
            activeFile = ggmFile;
            string ermFile = RectifyDirectoryPath(outputFolder) + tileName + "_" + funcPath;

            if (File.Exists(ermFile))
            {
                DialogResult result = MessageBox.Show(tileName + " in ER Mapper format already existis.\nDo you want to overwrite it?",
                    "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.No)
                    return;
                else
                {
                    // Both the data file and its .ers header are deleted so the new pair does not
                    // mix with the old one.
                    File.Delete(ermFile);
                    File.Delete(ermFile + ".ers");
                }
            }
            ReadGgmFile(funcPath);
            if (errorMessage == "")
                WriteErmFile(funcPath, outputFolder);
            else
                MessageBox.Show(errorMessage, "Problem reading GGMplus file '" + tileName + "'\n");
        }
        /// <summary>
        /// Merges the listed .ers grids into one output file once at least two files are listed and
        /// the output name is accepted.
        /// </summary>
        void StartMerge()
        {
            if (ConversionListBox.Items.Count < 2) return;
            if (CheckMergeFileName())
            {
                // ShowMergePanel is run again to recompute the functional type and tile range just
                // before merging; it leaves the start button off when the merge is refused or
                // declined.
                ShowMergePanel();
                MergeTilesPanel.Visible = true;
                if (!StartDownloadButton.Enabled) return;
                // mergeFileFunctional is the shared suffix found by ShowMergePanel, for example
                // "_ga".
                DoMerge(mergeFileFunctional);
                toolStripStatusLabel1.Text = "Compilation grid created: " + outputFolder + mergeFileName;
                toolStripStatusLabel2.Visible = false;
                ClearList();
                if (drawGrid)
                    DrawGridOfTiles(null, null, true, "");
            }
        }

        /// <summary>
        /// Adds the shared functional suffix to the base name, so an empty suffix gives just
        /// defaultMergeFileName.
        /// </summary>
        string GetDefaultMergeFileName()
        {
            return defaultMergeFileName + mergeFileFunctional;
        }
        /// <summary>
        /// this method checks that the merge file name
        /// is a new file unless overwriting is checked
        /// in which case the merge file will be deleted.
        /// </summary>
        /// <returns></returns>
        bool CheckMergeFileName()
        {
            bool returnVal = true;
            //series of checks on output file name
            outputFolder = ConversionDirLinkLabel.Text;
            string mergeFile = outputFolder + MergeFileTextBox.Text;
            if (File.Exists(mergeFile))
            {
                DialogResult result = MessageBox.Show("Compilation file name exists.\nDo you want to overwrite it?",
                    "File exists", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    MergeFileTextBox.SelectAll();
                    MergeFileTextBox.Focus();
                    returnVal = false;
                }
                else
                {
                    File.Delete(mergeFile);
                    File.Delete(mergeFile + ".ers");
                }
            }//file exists yet
            return returnVal;
        }

    }
}
