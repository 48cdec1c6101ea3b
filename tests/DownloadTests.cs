/*
 * Exercises the download side of the form: downloads with grid and picture output, the add-and-go
 * path that downloads on adding and removes the raw file, the tile list's add, remove and clear
 * rules, and range entry with its counts and input checks. AssertGrid is shared with the
 * conversion tests and compares a written grid's header and sampled cells with DataServer.Value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GGMplusDataServer;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Checks an ER Mapper grid and its header against the stand-in's values for the tile:
        /// grid line L, cell C is the downloaded file's value number C*2500 + 2499 - L.
        /// </summary>
        internal static void AssertGrid(string grid, string tile, string func, int bytes)
        {
            string header = File.ReadAllText(grid + ".ers");
            // Four-byte cells must be labelled Signed32BitInteger and two-byte cells
            // Signed16BitInteger.
            Assert.Contains("CellType\t= Signed" + bytes * 8 + "BitInteger", header);
            Assert.Contains("NrOfLines\t= 2500", header);
            Assert.Contains("NrOfCellsPerLine\t= 2500", header);
            // For S20E120, Substring(4, 3) is 120 and Substring(1, 2) is 20, so the header must
            // hold longitude 120:0:0 and latitude -15:0:0; the fixed minus sign suits the southern
            // tiles these tests pass.
            Assert.Contains("Longitude\t= " + tile.Substring(4, 3) + ":0:0", header);
            Assert.Contains("Latitude\t= -" + (int.Parse(tile.Substring(1, 2)) - 5) + ":0:0", header);

            byte[] cells = File.ReadAllBytes(grid);
            Assert.Equal(2500 * 2500 * bytes, cells.Length);
            // Samples three corners and one interior cell rather than every cell.
            foreach (int[] at in new[] { new[] { 0, 0 }, new[] { 0, 2499 }, new[] { 2499, 0 }, new[] { 1234, 567 } })
            {
                int posn = (at[0] * 2500 + at[1]) * bytes;
                int value = bytes == 4 ? BitConverter.ToInt32(cells, posn) : BitConverter.ToInt16(cells, posn);
                Assert.Equal(DataServer.Value(tile, func, at[1], 2499 - at[0]), value);
            }
        }

        [Fact]
        public void DownloadAndConvertWritesGridsBesideTheDownloads()
        {
            Run(form =>
            {
                // ga stays checked here, so both the four-byte ga grid and the two-byte dg grid
                // are produced.
                Get<CheckBox>(form, "dgCheckBox").Checked = true;
                Get<CheckBox>(form, "DownloadPictureCheckBox").Checked = true;
                Click(form, "AddToListButton");
                Click(form, "StartDownloadButton");

                string downloads = WorkingFolder + "downloads" + Sep;
                Assert.True(File.Exists(downloads + "GGMplus_readme.dat"));
                Assert.Equal(2500 * 2500 * 4, new FileInfo(downloads + "ga" + Sep + "S20E120.ga").Length);
                Assert.True(File.Exists(downloads + "ga" + Sep + "S20E120_ga.png"));
                // The picture is kept only under its tile-and-function name; no ggmPic.png is left
                // in the folder.
                Assert.False(File.Exists(downloads + "ga" + Sep + "ggmPic.png"));
                AssertGrid(downloads + "ga" + Sep + "S20E120_ga", "S20E120", "ga", 4);
                AssertGrid(downloads + "dg" + Sep + "S20E120_dg", "S20E120", "dg", 2);
                Assert.Equal("Process complete.", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Empty(Get<ListBox>(form, "SelectedTilesListBox").Items);
            });
        }

        [Fact]
        public void AddNGoDownloadsAtOnceAndDeletesAfterConverting()
        {
            Run(form =>
            {
                Get<CheckBox>(form, "gaCheckBox").Checked = false;
                Get<CheckBox>(form, "xiCheckBox").Checked = true;
                Get<CheckBox>(form, "DeleteGgmCheckBox").Checked = true;
                // With add-and-go on, the Add click itself runs the whole download and conversion,
                // with no Start click.
                Get<CheckBox>(form, "AddGoCheckBox").Checked = true;
                Get<TextBox>(form, "TileIdTextBox").Text = "S25E125";
                Click(form, "AddToListButton");

                string xi = WorkingFolder + "downloads" + Sep + "xi" + Sep;
                // The raw .xi file is gone because DeleteGgmCheckBox removes it once its grid is
                // written.
                Assert.False(File.Exists(xi + "S25E125.xi"));
                AssertGrid(xi + "S25E125_xi", "S25E125", "xi", 2);
                Assert.Equal("Process complete.", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            });
        }

        [Fact]
        public void DownloadListAddsATileOnceAndRemovesAndClears()
        {
            Run(form =>
            {
                ListBox list = Get<ListBox>(form, "SelectedTilesListBox");
                Label count = Get<Label>(form, "NumDownloadTilesLabel");
                TextBox tileId = Get<TextBox>(form, "TileIdTextBox");

                Click(form, "AddToListButton");
                // The repeated default tile is added only once.
                Click(form, "AddToListButton");
                tileId.Text = "N12E007";
                Click(form, "AddToListButton");
                // N12E007 is stored as N10E005, rounded down to the five-degree tile that holds
                // it.
                Assert.Equal(new[] { "S20E120", "N10E005" }, list.Items.Cast<string>());
                Assert.Equal("2", count.Text);

                list.SelectedIndex = 0;
                Click(form, "RemoveButton");
                Assert.Equal(new[] { "N10E005" }, list.Items.Cast<string>());
                Assert.Equal("1", count.Text);

                Click(form, "ClearListButton");
                Assert.Empty(list.Items);
                // An empty list hides the count and disables Start.
                Assert.False(count.Visible);
                Assert.False(Get<Button>(form, "StartDownloadButton").Enabled);
            });
        }

        [Fact]
        public void RangeCountsItsTilesAndFillsTheListWithThoseThatHoldData()
        {
            Run(form =>
            {
                Get<CheckBox>(form, "EnterByRangeCheckBox").Checked = true;
                Label inRange = Get<Label>(form, "TilesInRangeLabel");
                Label withData = Get<Label>(form, "ContainsDataLabel");
                // The default range spans nine tiles, of which six hold data.
                Assert.Equal("9 tiles in range", inRange.Text);
                Assert.Equal("6 contain data", withData.Text);
                Assert.True(Get<Panel>(form, "GridPanel").Visible);

                Click(form, "AddRangeToListButton");
                // Both sides are sorted because the order in which the range fills the list is not
                // checked.
                Assert.Equal(new[] { "N00W005", "N00E005", "N05W005", "N05E000", "N05E005", "S05E005" }.OrderBy(t => t),
                    Get<ListBox>(form, "SelectedTilesListBox").Items.Cast<string>().OrderBy(t => t));

                TextBox latTo = Get<TextBox>(form, "LatToTextBox");
                TextBox longTo = Get<TextBox>(form, "LongToTextBox");
                latTo.Text = "x5";
                Assert.Equal(System.Drawing.Color.Yellow, latTo.BackColor);
                Click(form, "ClearListButton");
                longTo.Text = "004";
                // The latitude box still holds x5, so the count label is blank.
                Assert.Equal("", inRange.Text);
                Assert.Equal(System.Drawing.Color.Yellow, latTo.BackColor);
                latTo.Text = "75";
                // Out-of-range bounds are clamped: latitude 75 becomes 55 and longitude 190
                // becomes 180.
                Assert.Equal("55", latTo.Text);
                longTo.Text = "190";
                Assert.Equal("180", longTo.Text);
                // With both bounds valid the count returns as 13 * 38 = 494 tiles.
                Assert.Equal(13 * 38 + " tiles in range", inRange.Text);
            });
        }
    }
}
