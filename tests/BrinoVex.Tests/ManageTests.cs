/*
 * Opens Manage from the main menu and checks three things: its two time boxes refuse bad entries
 * with centred warnings, good entries are saved, and the saved play time governs the next round.
 */
using BrinoVex;
using BrinoVex.Properties;
using static Harness;

public class ManageTests
{
    /// <summary>Whether the window stands centred over the other, to the pixel.</summary>
    static bool CentredOver(Rectangle window, Rectangle other) =>
        Math.Abs(2 * window.X + window.Width - 2 * other.X - other.Width) <= 2 && Math.Abs(2 * window.Y + window.Height - 2 * other.Y - other.Height) <= 2;

    [Fact]
    public void ManageTimings_RefusesBadTimesAndSavesGoodOnesForTheNextRound() => OnUi(() =>
    {
        // Settings hold milliseconds and the boxes show seconds, so 3000 and 0 appear as 3 and 0.
        using var run = new Run(NewInterfaceFile(), playInterval: 3000, resultInterval: 0);
        var warnings = new List<string>();
        Form manage = null;

        Answer(() => run.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Manage").PerformClick(), handler: f =>
        {
            manage = f;
            Control play = f.Controls["Tb_PlayTime"], result = f.Controls["Tb_ResultInterval"];
            Assert.Equal(new[] { "3", "0" }, new[] { play.Text, result.Text });
            Assert.True(CentredOver(f.Bounds, run.Form.Bounds));

            // Each bad value warns once when focus leaves the box and keeps focus there; x fails
            // as a non-integer, while 21 and 0 fail as out of range.
            foreach (string bad in new[] { "x", "21", "0" })
            {
                play.Text = bad;
                play.Focus();
                warnings.AddRange(Answer(() => result.Focus()));
                Assert.Same(play, f.ActiveControl);
                // LastBox holds where the nested Answer found the warning when it closed it, which
                // must be over the Manage window.
                Assert.True(CentredOver(LastBox, f.Bounds));
            }
            play.Text = "1";
            Assert.Empty(Answer(() => result.Focus()));
            Assert.Same(result, f.ActiveControl);
            ((Button)f.AcceptButton).PerformClick();
        });

        Assert.IsType<F_Manage>(manage);
        Assert.Equal(new[] { "Invalid Time -  must be an integer", "Invalid Time -  out of range", "Invalid Time -  out of range" }, warnings);
        // Reload drops the in-memory values for the saved ones, so this proves the dialog stored
        // them.
        Settings.Default.Reload();
        Assert.Equal(new[] { 1000, 0 }, new[] { Settings.Default.PlayInterval, Settings.Default.ResultInterval });

        run.Ready(0, Stub("example.scrp")).B_NextRound.PerformClick();
        Pump(() => run.Log(0).Contains("Round 1, waiting for 1s to simulate playing of hands"));
    });
}
