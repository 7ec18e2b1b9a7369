/*
 * Starts the application: creates the quick-launch form, shows a splash screen, then holds a named
 * mutex so that a second copy reports an error and returns instead of starting. The first instance
 * runs the MainMDI message loop. Errors from the loop are shown and end the program. Startup
 * errors are reported by type: XML failures get one message, anything else a reinstall message.
 * The finally block closes and disposes both forms on every path out of the try, and the static
 * properties expose them to other forms.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Threading;

namespace DAvE3GUI
{
    public class DORBEDEXMain
    {
        private static frmQuickLaunch quickLaunch = null;
        private static SplashScreenForm splashScreen = null;
        private static Mutex mutDORBEDEXApp;

        public static SplashScreenForm SplashScreen
        {
            get { return splashScreen; }
        }

        public static frmQuickLaunch QuickLaunch
        {
            get { return quickLaunch; }
        }

        [STAThread]
        static void Main()
        {
            // The flag is false, so this block always runs and both forms exist before the mutex
            // check below.
            bool noSplashScreen = false;
            if (!noSplashScreen)
            {
                splashScreen = new SplashScreenForm();
                // Created before the splash is shown because the splash's fade-out tick handler
                // reads QuickLaunch and calls ShowDialog on it.
                quickLaunch = new frmQuickLaunch();
                splashScreen.Show();
            }

            try
            {
                // check if another instance is running
                bool firstInstance;
                // The creating process requests ownership, and firstInstance comes back false when
                // a mutex with this product-based name already exists.
                mutDORBEDEXApp = new Mutex(true,
                    Application.ProductName + "Application",
                    out firstInstance);
                if (!firstInstance)
                {
                    splashScreen.Close();
                    MessageBox.Show("Another instance of " + Application.ProductName + " is running. A new instance cannot be started.",
                        "Instance exists",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Main Application Loop
                try
                {
                    Application.Run(new MainMDI());
                }
                catch (Exception ex)
                {
                    // Exceptions thrown inside the message loop are handled here, so they never
                    // reach the outer XML or general catch blocks.
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }

                // Keeps the mutex referenced until the message loop has returned, so the name
                // stays held for the whole run.
                GC.KeepAlive(mutDORBEDEXApp);
            }
            catch (XmlException ex)
            {
                // XmlException is caught before the general Exception so XML load failures get
                // their own message without a stack trace.
                MessageBox.Show("Could not load XML :\n" + ex.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loading error, please reinstall :\n" + ex.ToString(),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The finally block also runs after the second-instance return, so the splash may
                // be closed a second time here.
                if (splashScreen != null)
                {
                    splashScreen.Close();
                    splashScreen.Dispose();
                }

                if (quickLaunch != null)
                {
                    quickLaunch.Close();
                    quickLaunch.Dispose();
                }
            }
            Application.Exit();
        }

   
    }
}
