/*
 * Checks that a coloured Log call leaves no colour behind for the plain call that follows it.
 */
using BrinoVex;
using static Harness;

public class LoggerTests
{
    [Fact]
    public void Log_AfterAColouredLine_GoesBackToTheNormalColour() => OnUi(() =>
    {
        using var form = new Form();
        var section = new Uc_Section();
        form.Controls.Add(section);
        form.Show();
        RichTextBox box = section.Rtb_Log;
        // Read before anything is logged, so it is the colour a plain line should keep.
        Color normal = box.SelectionColor;
        var log = new C_ActionLogger(section);

        log.Log("Error line\r\n", true, Color.Red);
        log.Log("Plain line\r\n");

        // Colours are compared by ARGB because Color equality also compares names, and the colour
        // the box hands back is not the named Red.
        box.Select(box.Text.IndexOf("Error"), 5);
        Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
        box.Select(box.Text.IndexOf("Plain"), 5);
        Assert.Equal(normal.ToArgb(), box.SelectionColor.ToArgb());
    });
}
