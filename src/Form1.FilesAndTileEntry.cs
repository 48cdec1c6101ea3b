/*
 * Downloads GGMplus tiles, decodes them, writes them out as raw ER Mapper rasters with .ers
 * headers, and joins saved rasters into one mosaic. It also drives the tile-ID box, the data-type
 * radio buttons and the switch between download, convert and merge modes. GetFile downloads to a
 * target path and records it in activeFile. ReadGgmFile decodes that file into g32 or g16, and
 * WriteErmFile writes those arrays back out. DoMerge later reads such rasters through GetInputFile
 * and gives the result a header from WriteErsHeader. Several methods share fields such as
 * tileName, tileExists, errorMessage, downloadCompleted and programMode, and they report progress
 * through the status strip.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace GGMplusExtractor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one mosaic grid from the tiles in mergeRowList. Each tile is 2500 x 2500 cells,
        /// so the output has tileRows*2500 lines of tileColumns*2500 cells each, written line by
        /// line. Tiles are read as little-endian values, which is the order WriteErmFile writes
        /// them in.
        /// </summary>
        private void DoMerge(string func)
        {

            #region setup informtion
            // mergeRowList is indexed as an array of lists, one list of tile names per mosaic row,
            // and the first list sets the column count. Each row list needs tileColumns names,
            // because a row writes only as many cells as its tiles supply.
            Int32 tileRows = mergeRowList.Length;  // number of rows of 2500 in the grid
            Int32 tileColumns = mergeRowList[0].Count;  // number of columns of 2500 in the grid
            Int32 count = 0;
            // These minimum values fill cells that have no tile, and they match the NullCellValue
            // strings that WriteErsHeader writes.
            Int32 nullValue32 = Int32.MinValue;
            Int16 nullValue16 = Int16.MinValue;

            // With 2 rows and 3 columns of tiles, the mosaic has 5000 lines of 7500 cells.
            Int32 numLines = tileRows * 2500;
            Int32 numCells = tileColumns * 2500;
            Byte[] signedInt32 = new byte[4];
            Byte[] signedInt16 = new byte[2];

            // Both line buffers are allocated, but only the one that matches bytesPerCell is
            // filled and written.
            Int32[] lineData = new Int32[numCells];
            Int16[] lineData16 = new Int16[numCells];

            
            // The output path is built by plain concatenation, so the folder must end in a
            // directory separator.
            outputFolder = RectifyDirectoryPath(ConversionDirLinkLabel.Text);
            string file = outputFolder + MergeFileTextBox.Text;
            func = func.Substring(1, 2);  // drop the '_' that precedes it in the file name
            Int32 bytesPerCell = 0;
            // "ga" and "ha" tiles are stored as Int32 and every other data type as Int16. This
            // must agree with the choice made in WriteErmFile and WriteErsHeader.
            if (func == "ga" || func =="ha") bytesPerCell = 4; else bytesPerCell = 2;
            // The writer replaces any file of the same name, and the header is written only after
            // this file is closed.
            BinaryWriter bw = new BinaryWriter(File.Open(file, FileMode.Create));

            Int32 lineCount = 0;
            Int32 lineOffset = 0;
            toolStripProgressBar1.Visible = true;
            toolStripStatusLabel1.Text = "Making compilation grid ... ";
            string fileID;
            #endregion setup informtion

            int pbCount = 0;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = 100;

            #region do it
            // Lines are produced top row of tiles first. Within each row, line n of every tile is
            // read in turn and the pieces are laid side by side.
            for (int row = 0; row < tileRows; row++)
            {
                // lineOffset is the byte offset of the current line within each tile file. It
                // restarts at 0 for every row of tiles, because each tile file starts at its own
                // top line.
                lineOffset = 0;
                for (int line = 0; line < 2500; line++)
                {
                    // lineCount is the next cell position in the line buffer, and it moves 2500
                    // cells for each tile, whether the tile is read or padded.
                    lineCount = 0;
                    // The buffer is reset to nulls for every line, so a missing tile leaves null
                    // cells rather than values from the previous line.
                    for (int x = 0; x < numCells; x++) // important
                    {
                        lineData[x] = nullValue32;
                        lineData16[x] = nullValue16;
                    }

                    toolStripStatusLabel2.Text = "Writing line #: " + (count+1).ToString() + " of " + numLines.ToString();
                    // numLines / 100 is zero when the mosaic has fewer than 100 lines, and the
                    // modulo would then throw DivideByZeroException. With tileRows >= 1 there are
                    // at least 2500 lines, so the divisor is at least 25.
                    if (count % (numLines / 100) == 0)
                    {
                        // numLines is always a multiple of 2500, so the divisor is exactly 25 *
                        // tileRows and this branch runs 100 times. It sets values 0 to 99, which
                        // stay within Maximum.
                        toolStripProgressBar1.Value = pbCount;
                        pbCount++;
                    }
                    Application.DoEvents();
                    foreach (string tileName in mergeRowList[row])
                    {

                        // GetInputFile returns an empty string when no listed file matches, and
                        // File.Exists then returns false, so that tile is padded.
                        fileID = GetInputFile(tileName);
  
                        if (!File.Exists(fileID))  // no tile on disk! pad out will blanks
                        {
                             lineCount += 2500;
                        }
                        else
                        {
                            // Each tile file is opened and closed once per output line, so a tile
                            // is reopened 2500 times during a merge.
                            using (BinaryReader br = new BinaryReader(File.Open(fileID, FileMode.Open, FileAccess.Read)))
                            {
                                // Tiles have no header, so line n of a tile starts at n * 2500 *
                                // bytesPerCell bytes. For a 32-bit tile, line 3 starts at 30000.
                                br.BaseStream.Seek(lineOffset, System.IO.SeekOrigin.Begin);

                                for (int i = 0; i < 2500; i++)
                                {
                                    // ReadBytes and BitConverter give a little-endian value on a
                                    // little-endian machine, which matches the order BinaryWriter
                                    // used in WriteErmFile.
                                    if (bytesPerCell == 4)
                                    {
                                        signedInt32 = br.ReadBytes(4);
                                        lineData[lineCount] = BitConverter.ToInt32(signedInt32, 0);
                                    }
                                    else
                                    {
                                        signedInt16 = br.ReadBytes(2);
                                        lineData16[lineCount] = BitConverter.ToInt16(signedInt16, 0);

                                    }
                                    lineCount++;
                                }
                                br.Close();
                            }

                        }
                    }
                    // write the compilation (horizontal) row!

                    for (int i = 0; i < lineCount; i++)
                    {
                        // BinaryWriter writes little-endian, which agrees with the ByteOrder
                        // LSBFirst line in the header.
                        if (bytesPerCell == 4) bw.Write(lineData[i]); else bw.Write(lineData16[i]);
                    }
                    
                    // Each tile line takes 2500 * bytesPerCell bytes, so the offset grows by 10000
                    // bytes for 32-bit cells and 5000 for 16-bit cells.
                    lineOffset += 2500 * bytesPerCell;
                    count++;
                }
            }
            bw.Close();


            #endregion do it



            #region write ers header


            // work out compilation corner
            Int32 tmp = 0;
            // The header corner comes from the first tile of the first row. Characters 2-3 of the
            // name are latitude, character 1 is N or S, character 4 is E or W and characters 5-7
            // are longitude.
            String sLat = mergeRowList[0][0].Substring(1, 2);
            if ((mergeRowList[0][0].Substring(0, 1)) == "S")
            {
                // Five is added to the northern latitude or taken from the southern one, so N45
                // gives 50 and S20 gives -15. This matches the registration value WriteErmFile
                // computes for a single tile.
                tmp = Int32.Parse(sLat) - 5;
                sLat = "-" + tmp.ToString();
            }
            else
            {
                tmp = Int32.Parse(sLat) + 5;
                sLat = tmp.ToString();
            }
            // Longitude is kept as its three digits, with a leading minus for W, so E010 gives
            // "010" and W075 gives "-075".
            String sLng = mergeRowList[0][0].Substring(4, 3);
            if (mergeRowList[0][0].Substring(3, 1) == "W") sLng = "-" + sLng;

            // Only the bare file name is passed on, because WriteErsHeader joins it to
            // outputFolder and adds ".ers" itself.
            FileInfo fi = new FileInfo(file);
            file = fi.Name;
            mergeFileName = file;
            WriteErsHeader(outputFolder,file,sLat,sLng,func,numLines,numCells);
            #endregion
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Returns the first ConversionListBox entry whose text contains the tile name, with ".ers"
        /// removed to give the raw data file path. Returns an empty string when nothing matches.
        /// </summary>
        private String GetInputFile(string file)
        {

            String inputFileFullPath="";
            foreach (Object item in ConversionListBox.Items)
            {
                if (item.ToString().Contains(file))
                {
                    // The match is a plain substring test, so the first entry containing the name
                    // wins, even if a later entry holds another data type for the same tile.
                    inputFileFullPath = item.ToString().Replace(".ers", "");
                    break;
                }
            }

            return inputFileFullPath;
        }

        /// <summary>
        /// Writes g32 or g16 to saveFolder as tileName_func, with no extension, then writes the
        /// matching .ers header next to it. Any exception is shown in a message box and stored in
        /// errorMessage.
        /// </summary>
        private void WriteErmFile(string func, string saveFolder)
        {

            Cursor.Current = Cursors.WaitCursor;
            // tileName is a shared field, so it must already name the tile whose data is held in
            // g32/g16.
            String fileName = tileName;
            saveFolder = RectifyDirectoryPath(saveFolder);

            // write progress bar
            toolStripStatusLabel1.Visible = true;
            toolStripStatusLabel2.Visible = true;
            toolStripStatusLabel1.Text = tileIdLabelText;
            toolStripStatusLabel2.Text = "Writing ER Mapper file ...";
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = 100;
            toolStripProgressBar1.Value = 0;
            int toolBarUpdate = 0;

            // The raw file has no extension, and its header is the same path with ".ers" added, as
            // the deletes below show.
            string saveErm = saveFolder + fileName + "_" + func;
            try
            {
                if (File.Exists(saveErm))
                {
                    DialogResult dlgresult;
                    dlgresult = MessageBox.Show(fileName + " in ER Mapper format already existis." + "\n" + "Do you want to overwrite it?", "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    // Returning here leaves both existing files in place.
                    if (dlgresult == DialogResult.No) return;
                    File.Delete(saveErm);
                    File.Delete(saveErm + ".ers");
                }


                BinaryWriter bw = new BinaryWriter(File.Open(saveErm, FileMode.Create));
                // Output line k is built from element 2499-k of each of the 2500 input rows. The
                // order in which ReadGgmFile filled the array is transposed here, and its lines
                // are reversed.
                for (int y = 2499; y >= 0; y--)
                {
                    // For y from 2499 down to 0, y % 25 == 0 holds 100 times, so the bar moves
                    // from 1 to 100.
                    if (y % 25 == 0) // update every 1 percent
                    {
                        toolBarUpdate++;
                        toolStripProgressBar1.Value = toolBarUpdate;
                    }

                    for (int x = 0; x < 2500; x++)
                    {
                        // As in DoMerge and WriteErsHeader, only "ga" and "ha" use 32-bit cells.
                        if      (func == "ga" || func =="ha") bw.Write(g32[x, y]);
                        else bw.Write(g16[x, y]);

                    }


                }
                bw.Close();

                #region create ers file
                // The tile name gives the corner the header registers. Northern latitude gains 5
                // and southern latitude loses 5 and becomes negative, so N45 gives 50 and S20
                // gives -15.
                string lat = tileName.Substring(1, 2);
                if (tileName.Substring(0, 1) == "S")
                {
                    int i = Int32.Parse(lat) - 5;
                    lat = "-" + i.ToString();
                }
                else
                {
                    lat = (Int32.Parse(lat) + 5).ToString();
                }

                // Longitude is passed as its three digits, with a leading minus for W.
                String lng = tileName.Substring(4, 3);
                if (tileName.Substring(3, 1) == "W") lng = "-" + lng;
                fileName = tileName + "_" + func;
                // Both raster dimensions are 2500 for a single tile.
                WriteErsHeader(saveFolder,fileName, lat,lng,func,2500,2500);
                toolStripStatusLabel1.Text = "Done!";
                #endregion
            }
            catch (Exception e)
            {
                // Errors from any step, including the overwrite prompt and the header write, end
                // up here.
                errorMessage = e.ToString();
                MessageBox.Show("Write ERM file error." + "\n" + e.ToString());
            }

            toolStripProgressBar1.Visible = false;
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
            Cursor.Current = Cursors.Default;
        }



        /// <summary>
        /// Writes the ER Mapper header as saveFolder + filename + ".ers", describing a one-band
        /// lat/long WGS84 raster with no header offset. lines and cells must match what was written
        /// to the data file.
        /// </summary>
        private void WriteErsHeader(string saveFolder, string filename, string lat, string lng, string func, int lines, int cells)
        {

            string cellType ="" , noData ="" ;
            // The null strings are Int32.MinValue and Int16.MinValue, the values DoMerge uses to
            // pad missing tiles.
            if (func == "ga" || func == "ha") 
            { cellType = "Signed32BitInteger"; noData = "-2147483648"; }
            else {cellType = "Signed16BitInteger"; noData = "-32768"; }

            string dateString;
            string headerFile;
            // The timestamp is taken in UTC and labelled GMT in the LastUpdated line.
            DateTime d = DateTime.Now;
            d = d.ToUniversalTime();
            dateString = d.ToString(@"ddd MMM dd  HH:mm:ss 'GMT' yyyy ");
            headerFile = saveFolder +  filename + ".ers";
            // The old header is deleted first because the writer below opens in append mode, so
            // the new header starts from an empty file.
            if (File.Exists(headerFile)) File.Delete(headerFile);
            StreamWriter objWriter = new StreamWriter(headerFile, true);
            objWriter.WriteLine("DatasetHeader Begin");
            objWriter.WriteLine("\tLastUpdated\t= " + dateString);
            objWriter.WriteLine("    Version\t= \"11.0\"");
            objWriter.WriteLine("\tDataSetType\t= ERStorage");
            objWriter.WriteLine("\tDataType\t= Raster");
            objWriter.WriteLine("\tHeaderOffset\t= 0");
            objWriter.WriteLine("\tCoordinateSpace Begin");
            objWriter.WriteLine("\t\tProjection\t= \"GEODETIC\" ");
            objWriter.WriteLine("\t\tCoordinateType\t= LATLONG ");
            objWriter.WriteLine("\t\tDatum\t= \"WGS84\" ");
            objWriter.WriteLine("\t\tRotation\t= 0:0:0 ");
            objWriter.WriteLine("\tCoordinateSpace End");
            // LSBFirst matches the little-endian output of BinaryWriter in WriteErmFile and
            // DoMerge.
            objWriter.WriteLine("\tByteOrder\t= LSBFirst");
            objWriter.WriteLine("\tRasterInfo Begin");
            objWriter.WriteLine("\t\tCellType\t= " + cellType);
            objWriter.WriteLine("\t\tNrOfLines\t= " + lines.ToString());
            objWriter.WriteLine("\t\tNrOfCellsPerLine\t= " + cells.ToString());
            objWriter.WriteLine("\t\tNrOfBands\t= 1");
            objWriter.WriteLine("\t\tNullCellValue\t= " + noData);
            objWriter.WriteLine("\t\tCellInfo Begin");
            // Cells are 0.002 degrees, so a 2500-cell tile spans 5 degrees, the step RectifyTileId
            // snaps tile names to.
            objWriter.WriteLine("\t\t\tXdimension\t= 0.002");
            objWriter.WriteLine("\t\t\tYdimension\t= 0.002");
            objWriter.WriteLine("\t\tCellInfo End");
            // Cell 0,0 is registered at the lat and lng passed in. The callers compute these from
            // the tile name.
            objWriter.WriteLine("\t\tRegistrationCellX\t= 0");
            objWriter.WriteLine("\t\tRegistrationCellY\t= 0");
            objWriter.WriteLine("\t\tRegistrationCoord Begin");
            objWriter.WriteLine("\t\t\tLongitude\t= " + lng +":0:0");
            objWriter.WriteLine("\t\t\tLatitude\t= " + lat +":0:0");
            objWriter.WriteLine("\t\tRegistrationCoord End");
            objWriter.WriteLine("\tRasterInfo End");
            objWriter.WriteLine("DatasetHeader End");
            objWriter.Flush();
            objWriter.Close();
        }

        /// <summary>
        /// Builds the download folder URL for a data type and also stores the base path in the
        /// sourcePath field. "ha" data lives in the "geoid" folder.
        /// </summary>
        private string GetSourcePath(string func)
        {

            sourcePath = GGmDataSourceLinkLabel.Text;
            // A URL path separator is added here, not Path.DirectorySeparatorChar, because the
            // result is used to build a download URI.
            if (sourcePath.Substring(sourcePath.Length - 1, 1) != "/") sourcePath += "/";
            if (func == "ha") func = "geoid";
            return sourcePath + func +"/";

        }

        /// <summary>
        /// Returns the chosen folder, or null if the dialog is cancelled, or an empty string if
        /// showing the dialog throws.
        /// </summary>
        private string GetFolderPath()
        {
            string folderPath = "";
            try
            {
                folderBrowserDialog1.SelectedPath = DownloadDirLinkLabel.Text;
                folderPath = folderBrowserDialog1.ShowDialog() == DialogResult.OK ?
                       folderBrowserDialog1.SelectedPath : null;
            }
            catch (Exception ee)
            {
                errorMessage = ee.ToString();
            }
            return folderPath;
        }

        /// <summary>
        /// Downloads source to target without blocking the message loop, and returns only after
        /// Completed sets downloadCompleted. Errors are left in errorMessage rather than thrown.
        /// </summary>
        private void GetFile(string source, string target)
        {

            // These flags are reset before the download starts, so a value left from an earlier
            // download cannot end the wait loop at once.
            errorMessage = "";
            downloadCompleted = false;
            toolStripStatusLabel1.Visible = true;
            toolStripStatusLabel2.Visible = true;

            // don't turn on progress bar for pictures
            if (!target.ToLower().Contains(".png")) toolStripProgressBar1.Visible = true;

            try
            {
                // The handlers are removed before they are added, so the shared webClient keeps
                // one subscriber of each.
                webClient.DownloadFileCompleted -= new AsyncCompletedEventHandler(Completed);
                webClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(ProgressChanged);
                webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
                // DownloadFileAsync returns at once, and completion is signalled through the
                // Completed handler.
                webClient.DownloadFileAsync(new Uri(source), target);
                activeFile = target;  // set this after the download to the destination file
                                      // so that multi thread conversions don't fight over which file to convert
            }
            catch (Exception e)
            {
                errorMessage = e.ToString();
                downloadCompleted = true;
            }

            // The loop pumps window messages with DoEvents until Completed runs. When the download
            // could not start, the catch has already set downloadCompleted, so the loop exits
            // after one pass.
            do
            {
                toolStripStatusLabel1.Text = tileIdLabelText;
                if (target.ToLower().Contains(".png")) toolStripStatusLabel2.Text = "Fetching tile image from GGMplus site... ";
                else toolStripStatusLabel2.Text = "Download in progress.... ";
                Application.DoEvents();

            } while (!downloadCompleted);
        }

        /// <summary>
        /// Runs for each progress event from webClient and moves the bar to the reported
        /// percentage.
        /// </summary>
        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            toolStripProgressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// An error or cancellation still sets downloadCompleted, so the wait loop in GetFile
        /// always ends. The cause is kept in errorMessage.
        /// </summary>
        void Completed(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null) errorMessage = e.Error.ToString();
            downloadCompleted = true;
        }

        /// <summary>
        /// Adds a trailing directory separator if one is missing. An empty string throws in Substring.
        /// </summary>
        private string RectifyDirectoryPath(string path)
        {
            if (path.Substring(path.Length - 1, 1) != Path.DirectorySeparatorChar.ToString()) path += Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>
        /// Reads the 2500 x 2500 big-endian tile named by activeFile into g32 for "ga"/"ha", or
        /// into g16 otherwise. A full file is 25,000,000 or 12,500,000 bytes.
        /// </summary>
        private void ReadGgmFile(string func)
        {
            Cursor.Current = Cursors.WaitCursor;

            errorMessage = "";
            toolStripStatusLabel1.Text = "TileID: " + tileName + " (" + func + ") -- ";
            toolStripStatusLabel2.Text = " ";
            byte[] signedInt32 = new byte[4];
            byte[] signedInt16 = new byte[2];

            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = 100;
            int pbCount = 0;

            // The file is opened with the default FileAccess.ReadWrite.
            using (BinaryReader br = new BinaryReader(File.Open(activeFile, FileMode.Open)))
            {
                try
                {
                    for (int row = 0; row < 2500; row++)
                    {
                        toolStripStatusLabel2.Text = "Reading GGMplus tile ... " + row.ToString() + "/2500" + "   ";
                        // With rows 0 to 2499, this updates the bar 100 times, to values 1 to 100.
                        if (row % 25 == 0)
                        {
                            pbCount++;
                            toolStripProgressBar1.Value = pbCount;
                        }
                        Application.DoEvents();
                        for (int line = 0; line < 2500; line++)
                        {
                            // The outer loop index becomes the first array index, so the first
                            // 2500 values of the file fill g32[0, 0..2499].
                            if (func == "ga" || func == "ha")
                            {
                                signedInt32 = br.ReadBytes(4);
                                // The source bytes are big-endian. Reversing them lets
                                // BitConverter decode them correctly on a little-endian machine.
                                Array.Reverse(signedInt32);
                                g32[row, line] = BitConverter.ToInt32(signedInt32, 0);
                            }
                            else
                            {
                            
                                signedInt16 = br.ReadBytes(2);
                                Array.Reverse(signedInt16);
                                g16[row, line] = BitConverter.ToInt16(signedInt16, 0);
                            }
                        }
                    }
                    toolStripStatusLabel2.Visible = false;
                }
                catch (Exception e)
                {
                    // If the file is short, ReadBytes returns fewer bytes and BitConverter throws.
                    // The array is then left partly filled, and the error is kept in errorMessage.
                    errorMessage = e.ToString();
                }
                Application.DoEvents();
            }
            toolStripProgressBar1.Visible = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads fieldSize bytes and returns them in little-endian order. For big-endian input,
        /// bytes are stored from the last index down, so the first byte read ends up last.
        /// </summary>
        public static byte[] ReadBytes(BinaryReader reader, Int32 fieldSize, ByteOrder byteOrder)
        {
            byte[] value = new byte[fieldSize];

            if (byteOrder == ByteOrder.LittleEndian)
                return reader.ReadBytes(fieldSize);
            else
            {
                // For fieldSize 4 and input bytes A B C D, the result is D C B A.
                for (int i = fieldSize - 1; i > -1; i--)
                    value[i] = reader.ReadByte();

                return value;
            }
        }


        /// <summary>
        /// Reads a 32-bit integer in either byte order. Big-endian bytes are reversed by ReadBytes
        /// before BitConverter decodes them on a little-endian machine.
        /// </summary>
        public static Int32 ReadInt32(BinaryReader reader, ByteOrder byteOrder)
        {
            if (byteOrder == ByteOrder.LittleEndian)
            {
                return reader.ReadInt32();
            }
            else
            {
                return BitConverter.ToInt32(ReadBytes(reader, 4, ByteOrder.BigEndian), 0);
            }
        }

        /// <summary>
        /// Validates and normalises a tile ID once seven characters have been typed, then shows the
        /// tile's image or caption and enables AddToListButton if the tile exists.
        /// </summary>
        private void TileIdTextBox_TextChanged(object sender, EventArgs e)
        {

            
            // Any other length clears the error and disables adding, so a partly typed ID never
            // reaches the parsing below.
            if (TileIdTextBox.Text.Length != 7)
            {
                TileNameErrorLabel.Text = "";
                AddToListButton.Enabled = false;
                return;
            }

            // The handler detaches itself because setting TileIdTextBox.Text below would raise
            // TextChanged again. It is reattached at the end.
            TileIdTextBox.TextChanged -= new EventHandler(TileIdTextBox_TextChanged);
            Cursor.Current = Cursors.WaitCursor;

            // RectifyTileId may snap the ID to a 5-degree grid, so the box is updated to show the
            // ID actually looked up.
            string tID = TileIdTextBox.Text.ToUpper().Trim(); tID = RectifyTileId(tID);
            TileIdTextBox.Text = tID;
            pictureBox1.Image = null;
            PictureProcessLabel.Text = "Tile selection";

            // ParseTileID also sets tileExists, and GetPicture checks that flag before
            // downloading.
            if (ParseTileID(tID))
            {
                string func = CheckedRadioButton();
                if (GgmImageCheckBox.Checked)
                {

                    DataTypePanel.Enabled = true;

                    // if drawing tiles on grid, then redraw grid without hilited tiles
                    if (GridPanel.Visible) DrawGridOfTiles(null, null, true, "");
                    // The image is downloaded to the temporary picture file and deleted after
                    // display.
                    GetPicture(tID, func, false);
                    
                }
                else
                {

                    DataTypePanel.Enabled = false;
                    PictureCaptionLabel.Text = "Tile: " + tID + " -- " + "'" + func + "'" + " data type (no image)";

                }
                AddToListButton.Enabled = true;
            }
            else
            {
                // An "ERROR" text means RectifyTileId rejected the format, so that message is kept
                // rather than replaced by "not found".
                if (TileNameErrorLabel.Text.Contains("ERROR"))
                {
                    PictureCaptionLabel.Text = "";
                }
                else
                {
                    DataTypePanel.Enabled = false;
                    PictureCaptionLabel.Text = "Tile not found...";
                    TileNameErrorLabel.Text = "Tile ID not found in GGMplus data store";
                    toolStripStatusLabel1.Text = "TileID: " + tID + " -- " + "Not found";
                }
            }
            // The handler is reattached on every path past the length check, including the
            // not-found branch.
            TileIdTextBox.TextChanged += new EventHandler(TileIdTextBox_TextChanged);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks the N/S, E/W and digit fields of a 7-character tile ID and snaps it to the
        /// 5-degree grid. On a format error, it sets TileNameErrorLabel and returns the ID
        /// unchanged.
        /// </summary>
        private string RectifyTileId(string tileId)
        {
            string rectifiedId = tileId;

            string sLat = tileId.Substring(1, 2);
            Int32 intLat;
            bool ParseLat = Int32.TryParse(sLat, out intLat);

            string sLng = tileId.Substring(4, 3);
            Int32 intLng;
            bool ParseLng = Int32.TryParse(sLng, out intLng);

            Int32 tmp = 0;

            string testNS = tileId.Substring(0, 1).ToUpper();
            string testEW = tileId.Substring(3, 1).ToUpper();

            // The checks run in order and report only the first failure.
            if (testNS != "N" && testNS != "S")
            {
                TileNameErrorLabel.Text = "ERROR: Tile name must start with 'N' or 'S'";
            }
            else if (testEW != "E" && testEW != "W")
            {
                TileNameErrorLabel.Text = "ERROR: Character 4 must be 'E' or 'W'";
            }
            else if (!ParseLat)
            {
                TileNameErrorLabel.Text = "ERROR: Characters 2 and 3 must be numeric";
            }
            else if (!ParseLng)
            {
                TileNameErrorLabel.Text = "ERROR: Characters 5 - 7 must be numeric";
            }
            else if (intLat > 60)
            {
                TileNameErrorLabel.Text = "ERROR: Latitude (characters 2-3) must be <= 60";
            }
            else
            {
                // Northern latitudes round down to a multiple of 5 and southern ones round up, so
                // N47 becomes N45, S47 becomes S50 and S03 becomes S05.
                tmp = intLat % 5;
                if (testNS == "S")
                {
                    if (tmp > 0) intLat += 5 - tmp;
                }
                else intLat -= tmp;
                // A southern latitude of 0 is written as N, so S00 becomes N00.
                if (intLat == 0 && testNS =="S") testNS = "N";
                sLat = intLat.ToString();
                if (intLat < 10) sLat = "0" + sLat;

                // Longitude is clamped before snapping, so E183 and W183 both become 180.
                if (intLng >= 180) intLng = 180;

                // As with latitude, E rounds down and W rounds up, so "N47E012" becomes "N45E010"
                // and "S02W003" becomes "S05W005".
                tmp = intLng % 5;
                if (testEW == "W")
                {
                    if (tmp > 0) intLng += 5 - tmp;
                }
                else intLng -= tmp;                
                // W000 becomes E000, so zero longitude has one name.
                if (intLng == 0 && testEW == "W") testEW = "E";

                sLng = intLng.ToString();
                // Longitude is zero-padded to three digits, so 5 gives "005" and 45 gives "045".
                if (intLng < 100 && intLng >= 10) sLng = "0" + sLng;
                else if (intLng < 10) sLng = "00" + sLng;


                rectifiedId = testNS + sLat + testEW + sLng;
                TileNameErrorLabel.Text = "";
            }


            return rectifiedId;
        }

        /// <summary>
        /// Returns the text of the first checked data-type radio button, or an empty string if none
        /// is checked.
        /// </summary>
        private string CheckedRadioButton()
        {
            string function = "";
            
            if (gaRadioButton.Checked) function = gaRadioButton.Text;
            else if (dgRadioButton.Checked) function = dgRadioButton.Text;
            else if (xiRadioButton.Checked) function = xiRadioButton.Text;
            else if (etaRadioButton.Checked) function = etaRadioButton.Text;
            else if (haRadioButton.Checked) function = haRadioButton.Text;
            else if (offRadioButton.Checked) function = offRadioButton.Text;

            return function;
        }

        /// <summary>
        /// Downloads the tile's PNG for a data type and shows it. With savePic, the file is kept as
        /// tile_func.png in downloadFolder; otherwise it goes to the temporary picture name and is
        /// deleted once shown.
        /// </summary>
        private void GetPicture(string tile, string func, bool savePic)
        {

            // tileExists is set by ParseTileID, so an ID that failed lookup does not start a
            // download.
            if (!tileExists) return;  // in case radio button used otherwise
            errorMessage = "";
            pictureBox1.Image = null;
            string source;
            Image img;

            // For tile N45E010 and "ga", the URL ends in "ga/N45E010.ga.png", and "ha" images come
            // from the "geoid" folder.
            source = GetSourcePath(func) + tile + "." + func + ".png";

            if (savePic)

                 downloadPicFile = downloadFolder + tile + "_" + func + ".png";
            else downloadPicFile = downloadFolder + tempTilePic;
            try
            {
                GetFile(source, downloadPicFile);
                img = GetCopyImage(downloadPicFile);
                pictureBox1.Image = img;
                PictureCaptionLabel.Text = "Tile: " + tile + " -- " + "'" + func + "'" + " data type image";
                TileNameErrorLabel.Text = "";

                ShowPictureLabels();

                // The delete works because GetCopyImage has already released its lock on the file.
                if (!savePic && downloadPicFile.Contains(tempTilePic))
              if (File.Exists(downloadPicFile)) File.Delete(downloadPicFile);   // we dont need this saved after we display it.

            }
            catch (Exception e)
            {
                errorMessage = e.ToString();
            }

            toolStripStatusLabel2.Text = "";
            Application.DoEvents();

        }

        /// <summary>
        /// Checks the radio button for a data type without running functRadioCheckedChanged. A
        /// value with no matching case leaves the buttons unchanged.
        /// </summary>
        private void SetFunctRadio(string func)
        {
            // Without this, setting Checked would raise CheckedChanged and start an image
            // download.
            SuspendFunctRadioEvent();

            switch (func)
            {
                case "ga":
                    gaRadioButton.Checked = true;
                    break;
                case "dg":
                    dgRadioButton.Checked = true;
                    break;
                case "xi":
                    xiRadioButton.Checked = true;
                    break;
                case "eta":
                    etaRadioButton.Checked = true;
                    break;
                case "ha":
                    haRadioButton.Checked = true;
                    break;
                case "off":
                    offRadioButton.Checked = true;
                    break;
            }
            ResumeFunctRadioEvent();
        }

        /// <summary>
        /// Returns an in-memory copy of the image. The using block disposes the file-backed image
        /// so the file can be deleted afterwards.
        /// </summary>
        private Image GetCopyImage(string path)
        {
            // This is way of reading an image so as not to keep the file locked for later deletion
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
            {
                Bitmap newBitMap = new Bitmap(img);
                return newBitMap;
            }
        }

        /// <summary>
        /// Sets tileExists and returns whether tileID occurs in tileList.
        /// </summary>
        private bool ParseTileID(string tileID)
        {
            tileExists = true;
            string tileToFind = "";
            try
            {
                // Single throws when there is no match or when there is more than one match, so a
                // duplicated entry also counts as not found.
                tileToFind = tileList.Single(s => s == tileID);
            }
            catch
            {
                tileExists = false;
            }

            return tileExists;
        }


        private void ContactLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:" + ContactLinkLabel.Text);
        }

        /// <summary>
        /// Shows the image for the newly chosen data type. CheckedChanged fires for both the button
        /// being cleared and the one being set, and only the checked one acts.
        /// </summary>
        private void functRadioCheckedChanged(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            // No image is shown in merge mode, or in convert mode while the conversion list is
            // empty.
            if (programMode == "Merge") return;
            if (programMode == "Convert" && ConversionListBox.Items.Count == 0) return;
            RadioButton RadioSender = sender as RadioButton;
            string func = RadioSender.Text;
            string tileId = "";
            PictureCaptionLabel.Text = "";

            if (programMode == "Download")
            {
                tileId = TileIdTextBox.Text;
                if (selectionMode == "Tile") tileId = TileIdTextBox.Text;
                else if (selectionMode == "Range") tileId = SelectedTilesListBox.SelectedItem.ToString();
                PictureProcessLabel.Text = "Tile selection";
            }
           else if (programMode == "Convert")
           {

                tileId = SelectedConversionListTile();
                PictureProcessLabel.Text = "Tile conversion";
           }
                

            // Choosing "off", or having no tile selected, clears the picture instead of
            // downloading.
            if (RadioSender.Checked)
            {
                if (func != "off" && tileId != "")
                    GetPicture(tileId, func, false);
                else
                {
                    pictureBox1.Image = null;
                    PictureCaptionLabel.Text = "Image display off";
                }
            }
            Cursor.Current = Cursors.Default;
        }


        

        /// <summary>
        /// Re-runs the tile-ID logic so the image is shown or hidden to match the check box. The
        /// handler does not use its sender or arguments.
        /// </summary>
        private void GgmImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TileIdTextBox_TextChanged(null, null);
        }

        /// <summary>
        /// Returns the tile ID from the selected conversion entry, taken as the first 7 characters
        /// of its file name, or an empty string if nothing is selected.
        /// </summary>
        private string SelectedConversionListTile()
        {
            string tileId = "";
            if (ConversionListBox.SelectedItems.Count > 0)
            {
                tileId = ConversionListBox.SelectedItem.ToString();
                FileInfo fi = new FileInfo(tileId);
                tileId = fi.Name.Substring(0, 7);
            }
            return tileId;
        }

        /// <summary>
        /// Splits the selected conversion entry into its folder, tile ID, data type and extension.
        /// All outputs are empty when nothing is selected.
        /// </summary>
        private void GetConversionListSelectedTileInfo(out string directory, out string tileName, out string func, out string extension)
        {

            string path = "";
            string file = "";
            directory = "";
            tileName = "";
            func = "";
            extension = "";

            if (ConversionListBox.SelectedItems.Count > 0)
            {

                path = ConversionListBox.SelectedItem.ToString();
                FileInfo fi = new FileInfo(path);
                directory = fi.DirectoryName + Path.DirectorySeparatorChar;
                file = fi.Name;
                extension = fi.Extension;
                // For "N45E010_ga.ers", this gives file "N45E010_ga" and extension "ers", and then
                // tile "N45E010" and func "ga".
                file = file.Replace(extension, "");
                tileName = file.Substring(0, 7);
                extension = extension.Replace(".", "");

                // The data type starts at index 8, after the underscore. For a name with no
                // suffix, such as "N45E010.ga", it is taken from the extension.
                if (file.Length > 7) func = file.Substring(8, file.Length - 8);
                else func = extension;

            }
        }

        /// <summary>
        /// Updates the start button only when tiles are listed, enabling it only if
        /// DownloadsChecked returns true.
        /// </summary>
        private void DownloadCheckbox_Checked(object sender, EventArgs e)
        {

            if (SelectedTilesListBox.Items.Count > 0)
            {
                if (DownloadsChecked()) StartDownloadButton.Enabled = true;
                else StartDownloadButton.Enabled = false;
            }
        }

        private void WorkingDirLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(workingFolder);
        }

        private void GGmDataSourceLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(ggmSourcePath);
        }

        private void SuspendFunctRadioEvent()
        {
            gaRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
            dgRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
            xiRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
            etaRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
            haRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
            offRadioButton.CheckedChanged -= new EventHandler(functRadioCheckedChanged);
        }

        private void ResumeFunctRadioEvent()
        {
            gaRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            dgRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            xiRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            etaRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            haRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);
            offRadioButton.CheckedChanged += new System.EventHandler(this.functRadioCheckedChanged);


        }

        private void SelectedTilesListBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Adds each dropped path to the tile list as it is, and selects the first entry.
        /// </summary>
        private void SelectedTilesListBox_DragDrop(object sender, DragEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // DragEnter allows the drop only when file-drop data is present, so this cast receives
            // file paths.
            string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in filePaths) SelectedTilesListBox.Items.Add(file);
            if (SelectedTilesListBox.Items.Count > 0)
            {
                StartDownloadButton.Enabled = true;
                SelectedTilesListBox.SelectedIndex = 0;
                
            }
            Cursor.Current = Cursors.Default;
        }

        private void ConversionListBox_DragEnter(object sender, DragEventArgs e)
        {

        }

        private void ConversionListBox_DragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Resets lists, panels and folder controls, then sets up the mode named by the sender's
        /// Name.
        /// </summary>
        private void ConversionOption_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers are detached because the resets below change checked states and would
            // otherwise re-enter this method or the image handler.
            DownloadAndConvertRadioButton.CheckedChanged -= new EventHandler(ConversionOption_CheckedChanged);
            ConvertPreviousRadioButton.CheckedChanged -= new EventHandler(ConversionOption_CheckedChanged);
            ShowConversionImageCheckBox.CheckedChanged -= new EventHandler(ShowConversionImageCheckBox_CheckedChanged);

            ShowConversionImageCheckBox.Checked = false;
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";

            MergeLinesLabel.Visible = false; MergeLinesNumLabel.Visible = false; MergeCellsLabel.Visible = false; MergeCellsNumLabel.Visible = false;
            DownloadFolderButton.Enabled = true;
            DownloadDirLinkLabel.Enabled = true;
            OutputFolderButton.Enabled = true;
            ConversionDirLinkLabel.Enabled = true;


            if (ConversionListBox.Items.Count > 0) ConversionListBox.Items.Clear();
            SelectedTilesListBox.Items.Clear();
            HideNumTilesInList();
            MergeTilesPanel.Enabled = false;
            TileEntryPanel.Enabled = false;
            TileRangePanel.Enabled = false;
            DrawGridOfTiles(null, null, true, "");

            // The switch uses the sender's Name, so the control names in the cases must match the
            // designer names.
            RadioButton RadioSender = sender as RadioButton;

            switch (RadioSender.Name)
            {
                case "DownloadAndConvertRadioButton":
                    SetupDownloadMode();
                    break;

                case "ConvertPreviousRadioButton":
                    SetupConvertMode();
                    break;

                case "MergePreviousErmRadioButton":

                    SetupMergeMode();
                    break;
            }

            // Convert and merge modes need listed files before anything can start.
            if (programMode != "Download" &&  ConversionListBox.Items.Count == 0)
            {
                HidePicture();
                StartDownloadButton.Enabled = false;
            }

            // Re-running the same-folder handler lets it update the folder controls for the new
            // mode.
            if (SameFolderRadioButton.Checked)  SameFolderRadioButton_CheckedChanged(null, null);
            ShowConversionImageCheckBox.CheckedChanged += new EventHandler(ShowConversionImageCheckBox_CheckedChanged);
            DownloadAndConvertRadioButton.CheckedChanged += new EventHandler(ConversionOption_CheckedChanged);
            ConvertPreviousRadioButton.CheckedChanged += new EventHandler(ConversionOption_CheckedChanged);
        }

        /// <summary>
        /// Sets programMode to "Merge" and sets up the options tab, labels, menus and folder
        /// controls for building a mosaic from saved ER Mapper files.
        /// </summary>
        private void SetupMergeMode()
        {

            // setup options for mosaic mode here

            programMode = "Merge";
            OptionsTabPage.Text = "Mosaic mode";
            tabControl1.SelectedTab = OptionsTabPage;
            ConversionLabel.Text = "ER Mapper files for compilation into single grid";
            TileEntryPanel.Enabled = false;
            DownloadPanel.Visible = false;
            ConversionPanel.Visible = true;
            DataTypePanel.Enabled = false;
            StartDownloadButton.Text = "Mosaic ER Mapper Grids";

            if (ConversionListBox.Items.Count > 0)  ShowConversionImageCheckBox.Enabled = false;
            else ShowConversionImageCheckBox.Enabled = false;

            TileSelectorInstructionLabel.Visible = false;
            ConversionInstructionLabel.Visible = false;
            RangeSelectorInstructionLabel.Visible = false;
            MergeInstructionLabel.Visible = true;
            downloadToolStripMenuItem.Enabled = true;
            convertToolStripMenuItem.Enabled = true;
            mergeToolStripMenuItem.Enabled = false;

           
            
            DownloadFolderButton.Enabled = false;
            DownloadDirLinkLabel.Enabled = false;
            OutputFolderButton.Enabled = true;
            ConversionDirLinkLabel.Enabled = true;

            // An empty list forces the different-folder option, so the output goes to
            // defaultCompilationFolder rather than mergeFileDir.
            if (ConversionListBox.Items.Count == 0) { SameFolderRadioButton.Checked = false; DifferentFolderRadioButton.Checked = true; }
            if (DifferentFolderRadioButton.Checked) ConversionDirLinkLabel.Text = defaultCompilationFolder;
            else ConversionDirLinkLabel.Text = mergeFileDir;

            // A mosaic needs at least two files, so the start button stays disabled until two are
            // listed.
            if (ConversionListBox.Items.Count < 2)
            {
                StartDownloadButton.Enabled = false;
                HidePicture();
            }
            ShowMergePanel();

        }
    }
}
