/*
 * Drives MainForm the way an operator would: it picks list entries, fills the Set panel's controls
 * and presses the buttons. It then checks three places: the status label, the Get box and the
 * terminal's raw stored strings. Each helper works on a form already set to a device type, because
 * the command lists and panel controls only exist for one. The tests cover round trips, rejected
 * input, the placeholder paths, the two-key User PIN write, how Set normalises values, and the
 * Validation checks called directly.
 */
using System.Windows.Forms;
using Xunit;

namespace Device
{
    public class GetSetTests
    {
        private static MainForm OpenForm(string strDeviceType)
        {
            // Picking the device type fires the form's handler, which refills both command lists
            // for that type before any helper uses them.
            MainForm frmMain = Program.CreateMainForm();
            frmMain.Show();
            frmMain.cmb_Device_Type.SelectedItem = strDeviceType;
            return frmMain;
        }

        // Picks the Set command, types strText into the named control (or checks it, for a radio
        // button) and presses Set.
        private static void SetValue(MainForm frmMain, string strCommand, string strControlName, string strText)
        {
            // Choosing the command rebuilds pnl_Set_Options first, so the name lookup below finds
            // the new command's control. A name the command lacks gives null, and the next step
            // then throws.
            frmMain.cmb_Set_Commands.SelectedItem = strCommand;
            Control cntrlTemp = frmMain.pnl_Set_Options.Controls[strControlName];
            // strText is ignored for radio buttons, which is why callers pass null for them.
            if (cntrlTemp is RadioButton)
                ((RadioButton)cntrlTemp).Checked = true;
            else
                cntrlTemp.Text = strText;
            frmMain.btn_Set.PerformClick();
        }

        private static string GetValue(MainForm frmMain, string strCommand)
        {
            frmMain.cmb_Get_Commands.SelectedItem = strCommand;
            frmMain.btn_Get.PerformClick();
            return frmMain.txb_Get_Value.Text;
        }

        /// <summary>
        /// Reads the terminal directly and skips the form's display conversion, so tests see the
        /// exact stored string; null means the key holds nothing.
        /// </summary>
        private static string GetRaw(MainForm frmMain, string strKey)
        {
            string strValue;
            return frmMain.oTerminal.GetSetting(strKey, out strValue) ? strValue : null;
        }

        [Fact]
        public void SetThenGet_RoundTripsThroughTheTerminal()
        {
            using (MainForm frmMain = OpenForm("OTHER EXCEPT K-SERIES"))
            {
                SetValue(frmMain, "DNS (Enable/Disable)", "rab_SET_RadioButton1", null);
                Assert.Equal("ENABLE", GetValue(frmMain, "DNS (Enable/Disable)"));
            }
            using (MainForm frmMain = OpenForm("X990"))
            {
                SetValue(frmMain, "ADMS/PUSH Function (Enable)", "rab_SET_RadioButton2", null);
                Assert.Equal(".aspx", GetRaw(frmMain, "suffixDesc"));
                Assert.Equal("PUSH", GetValue(frmMain, "ADMS/PUSH Function (Enable)"));
            }
            using (MainForm frmMain = OpenForm("I-FACE"))
            {
                SetValue(frmMain, "DNS IP", "mtb_SET_Textbox", "008.008.004.004");
                Assert.Equal("8.8.4.4", GetRaw(frmMain, "DNSAddress"));
                // Setting the address must leave the separate DNS enable key unwritten.
                Assert.Null(GetRaw(frmMain, "DNS"));
                Assert.Equal("DNS IP set to 8.8.4.4.", frmMain.lbl_Status.Text);
                Assert.Equal("8.8.4.4", GetValue(frmMain, "DNS IP"));
            }
        }

        [Fact]
        public void Set_BadInputOrPlaceholder_ShowsMessageAndWritesNothing()
        {
            using (MainForm frmMain = OpenForm("X990"))
            {
                // 300 lies outside the 000 to 254 range named in the message, so nothing is
                // stored.
                SetValue(frmMain, "Device ID", "txb_SET_Textbox", "300");
                Assert.Equal("Device Id entered his wrong.. Please follow Numerical Value (000 - 254)", frmMain.lbl_Status.Text);
                Assert.Null(GetRaw(frmMain, "DeviceID"));

                SetValue(frmMain, "Timezone Adjustment", "txb_SET_Textbox", "abc");
                Assert.StartsWith("Timezone Adjustment entered his wrong..", frmMain.lbl_Status.Text);
                Assert.Null(GetRaw(frmMain, "TZAdj"));
                // Four digits after the sign is rejected too, not only letters.
                SetValue(frmMain, "Timezone Adjustment", "txb_SET_Textbox", "-1234");
                Assert.StartsWith("Timezone Adjustment entered his wrong..", frmMain.lbl_Status.Text);
                Assert.Null(GetRaw(frmMain, "TZAdj"));

                // Index 0 is the placeholder; it comes back invalid with an empty message, which
                // the form replaces with its own prompt.
                frmMain.cmb_Set_Commands.SelectedIndex = 0;
                frmMain.btn_Set.PerformClick();
                Assert.Equal("Please select a setting to set.", frmMain.lbl_Status.Text);
            }
        }

