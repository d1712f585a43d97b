using System.Collections.Generic;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    /// <summary>
    /// Centres the message box shown inside its using scope over the given form. A timer on the
    /// UI thread keeps ticking while the box runs its modal loop, finds the box among the open
    /// forms and moves it.
    /// </summary>
    public class CentreWinDialog : IDisposable
    {
        private readonly Form Owner;
        private readonly List<Form> FormsBefore = new List<Form>();
        private readonly System.Windows.Forms.Timer CentreTimer = new System.Windows.Forms.Timer { Interval = 1 };

        public CentreWinDialog( Form owner )
        {
            Owner = owner;
            foreach ( Form form in Application.OpenForms )
            {
                FormsBefore.Add( form );
            }
            CentreTimer.Tick += CentreTimer_Tick;
            CentreTimer.Start();
        }

        private void CentreTimer_Tick( object sender, EventArgs e )
        {
            foreach ( Form form in Application.OpenForms )
            {
                if ( !FormsBefore.Contains( form ) && form.Visible )
                {
                    CentreTimer.Stop();
                    form.Location = new Point( Owner.Left + ( Owner.Width - form.Width ) / 2, Owner.Top + ( Owner.Height - form.Height ) / 2 );
                    return;
                }
            }
        }

        public void Dispose()
        {
            CentreTimer.Dispose();
        }
    }
}
