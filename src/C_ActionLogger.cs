using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Versioning;

namespace BrinoVex
{
    /// <summary>
    /// Appends styled text to a section's log box. Calls may come from timer threads and are
    /// marshalled onto the thread that owns the box.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class C_ActionLogger
    {
        private Uc_Section ThisSection;
        private RichTextBox ActionLog;
        private Font NormalFont;
        private Font BoldFont;
        private Color NormalColour;

        public C_ActionLogger(Uc_Section thisSection)
        {
            ThisSection = thisSection;
            ActionLog = ThisSection.Rtb_Log;
            // The selection font and colour at construction become the normal ones. They are
            // restored after every append, so bold and colour cover only one piece of text.
            NormalFont = ActionLog.SelectionFont;
            NormalColour = ActionLog.SelectionColor;
            BoldFont = new Font( this.NormalFont.FontFamily, this.NormalFont.Size, FontStyle.Bold );
        } // End Constructor

        public void Log( string Text )
        {
            Log( Text, false, System.Drawing.Color.Empty );
        } // End text only

        public void Log( string Text, bool Enbolden )
        {
            Log( Text, Enbolden, System.Drawing.Color.Empty );
        } //End Log( text, bold )

        public void Log( string Text, bool Enbolden, Color Colour )
        {
            // Invoke blocks until this same overload has run on the thread that owns the box.
            if ( this.ActionLog.InvokeRequired )
            {
                this.ActionLog.Invoke( new LogThreadSafeDelegate3( Log ), new object[] { Text, Enbolden, Colour } );
            } // End InvokeRequired
            else // We are currently on the Correct thread so just write out the required result
            {
                if ( Enbolden )
                {
                    ActionLog.SelectionFont = BoldFont;
                }// End Set as Bold
                // Color.Empty leaves the current selection colour unchanged.
                if ( Colour != Color.Empty )
                {
                    ActionLog.SelectionColor = Colour;
                }// End Set Colour.

                ActionLog.AppendText( Text );
                // The caret moves to the end before the font and colour are reset, so the next
                // append starts in the normal font and colour.
                ActionLog.SelectionStart = ActionLog.Text.Length;
                ActionLog.SelectionFont = NormalFont;
                ActionLog.SelectionColor = NormalColour;
                ActionLog.ScrollToCaret();
                Application.DoEvents();
            } // End else Correct Thread

        } // End Log( text,bold,colour)

        /// <summary>
        /// Only the target box changes; the fonts stay those captured from the first box.
        /// </summary>
        public void Switch( Uc_Section NewSection )
        {
            ThisSection = NewSection;
            ActionLog = ThisSection.Rtb_Log;
        }

        private delegate void LogThreadSafeDelegate3( string Text, bool Enbolden, Color Colour );

    } // End Class C_ActionLogger
}// End Namespace BrinoVex
