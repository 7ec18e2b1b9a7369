/*
 * A borderless, topmost splash form sizes itself to a logo bitmap loaded from the DAvE3FxCore
 * assembly's image resources. CloseSplashScreen starts a 50 ms timer that lowers the form's
 * opacity on each tick. When the opacity reaches zero, the timer stops, the form closes, and the
 * quick-launch form is shown modally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAvE3FxCore;
namespace DAvE3GUI
{
	public class SplashScreenForm : System.Windows.Forms.Form
	{

        private const int TIMER_INTERVAL = 50;
        private System.Windows.Forms.Timer tmrFadeOut;
        /// <summary>
        /// Each tick subtracts 0.05, so a fade from full opacity takes roughly 20 ticks of 50 ms,
        /// about one second.
        /// </summary>
        private double m_dblOpacityIncrement = .05;

        public SplashScreenForm()
        {
            // ensure logo stays on top 
            this.TopMost = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            // load the Application Logo from the assembly
            System.Resources.ResourceManager imgs = new System.Resources.ResourceManager("DAvE3FxCore.ResourceFiles.Images", System.Reflection.Assembly.LoadWithPartialName("DAvE3FxCore"));
            string imageName = "DAvE DriveSplashScreen";
			System.Drawing.Bitmap imgApplicationLogo = (Bitmap)imgs.GetObject(imageName);

            //set the size of this form to the image
            this.Size = imgApplicationLogo.Size;
            this.BackgroundImage = imgApplicationLogo;
            tmrFadeOut = new Timer();
            tmrFadeOut.Interval = TIMER_INTERVAL;
            tmrFadeOut.Tick += new EventHandler(tmrFadeOut_Tick);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SplashScreenForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 272);
            this.Name = "SplashScreenForm";
            this.ResumeLayout(false);

        }
        #endregion

        public void CloseSplashScreen()
        {
            tmrFadeOut.Start();
        }

        private void tmrFadeOut_Tick(object sender, EventArgs e)
        {
            // The else branch runs on the first tick after the opacity has reached zero.
            if (this.Opacity > 0)
            {
                this.Opacity -= m_dblOpacityIncrement;
            }
            else
            {
                // The timer is stopped before Close so no further ticks arrive while the modal
                // dialog below is open.
                tmrFadeOut.Stop();
                this.Close();
                // ShowDialog blocks inside this tick handler. QuickLaunch is created in Main
                // before the splash is shown.
                DORBEDEXMain.QuickLaunch.ShowDialog();
            }
        }
	}
}
