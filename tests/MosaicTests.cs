/*
 * Builds mosaics from downloaded ER Mapper grids through the form's Merge mode and checks the
 * header and the raw cells it writes. The first test downloads two real tiles and compares mosaic
 * cells with DataServer values. The second checks which grid selections the form refuses and that
 * declining the large-mosaic warning writes nothing. ChooseGrids fills the conversion list and
 * CellAt reads one cell of the output.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GGMplusDataServer;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class MosaicTests
    {
        /// <summary>
        /// Puts the grids in the list as the file dialog leaves them, through the folder button.
        /// </summary>
        static System.Collections.Generic.List<string> ChooseGrids(Form1 form, params string[] grids)
        {
            // The list is cleared first, so each call starts empty. The returned list is what
            // ClosingDialogs reports: the file dialog first, then any message the selection
            // raises.
            Click(form, "ClearListButton");
            Get<ListBox>(form, "ConversionListBox").Items.AddRange(grids);
            return ClosingDialogs(form, () => Click(form, "FilesForConversionButton"));
        }

        static int CellAt(FileStream mosaic, int line, int cell)
        {
            byte[] value = new byte[4];
            mosaic.Seek(((long)line * 5000 + cell) * 4, SeekOrigin.Begin);
            mosaic.Read(value, 0, 4);
            return BitConverter.ToInt32(value, 0);
        }

        [Fact]
        public void MosaicOfTwoGridsHoldsBothInPlaceAndNullsInTheGap()
        {
            Run(form =>
            {
                // The first add uses the default tile S20E120, then S25E125 is typed and added,
                // and both are downloaded into this folder.
                string folder = WorkingFolder + "mosaic" + Sep;
                Get<LinkLabel>(form, "DownloadDirLinkLabel").Text = folder;
                Click(form, "AddToListButton");
                Get<TextBox>(form, "TileIdTextBox").Text = "S25E125";
                Click(form, "AddToListButton");
                Click(form, "StartDownloadButton");

                Call(form, "mergeToolStripMenuItem_Click", null, null);
                Assert.Equal("Merge", Get<string>(form, "programMode"));
                ChooseGrids(form, folder + "ga" + Sep + "S20E120_ga.ers", folder + "ga" + Sep + "S25E125_ga.ers");
                // Two 2500-cell tiles placed diagonally give a 5000 by 5000 extent.
                Assert.Equal("5000", Get<Label>(form, "MergeLinesNumLabel").Text);
                Assert.Equal("5000", Get<Label>(form, "MergeCellsNumLabel").Text);
                Get<TextBox>(form, "MergeFileTextBox").Text = "pair";
                Click(form, "StartDownloadButton");

                // The mosaic is written to the compilations folder under the name typed in
                // MergeFileTextBox, with its header beside it as .ers.
                string mosaic = WorkingFolder + "compilations" + Sep + "pair";
                Assert.Equal("Compilation grid created: " + mosaic, Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                string header = File.ReadAllText(mosaic + ".ers");
                Assert.Contains("CellType\t= Signed32BitInteger", header);
                Assert.Contains("NrOfLines\t= 5000", header);
                Assert.Contains("NrOfCellsPerLine\t= 5000", header);
                // The origin is the top-left corner: longitude 120 from S20E120 and latitude -15
                // at the top edge.
                Assert.Contains("Longitude\t= 120:0:0", header);
                Assert.Contains("Latitude\t= -15:0:0", header);
                using (FileStream grid = File.OpenRead(mosaic))
                {
                    Assert.Equal(5000L * 5000 * 4, grid.Length);
                    Assert.Equal(DataServer.Value("S20E120", "ga", 10, 2499 - 20), CellAt(grid, 20, 10));
                    Assert.Equal(DataServer.Value("S25E125", "ga", 4999 - 2500, 2499 - (4990 - 2500)), CellAt(grid, 4990, 4999));
                    // The two quadrants no tile covers hold int.MinValue, the null value.
                    Assert.Equal(int.MinValue, CellAt(grid, 100, 3000));
                    Assert.Equal(int.MinValue, CellAt(grid, 3000, 100));
                }
            });
        }

        [Fact]
        public void MosaicRefusesMixedFunctionalsMixedFoldersAndDeclinedLargeMosaics()
        {
            Run(form =>
            {
                string folder = WorkingFolder + "refused" + Sep;
                Button start = Get<Button>(form, "StartDownloadButton");
                Click(form, "AddToListButton");
                Call(form, "mergeToolStripMenuItem_Click", null, null);
                Click(form, "RemoveButton");
                // RemoveButton on a Merge list that holds no grids leaves it empty.
                Assert.Empty(Get<ListBox>(form, "ConversionListBox").Items);

                // Two dg tiles side by side span 2500 lines and 5000 cells.
                ChooseGrids(form, folder + "S20E120_dg.ers", folder + "S20E125_dg.ers");
                Assert.True(start.Enabled);
                Assert.Equal("2500", Get<Label>(form, "MergeLinesNumLabel").Text);
                Assert.Equal("5000", Get<Label>(form, "MergeCellsNumLabel").Text);

                // Mixing the dg and xi functionals raises a second message and disables the start
                // button.
                Assert.Equal(new[] { "Browse to select ER Mapper grid files", "" },
                    ChooseGrids(form, folder + "S20E120_dg.ers", folder + "S20E125_xi.ers"));
                Assert.False(start.Enabled);

                // Grids from different folders are refused with their own message.
                Assert.Equal(new[] { "Browse to select ER Mapper grid files", "Files in multiple directories" },
                    ChooseGrids(form, folder + "S20E120_dg.ers", folder + "other" + Sep + "S20E125_dg.ers"));
                Assert.False(start.Enabled);

                // S20E120 and N20E155 are far apart, so the mosaic is large enough to trigger the
                // warning.
                ChooseGrids(form, folder + "S20E120_dg.ers", folder + "N20E155_dg.ers");
                Assert.True(start.Enabled);
                Get<TextBox>(form, "MergeFileTextBox").Text = "declined";
                // Answering "No" to the warning stops the build before any file is written, and
                // the selection is kept.
                Assert.Equal(new[] { "Large compilation set!" }, ClosingDialogs(form, () => Click(form, "StartDownloadButton"), "No"));
                Assert.False(File.Exists(WorkingFolder + "compilations" + Sep + "declined"));
                Assert.Equal(2, Get<ListBox>(form, "ConversionListBox").Items.Count);
            });
        }
    }
}