        [Fact]
        public void Get_PlaceholderOrMissingValue_SaysSoAndShowsNothing()
        {
            using (MainForm frmMain = OpenForm("U-FACE"))
            {
                // Typed as 007, the ID reads back as 7, with the leading zeros gone.
                SetValue(frmMain, "Device ID", "txb_SET_Textbox", "007");
                Assert.Equal("7", GetValue(frmMain, "Device ID"));

                Assert.Equal("", GetValue(frmMain, "(SELECT COMMAND)"));
                Assert.Equal("Please select a setting to get.", frmMain.lbl_Status.Text);

                // Passes only while this form's terminal has never been given a Gateway value; the
                // Get box stays empty.
                Assert.Equal("", GetValue(frmMain, "Gateway"));
                Assert.Equal("The terminal holds no value for Gateway.", frmMain.lbl_Status.Text);
            }
        }

        /// <summary>
        /// The checkbox caps the width: a TFT machine keeps 12, and any other machine stores 9 for
        /// the same input. The first button turns 05 into 5 with format 0; the second button gives
        /// format 1.
        /// </summary>
        [Theory]
        [InlineData(true, "rab_SET_RadioButton2", "12", "12", "1")]
        [InlineData(false, "rab_SET_RadioButton2", "12", "9", "1")]
        [InlineData(true, "rab_SET_RadioButton1", "05", "5", "0")]
        public void SetUserPin_WritesWidthAndExtendFormat(bool bIsTFTMachine, string strRadio, string strWidth,
                                                          string strExpectedWidth, string strExpectedFormat)
        {
            using (MainForm frmMain = OpenForm("I-FACE"))
            {
                frmMain.chk_TFT_Machine.Checked = bIsTFTMachine;
                frmMain.cmb_Set_Commands.SelectedItem = "User PIN";
                frmMain.pnl_Set_Options.Controls["mtb_SET_Textbox"].Text = strWidth;
                ((RadioButton)frmMain.pnl_Set_Options.Controls[strRadio]).Checked = true;
                frmMain.btn_Set.PerformClick();

                Assert.Equal(strExpectedWidth, GetRaw(frmMain, "~PIN2Width"));
                Assert.Equal(strExpectedFormat, GetRaw(frmMain, "~ExtendFmt"));
            }
        }

        [Fact]
        public void SetBranches_NormaliseTheValueWritten()
        {
            using (MainForm frmMain = OpenForm("X990"))
            {
                // Server IP/URL takes an IP address first, else falls back to the URL check.
                SetValue(frmMain, "Server IP/URL", "txb_SET_Textbox", "192.168.001.020");
                Assert.Equal("192.168.1.20", GetRaw(frmMain, "ICLOCKSVRURL"));
                SetValue(frmMain, "Server IP/URL", "txb_SET_Textbox", "www.xyz.com/iclock/cdata.aspx");
                Assert.Equal("www.xyz.com/iclock/cdata.aspx", GetRaw(frmMain, "ICLOCKSVRURL"));
                SetValue(frmMain, "Server IP/URL", "txb_SET_Textbox", "www.xyz.com");
                Assert.Equal("www.xyz.com", GetRaw(frmMain, "ICLOCKSVRURL"));
                // A bare word passes neither the IP check nor the URL check, so the message
                // appears and the previously stored URL stays.
                SetValue(frmMain, "Server IP/URL", "txb_SET_Textbox", "xyz");
                Assert.Equal("Server URL entered his wrong.. Please follow Example (www.xyz.com)", frmMain.lbl_Status.Text);
                Assert.Equal("www.xyz.com", GetRaw(frmMain, "ICLOCKSVRURL"));

                // The timezone keeps its sign; the ports lose their leading zeros.
                SetValue(frmMain, "Timezone Adjustment", "txb_SET_Textbox", "-030");
                Assert.Equal("-30", GetRaw(frmMain, "TZAdj"));
                SetValue(frmMain, "Server Port Number", "mtb_SET_Textbox", "0080");
                Assert.Equal("80", GetRaw(frmMain, "IclockSvrPort"));
                SetValue(frmMain, "Proxy Server Port Number", "mtb_SET_Textbox", "0008");
                Assert.Equal("8", GetRaw(frmMain, "ProxyServerPort"));
            }
        }

        [Fact]
        public void Validation_ChecksIpUrlAndNumber()
        {
            // Four octets of at most 255 pass; an octet of 256, or only three octets, fails.
            Assert.True(Validation.CheckValidIPAddress("192.168.1.255"));
            Assert.False(Validation.CheckValidIPAddress("192.168.1.256"));
            Assert.False(Validation.CheckValidIPAddress("192.168.1"));

            Assert.True(Validation.CheckValidURL("www.xyz.com"));
            Assert.True(Validation.CheckValidURL("xyz.com"));
            Assert.False(Validation.CheckValidURL("!!.xyz.com"));

            // With bounds 1 and 3, one to three digits pass and a leading minus is allowed; five
            // digits, a letter or an empty string fail.
            Assert.True(Validation.CheckValidNumber("254", 1, 3));
            Assert.True(Validation.CheckValidNumber("-330", 1, 3));
            Assert.False(Validation.CheckValidNumber("12345", 1, 3));
            Assert.False(Validation.CheckValidNumber("25a", 1, 3));
            Assert.False(Validation.CheckValidNumber("", 1, 3));
            Assert.False(Validation.CheckValidNumberGreaterThanZero("-1"));
        }
    }
}
