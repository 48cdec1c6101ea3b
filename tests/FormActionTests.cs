/*
 * Drives the main form through its menu handlers, buttons, folder dialogs and drag-and-drop, then
 * checks the mode, panels and labels each action leaves behind. FormHarness runs each test against
 * a live form. Get and Set read and write its private members by name, Call invokes handlers, and
 * ClosingDialogs dismisses any dialogs an action raises and reports them. The last test reads raw
 * bytes and needs no form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class FormActionTests
    {
        [Fact]
        public void FileMenuSwitchesModesAndOtherMenusShowTheirPages()
        {
            Run(form =>
            {
                // Menu handlers are called directly with a null sender and null event args, so
                // they must not rely on either.
                Call(form, "convertToolStripMenuItem_Click", null, null);
                Assert.Equal("Convert", Get<string>(form, "programMode"));
                Assert.True(Get<Panel>(form, "ConversionPanel").Visible);
                // The menu item for the active mode is disabled while that mode is on.
                Assert.False(Get<ToolStripMenuItem>(form, "convertToolStripMenuItem").Enabled);

                Call(form, "mergeToolStripMenuItem_Click", null, null);
                Assert.Equal("Merge", Get<string>(form, "programMode"));
                // Merge mode reuses StartDownloadButton, giving it a new caption instead of adding
                // a separate button.
                Assert.Equal("Mosaic ER Mapper Grids", Get<Button>(form, "StartDownloadButton").Text);

                Call(form, "downloadToolStripMenuItem_Click", null, null);
                Assert.Equal("Download", Get<string>(form, "programMode"));
                Assert.True(Get<Panel>(form, "DownloadPanel").Visible);

                Call(form, "settingsToolStripMenuItem_Click", null, null);
                // Settings selects its tab and leaves programMode at Download.
                Assert.Same(Get<TabPage>(form, "SettingsTabPage"), Get<TabControl>(form, "tabControl1").SelectedTab);

                // Exactly one dialog appears, and the text reported for it begins with "About ".
                Assert.StartsWith("About ", ClosingDialogs(form, () => Call(form, "aboutToolStripMenuItem_Click", null, null)).Single());
            });
        }

        [Fact]
        public void ResetReturnsToTheStartStateAndExitDeletesThePreviewAndCloses()
        {
            Run(form =>
            {
                TextBox tileId = Get<TextBox>(form, "TileIdTextBox");
                // The typed name is snapped to N10E005 before it is added, so the list holds one
                // entry for the reset to clear.
                tileId.Text = "N12E007";
                Click(form, "AddToListButton");
                Get<CheckBox>(form, "EnterByRangeCheckBox").Checked = true;
                Get<TextBox>(form, "LatFromTextBox").Text = "20";
                // ResetButton restores the default tile S20E120 and the range start "05". It also
                // shows the single-tile entry panel again, even though range entry was checked.
                Click(form, "ResetButton");
                Assert.Equal("S20E120", tileId.Text);
                Assert.Empty(Get<ListBox>(form, "SelectedTilesListBox").Items);
                Assert.Equal("05", Get<TextBox>(form, "LatFromTextBox").Text);
                Assert.True(Get<Panel>(form, "TileEntryPanel").Visible);

                Call(form, "mergeToolStripMenuItem_Click", null, null);
                Get<ListBox>(form, "ConversionListBox").Items.Add("S20E120_ga.ers");
                // The menu reset goes further than the button: it leaves Merge mode for Download,
                // empties the conversion list and restores the default preview caption.
                Call(form, "resetToolStripMenuItem_Click", null, null);
                Assert.Equal("Download", Get<string>(form, "programMode"));
                Assert.Empty(Get<ListBox>(form, "ConversionListBox").Items);
                Assert.Equal("Tile: S20E120 -- 'ga' data type image", Get<Label>(form, "PictureCaptionLabel").Text);

                // An empty ggmPic.png in the current folder is enough for exit to find and delete
                // it.
                File.WriteAllText("ggmPic.png", "");
                Call(form, "exitToolStripMenuItem_Click", null, null);
                Assert.False(File.Exists("ggmPic.png"));
                // Exit both closes and disposes the form.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void CancelledFolderChoicesFallBackToTheDefaultFolders()
        {
            Run(form =>
            {
                LinkLabel downloads = Get<LinkLabel>(form, "DownloadDirLinkLabel");
                // The label is changed first, so the expected value can only come from the
                // button's cancel path and not from startup.
                downloads.Text = "elsewhere";
                // The only dialog is the folder browser. When it is dismissed without a choice,
                // the label falls back to WorkingFolder + "downloads" + Sep.
                Assert.Single(ClosingDialogs(form, () => Click(form, "DownloadFolderButton")));
                Assert.Equal(WorkingFolder + "downloads" + Sep, downloads.Text);

                // The output folder button is used here with DifferentFolderRadioButton checked.
                // Its cancelled dialog falls back to the ermapper_files folder.
                Get<RadioButton>(form, "DifferentFolderRadioButton").Checked = true;
                Assert.Single(ClosingDialogs(form, () => Click(form, "OutputFolderButton")));
                Assert.Equal(WorkingFolder + "ermapper_files" + Sep, Get<LinkLabel>(form, "ConversionDirLinkLabel").Text);
            });
        }

        [Fact]
        public void FilesDroppedOnTheDownloadListAreAddedAndTheFirstSelected()
        {
            Run(form =>
            {
                string[] dropped = { "S20E120.ga", "S25E125.ga" };
                // The drop data is built by hand in FileDrop format. The handler adds the names as
                // they are, so no such files need to exist.
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, dropped), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
                ListBox list = Get<ListBox>(form, "SelectedTilesListBox");
                // The handler is called with the list box itself as the sender.
                Call(form, "SelectedTilesListBox_DragDrop", list, drop);
                Assert.Equal(dropped, list.Items.Cast<string>());
                Assert.Equal(0, list.SelectedIndex);
                // After a drop the first item is selected and downloading is enabled.
                Assert.True(Get<Button>(form, "StartDownloadButton").Enabled);
            });
        }

        [Fact]
        public void ReadInt32ReadsBigAndLittleEndianValues()
        {
            // The same four bytes appear twice because each ReadInt32 call consumes four bytes, so
            // the two reads see identical input in sequence.
            byte[] bytes = { 0x12, 0x34, 0x56, 0x78, 0x12, 0x34, 0x56, 0x78 };
            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes)))
            {
                Assert.Equal(0x12345678, Form1.ReadInt32(reader, ByteOrder.BigEndian));
                // Read little-endian, the bytes 12 34 56 78 reverse to 0x78563412.
                Assert.Equal(0x78563412, Form1.ReadInt32(reader, ByteOrder.LittleEndian));
            }
        }
    }
}
