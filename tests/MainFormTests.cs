/*
 * Checks the window's list and panel wiring without going through Get or Set: the start state, the
 * refill when a device type is picked, and the panel rebuild when a Set command is picked.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms under Mono share one UI thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Device
{
    public class MainFormTests
    {
        /// <summary>
        /// The cast holds because FillList only ever adds string arrays to these lists.
        /// </summary>
        private static string[] GetItems(ComboBox cmbTemp)
        {
            return cmbTemp.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Names come back in the panel's own order, which is the order in which the controls were
        /// added.
        /// </summary>
        private static string[] GetControlNames(Panel pnlTemp)
        {
            return pnlTemp.Controls.Cast<Control>().Select(c => c.Name).ToArray();
        }

        [Fact]
        public void Window_StartsWithDeviceTypesAndPlaceholderLists()
        {
            using (MainForm frmMain = Program.CreateMainForm())
            {
                Assert.Equal(DeviceTypeInfo.GetDeviceTypes(), GetItems(frmMain.cmb_Device_Type));
                Assert.Equal("(SELECT DEVICE)", frmMain.cmb_Device_Type.SelectedItem);
                // Before a device is picked, the constructor's fill leaves only the placeholder in
                // each command list.
                Assert.Equal(new[] { "(SELECT COMMAND)" }, GetItems(frmMain.cmb_Get_Commands));
                Assert.Equal(new[] { "(SELECT COMMAND)" }, GetItems(frmMain.cmb_Set_Commands));
                Assert.Empty(frmMain.pnl_Set_Options.Controls);
            }
        }

        [Fact]
        public void PickingIFace_FillsItsOwnGetAndSetLists()
        {
            using (MainForm frmMain = Program.CreateMainForm())
            {
                frmMain.cmb_Device_Type.SelectedItem = "I-FACE";

                string[] strGet = GetItems(frmMain.cmb_Get_Commands);
                Assert.Equal(CommandTypeInfo.GetCommandTypesForGet(DeviceTypeInfo.DTI_DTID_IFACE), strGet);
                // I-FACE's Get list lacks the DHCP entry that X990's Set list offers below.
                Assert.DoesNotContain("DHCP (Enable/Disable)", strGet);
                Assert.Equal(CommandTypeInfo.GetCommandTypesForSet(DeviceTypeInfo.DTI_DTID_IFACE), GetItems(frmMain.cmb_Set_Commands));
                Assert.Equal(0, frmMain.cmb_Get_Commands.SelectedIndex);
                Assert.Equal(0, frmMain.cmb_Set_Commands.SelectedIndex);
            }
        }

        [Fact]
        public void PickingSetCommand_ReplacesThePanelControls()
        {
            using (MainForm frmMain = Program.CreateMainForm())
            {
                frmMain.cmb_Device_Type.SelectedItem = "X990";
                frmMain.cmb_Set_Commands.SelectedItem = "Device ID";
                Assert.Equal(new[] { "lbl_SET_Label1", "txb_SET_Textbox", "lbl_SET_LabelEx" }, GetControlNames(frmMain.pnl_Set_Options));

                // Picking a second command replaces the first command's three controls instead of
                // appending to them.
                frmMain.cmb_Set_Commands.SelectedItem = "DHCP (Enable/Disable)";
                Assert.Equal(new[] { "lbl_SET_Label1", "rab_SET_RadioButton1", "rab_SET_RadioButton2" }, GetControlNames(frmMain.pnl_Set_Options));

                // A new device type puts the Set list back on its placeholder, which leaves the panel empty.
                frmMain.cmb_Device_Type.SelectedItem = "U-FACE";
                Assert.Empty(frmMain.pnl_Set_Options.Controls);
            }
        }
    }
}
