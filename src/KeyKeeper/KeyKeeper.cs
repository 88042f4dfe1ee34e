/*
 * Main window whose generator buttons depend on a trial check. The constructor calls ra.Register()
 * before the first CheckTime, which sets the title and button states from the days left.
 * btnRegister reruns the check after storing the typed key.
 */
using System;
using System.Windows.Forms;

namespace KeyKeeper
{
    public partial class KeyKeeper : Form
    {
        private RegisterApp ra = new RegisterApp();

        public KeyKeeper()
        {
            InitializeComponent();

            ra.Register();
            CheckTime();
        }

        /// <summary>
        /// GetTimeLeft returning -1 means registered, 0 means expired and any other value is the
        /// days left. Only 0 disables both buttons.
        /// </summary>
        private int CheckTime()
        {
            int iTimeLeft = ra.GetTimeLeft(30);

            if (iTimeLeft == -1)
            {
                Text = "KeyKeeper - registered";
            }
            else if (iTimeLeft == 0)
            {
                Text = "KeyKeeper - trial period is over";
            }
            else
            {
                Text = "KeyKeeper - " + iTimeLeft + " days left";
            }

            btnPassword.Enabled = iTimeLeft != 0;
            btnKeys.Enabled = iTimeLeft != 0;

            return iTimeLeft;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            ra.SetKey(txtKey.Text);

            // Any result but -1 means the key was rejected, even while a trial is still running.
            if (CheckTime() != -1)
            {
                Text += " - key is not valid";
            }
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            CryptoModule cm = new CryptoModule(8);

            txtOutput.Text = cm.GetRandomPassword((int)nudLength.Value);
        }

        private void btnKeys_Click(object sender, EventArgs e)
        {
            Register reg = new Register();

            txtOutput.Lines = reg.ObtainKeys((int)nudBits.Value);
        }
    }
}
