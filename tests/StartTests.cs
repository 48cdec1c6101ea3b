/*
 * Checks what form startup produces: the tile list read from _GGMplus_tilelist_dh.txt, the working
 * subfolders, the default download folder, status labels, a local proxy address and a preview of
 * the test tile. The second test rewrites the private testTileName and reruns DoStartup to reach
 * the failure path.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTileListMakesFoldersAndShowsTestPreview()
        {
            Run(form =>
            {
                Assert.Equal(File.ReadAllLines("_GGMplus_tilelist_dh.txt"), Get<System.Collections.Generic.List<string>>(form, "tileList"));
                foreach (string sub in new[] { "downloads", "ermapper_files", "compilations" })
                    Assert.True(Directory.Exists(WorkingFolder + sub));
                Assert.Equal(WorkingFolder + "downloads" + Sep, Get<LinkLabel>(form, "DownloadDirLinkLabel").Text);
                Assert.StartsWith("1.0.0", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_build").Text);
                Assert.Equal(System.DateTime.Today.ToString("dd MMM yyyy"), Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_date").Text);
                // The proxy address points at a local loopback port.
                Assert.StartsWith("http://127.0.0.1:", Get<TextBox>(form, "ProxyAddressTextBox").Text);
                Assert.False(Get<Panel>(form, "ProxyErrorPanel").Visible);
                Assert.NotNull(Get<PictureBox>(form, "pictureBox1").Image);
                Assert.Equal("Tile: S20E120 -- 'ga' data type image", Get<Label>(form, "PictureCaptionLabel").Text);
            });
        }

        [Fact]
        public void StartShowsTheCannotConnectPanelWhenTheTestTileCannotBeFetched()
        {
            Run(form =>
            {
                // N00E050 is not in the data store, so rerunning startup with it produces a 404
                // and shows the cannot-connect panel with no preview image.
                Set(form, "testTileName", "N00E050");
                Call(form, "DoStartup");
                Assert.True(Get<Panel>(form, "ProxyErrorPanel").Visible);
                Assert.StartsWith("(404) File not found", Get<string>(form, "errorMessage"));
                Assert.Null(Get<PictureBox>(form, "pictureBox1").Image);
            });
        }
    }
}
