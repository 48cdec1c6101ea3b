/*
 * Exercises the TileIdTextBox: typed names are checked character by character, snapped to a tile
 * corner, and looked up. When a name is valid, the caption and preview follow the chosen data type
 * radio button and the image checkbox.
 */
using System.Windows.Forms;
using Xunit;
using static GGMplusExtractor.Tests.FormHarness;

namespace GGMplusExtractor.Tests
{
    public class TileEntryTests
    {
        [Fact]
        public void TypedTileIsSnappedAndPreviewedForThePickedFunctional()
        {
            Run(form =>
            {
                TextBox tileId = Get<TextBox>(form, "TileIdTextBox");
                Label caption = Get<Label>(form, "PictureCaptionLabel");
                PictureBox picture = Get<PictureBox>(form, "pictureBox1");

                // Lowercase input is upper-cased and snapped. S22 becomes S25 and E123 becomes
                // E120, so latitude moves south and longitude west to multiples of 5.
                tileId.Text = "s22e123";
                Assert.Equal("S25E120", tileId.Text);
                Assert.Equal("Tile: S25E120 -- 'ga' data type image", caption.Text);
                Assert.NotNull(picture.Image);
                // A valid, snapped tile enables adding it to the list.
                Assert.True(Get<Button>(form, "AddToListButton").Enabled);

                Get<RadioButton>(form, "dgRadioButton").Checked = true;
                Assert.Equal("Tile: S25E120 -- 'dg' data type image", caption.Text);
                // Turning the display off clears the image and replaces the tile caption.
                Get<RadioButton>(form, "offRadioButton").Checked = true;
                Assert.Null(picture.Image);
                Assert.Equal("Image display off", caption.Text);

                Get<RadioButton>(form, "haRadioButton").Checked = true;
                // With a data type picked but the image checkbox cleared, the caption names the
                // type and marks it "(no image)".
                Get<CheckBox>(form, "GgmImageCheckBox").Checked = false;
                Assert.Null(picture.Image);
                Assert.Equal("Tile: S25E120 -- 'ha' data type (no image)", caption.Text);
            });
        }

        [Fact]
        public void TileIdsAreCheckedSnappedAndLookedUp()
        {
            Run(form =>
            {
                TextBox tileId = Get<TextBox>(form, "TileIdTextBox");
                Label error = Get<Label>(form, "TileNameErrorLabel");
                Button add = Get<Button>(form, "AddToListButton");

                // Each name fails a different check, in the order the messages show: first letter,
                // character 4, latitude digits, longitude digits, latitude limit, then lookup in
                // the store.
                foreach (string[] rejected in new[]
                {
                    new[] { "X20E120", "ERROR: Tile name must start with 'N' or 'S'" },
                    new[] { "N20X120", "ERROR: Character 4 must be 'E' or 'W'" },
                    new[] { "N2AE120", "ERROR: Characters 2 and 3 must be numeric" },
                    new[] { "N20E1A0", "ERROR: Characters 5 - 7 must be numeric" },
                    new[] { "N65E120", "ERROR: Latitude (characters 2-3) must be <= 60" },
                    new[] { "N00E050", "Tile ID not found in GGMplus data store" },
                })
                {
                    tileId.Text = rejected[0];
                    // A rejected name is left unsnapped in the box, so the user can correct it.
                    Assert.Equal(rejected[0], tileId.Text);
                    Assert.Equal(rejected[1], error.Text);
                }

                tileId.Text = "N12E007";
                // N12E007 snaps down to N10E005, and the error label is cleared.
                Assert.Equal("N10E005", tileId.Text);
                Assert.Equal("", error.Text);
                tileId.Text = "S12W007";
                // For S and W the snap moves away from zero: S12W007 becomes S15W010.
                Assert.Equal("S15W010", tileId.Text);
                Assert.True(add.Enabled);
            });
        }
    }
}
