/*
 * These tests drive RegisterApp and the KeyKeeper window against registry key SOFTWARE\PC\PCKKAC.
 * xUnit runs the constructor before each test, so every test starts with that key deleted. The
 * form's controls are reached by reflection on its private fields. On Mono, MONO_REGISTRY_PATH
 * moves the emulated registry into the temp folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace KeyKeeper.Tests
{
    public class RegisterAppTests
    {
        public RegisterAppTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "KeyKeeper.Tests.registry"));
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\PC\\PCKKAC", false);
        }

        private static void SetValue(string sName, string sValue)
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\PC\\PCKKAC").SetValue(sName, sValue);
        }

        /// <summary>
        /// A wrong field name makes GetField return null, so the GetValue call throws.
        /// </summary>
        private static T Field<T>(KeyKeeper kk, string sName)
        {
            return (T)typeof(KeyKeeper).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kk);
        }

        [Fact]
        public void MainWindowOnEmptyRegistryShowsTrialOverAndRefusesWrongKey()
        {
            using (KeyKeeper kk = new KeyKeeper())
            {
                Assert.Equal("KeyKeeper - trial period is over", kk.Text);
                Assert.False(Field<ToolStripButton>(kk, "btnPassword").Enabled);
                Assert.False(Field<ToolStripButton>(kk, "btnKeys").Enabled);

                Field<TextBox>(kk, "txtKey").Text = "not the key";
                Field<ToolStripButton>(kk, "btnRegister").PerformClick();

                // With nothing stored, GetTimeLeft stays 0, so the title keeps the expired text
                // and gains the invalid-key note.
                Assert.Equal("KeyKeeper - trial period is over - key is not valid", kk.Text);
                Assert.False(Field<ToolStripButton>(kk, "btnPassword").Enabled);
            }
        }

        [Fact]
        public void MainWindowInTrialFillsOutputFromEachButton()
        {
            // With Y set to "00000", the first window is expected to report the full 30 days.
            SetValue("Y", "00000");

            using (KeyKeeper kk = new KeyKeeper())
            {
                Assert.Equal("KeyKeeper - 30 days left", kk.Text);

                Field<ToolStripButton>(kk, "btnPassword").PerformClick();
                // 16 is nudLength's designer default.
                Assert.Equal(16, Field<TextBox>(kk, "txtOutput").Text.Length);

                // The value must lie in nudBits' range of 32 to 1024, or setting it throws.
                Field<NumericUpDown>(kk, "nudBits").Value = 64;
                Field<ToolStripButton>(kk, "btnKeys").PerformClick();
                Assert.Equal(3, Field<TextBox>(kk, "txtOutput").Lines.Length);
            }
        }

        [Fact]
        public void FirstRunMarkerDaysBackIsSubtracted()
        {
            CryptoModule cm = new CryptoModule(8);
            // X holds the MD5 of the ToShortDateString date from 12 days ago plus "X", so 30 - 12
            // = 18 days should remain.
            SetValue("X", cm.CalculateMD5Hash(DateTime.Now.AddDays(-12).ToShortDateString() + "X"));

            Assert.Equal(18, new RegisterApp().GetTimeLeft(30));
        }

        [Fact]
        public void NoKeyOrWrongKeyGivesNoTime()
        {
            RegisterApp ra = new RegisterApp();
            // With nothing stored and before Register, the result is 0 rather than -1.
            Assert.Equal(0, ra.GetTimeLeft(30));

            SetValue("Y", "00000");
            ra.Register();
            ra.SetKey("not the key");

            Assert.Equal(0, ra.GetTimeLeft(30));
        }
    }
}
