/*
 * Drives the form through a download that leaves raw eta files without grids, then through convert
 * mode, checking that the chosen files become ER Mapper grids in the separate output folder, that
 * the conversion list empties afterwards, and that a truncated file gives one error message and no
 * grid.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void ConvertModeWritesGridsOfChosenFilesIntoTheOutputFolder()
        {
            Run(form =>
            {
                Get<CheckBox>(form, "gaCheckBox").Checked = false;
                Get<CheckBox>(form, "etaCheckBox").Checked = true;
                Get<CheckBox>(form, "MakeErmCheckBox").Checked = false;
                TextBox tileId = Get<TextBox>(form, "TileIdTextBox");
                // With the text box untouched this adds the default tile, which DownloadTests
                // shows to be S20E120.
                Click(form, "AddToListButton");
                tileId.Text = "S20E125";
                Click(form, "AddToListButton");
                Click(form, "StartDownloadButton");
                string eta = WorkingFolder + "downloads" + Sep + "eta" + Sep;
                // Grid creation was switched off above, so no grid exists yet and any grid found
                // later came from the conversion.
                Assert.False(File.Exists(eta + "S20E120_eta"));

                Call(form, "convertToolStripMenuItem_Click", null, null);
                Assert.Equal("Convert", Get<string>(form, "programMode"));
                Assert.Equal("Convert to ER Mapper", Get<Button>(form, "StartDownloadButton").Text);
                Get<RadioButton>(form, "DifferentFolderRadioButton").Checked = true;
                ListBox files = Get<ListBox>(form, "ConversionListBox");
                files.Items.Add(eta + "S20E120.eta");
                files.Items.Add(eta + "S20E125.eta");
                // Choosing the files raises exactly one dialog, and the list keeps both entries.
                Assert.Single(ClosingDialogs(form, () => Click(form, "FilesForConversionButton")));
                Assert.Equal(2, files.Items.Count);
                Assert.True(Get<Panel>(form, "GridPanel").Visible);

                Get<CheckBox>(form, "ShowConversionImageCheckBox").Checked = true;
                Assert.Equal("Tile: S20E120 -- 'eta' data type image", Get<Label>(form, "PictureCaptionLabel").Text);
                Assert.True(Get<RadioButton>(form, "etaRadioButton").Checked);

                Click(form, "StartDownloadButton");
                string output = WorkingFolder + "ermapper_files" + Sep;
                // Eta grids use two bytes per cell.
                DownloadTests.AssertGrid(output + "S20E120_eta", "S20E120", "eta", 2);
                DownloadTests.AssertGrid(output + "S20E125_eta", "S20E125", "eta", 2);
                Assert.Empty(files.Items);

                // A 100-byte file is far shorter than a 2500 by 2500 grid of two-byte cells, so
                // reading it fails.
                File.WriteAllBytes(eta + "S20E130.eta", new byte[100]);
                files.Items.Add(eta + "S20E130.eta");
                ClosingDialogs(form, () => Click(form, "FilesForConversionButton"));
                Assert.Equal(new[] { "Problem reading GGMplus file 'S20E130'\n" }, ClosingDialogs(form, () => Click(form, "StartDownloadButton")));
                Assert.False(File.Exists(output + "S20E130_eta"));
            });
        }
    }
}
