/*
 * Builds a window for reading and writing terminal settings through the Terminal it is given. The
 * chosen device type is kept in nDeviceTypeId. That id picks the Get and Set lists, and it goes
 * with each command id to CommandTypeInfo to get the setting key, the entry controls and the
 * converted value. Get turns the terminal's raw string into display text. Set validates what was
 * entered in pnl_Set_Options and writes it under the command's key; for the user-ID width it also
 * writes the extend format. Every outcome, success or not, is reported in lbl_Status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Device
{
    /// <summary>
    /// The main window. The operator picks the terminal's type, then a setting to read from the
    /// Get list or one to write from the Set list, whose entry controls go into pnl_Set_Options.
    /// </summary>
    class MainForm : Form
    {
        internal ComboBox cmb_Device_Type;
        internal ComboBox cmb_Get_Commands;
        internal ComboBox cmb_Set_Commands;
        internal Panel pnl_Set_Options;
        internal Button btn_Get;
        internal TextBox txb_Get_Value;
        internal CheckBox chk_TFT_Machine;
        internal Button btn_Set;
        internal Label lbl_Status;

        internal Terminal oTerminal;
        /// <summary>
        /// Holds the placeholder id until the operator picks a device type, so any lookup made
        /// before then is made for the placeholder.
        /// </summary>
        private int nDeviceTypeId = DeviceTypeInfo.DTI_DTID_SELECTDEVICE;

        public MainForm(Terminal oTerminal)
        {
            this.oTerminal = oTerminal;
            Text = "Device Settings";
            ClientSize = new Size(560, 250);

            // The three captions go in before any AddControl call, so the first control AddControl
            // places gets tab index 3.
            Controls.Add(CommandTypeInfo.GetLabel("lbl_Device_Type", "Device Type",
                                                    new Point(12, 15), new Size(100, 13), Color.Black, true, 0));
            Controls.Add(CommandTypeInfo.GetLabel("lbl_Get_Commands", "Get",
                                                    new Point(12, 48), new Size(100, 13), Color.Black, true, 0));
            Controls.Add(CommandTypeInfo.GetLabel("lbl_Set_Commands", "Set",
                                                    new Point(12, 81), new Size(100, 13), Color.Black, true, 0));

            cmb_Device_Type = AddControl(new ComboBox(), "cmb_Device_Type", "", new Point(120, 12), new Size(200, 21));
            cmb_Get_Commands = AddControl(new ComboBox(), "cmb_Get_Commands", "", new Point(120, 45), new Size(200, 21));
            cmb_Set_Commands = AddControl(new ComboBox(), "cmb_Set_Commands", "", new Point(120, 78), new Size(200, 21));
            btn_Get = AddControl(new Button(), "btn_Get", "Get", new Point(330, 44), new Size(70, 23));
            txb_Get_Value = AddControl(new TextBox(), "txb_Get_Value", "", new Point(410, 45), new Size(138, 20));
            chk_TFT_Machine = AddControl(new CheckBox(), "chk_TFT_Machine", "TFT Machine", new Point(330, 78), new Size(100, 21));
            btn_Set = AddControl(new Button(), "btn_Set", "Set", new Point(478, 77), new Size(70, 23));
            pnl_Set_Options = AddControl(new Panel(), "pnl_Set_Options", "", new Point(12, 110), new Size(536, 80));
            lbl_Status = AddControl(new Label(), "lbl_Status", "", new Point(12, 200), new Size(536, 40));

            pnl_Set_Options.BorderStyle = BorderStyle.FixedSingle;
            txb_Get_Value.ReadOnly = true;

            // DropDownList keeps SelectedItem to one of the filled strings, which the handlers
            // cast and look up by name.
            cmb_Device_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Get_Commands.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Set_Commands.DropDownStyle = ComboBoxStyle.DropDownList;

            // The lists are filled before the handlers are attached, so selecting their first
            // entries here raises no handler and the Set panel starts empty.
            FillList(cmb_Device_Type, DeviceTypeInfo.GetDeviceTypes());
            FillList(cmb_Get_Commands, CommandTypeInfo.GetCommandTypesForGetInit());
            FillList(cmb_Set_Commands, CommandTypeInfo.GetCommandTypesForSetInit());

            cmb_Device_Type.SelectedIndexChanged += cmb_Device_Type_SelectedIndexChanged;
            cmb_Set_Commands.SelectedIndexChanged += cmb_Set_Commands_SelectedIndexChanged;
            btn_Get.Click += btn_Get_Click;
            btn_Set.Click += btn_Set_Click;

        }//End

        /// <summary>
        /// TabIndex takes the count from before the add, so the tab order follows the order of
        /// these calls. The control comes back typed as it was passed, so the constructor can
        /// assign it straight to its field.
        /// </summary>
        private T AddControl<T>(T cntrlTemp, string strName, string strText, Point oPoint, Size oSize) where T : Control
        {
            cntrlTemp.Name = strName;
            cntrlTemp.Text = strText;
            cntrlTemp.Location = oPoint;
            cntrlTemp.Size = oSize;
            cntrlTemp.TabIndex = Controls.Count;
            Controls.Add(cntrlTemp);

            return cntrlTemp;

        }//End

        /// <summary>
        /// Puts the names into the list and selects the first, the placeholder.
        /// </summary>
        private static void FillList(ComboBox cmbTemp, string[] strNames)
        {
            // strNames must hold at least one name, because setting SelectedIndex to 0 on an empty
            // list throws. After Clear the index is -1, so setting 0 always raises
            // SelectedIndexChanged once a handler is attached.
            cmbTemp.Items.Clear();
            cmbTemp.Items.AddRange(strNames);
            cmbTemp.SelectedIndex = 0;

        }//End

        private void cmb_Device_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The id is stored first because refilling the Set list below runs
            // cmb_Set_Commands_SelectedIndexChanged, which reads nDeviceTypeId to rebuild the
            // panel.
            nDeviceTypeId = DeviceTypeInfo.GetDeviceTypeId((string)cmb_Device_Type.SelectedItem);

            FillList(cmb_Get_Commands, CommandTypeInfo.GetCommandTypesForGet(nDeviceTypeId));
            // Both lists come back on their placeholder, which leaves the Set panel with no entry
            // controls.
            FillList(cmb_Set_Commands, CommandTypeInfo.GetCommandTypesForSet(nDeviceTypeId));

        }//End

        private void cmb_Set_Commands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FillControlsForCommand never removes controls and the validators take the first
            // control of a name, so the old command's controls go first.
            pnl_Set_Options.Controls.Clear();

            CommandTypeInfo.FillControlsForCommand(nDeviceTypeId,
                                                    CommandTypeInfo.GetCommandTypeId((string)cmb_Set_Commands.SelectedItem),
                                                    pnl_Set_Options);

        }//End

        /// <summary>
        /// Reads the picked Get setting from the terminal and shows it as display text.
        /// </summary>
        private void btn_Get_Click(object sender, EventArgs e)
        {
            int nCommandTypeId = CommandTypeInfo.GetCommandTypeId((string)cmb_Get_Commands.SelectedItem);
            string strKey = CommandTypeInfo.GetCommandTitleName(nDeviceTypeId, nCommandTypeId);
            string strRawValue;

            // Cleared first so that a rejected or failed read never leaves the previous value on
            // show.
            txb_Get_Value.Text = "";
            if (strKey.Equals(CommandTypeInfo.CTI_CTTN_SELECTCOMMAND))
            {
                lbl_Status.Text = "Please select a setting to get.";
            }//if
            else if (!oTerminal.GetSetting(strKey, out strRawValue))
            {
                lbl_Status.Text = "The terminal holds no value for " + cmb_Get_Commands.SelectedItem + ".";
            }//if
            else
            {
                // Conversion goes by command id alone; for example, a stored DNS flag shows as
                // ENABLE.
                txb_Get_Value.Text = CommandTypeInfo.GetCommandValue(nCommandTypeId, strRawValue);
                lbl_Status.Text = cmb_Get_Commands.SelectedItem + " read.";
            }//End

        }//End

        /// <summary>
        /// Checks the operator's input in pnl_Set_Options and writes it to the terminal.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            int nCommandTypeId = CommandTypeInfo.GetCommandTypeId((string)cmb_Set_Commands.SelectedItem);
            bool bValid;
            string strErrorMessage;
            // Validation and normalising happen in this one call, so a port typed as 0080 comes
            // back as 80. bValid false with an empty message means the placeholder is picked.
            string strCommandValue = CommandTypeInfo.GetCommandValue(chk_TFT_Machine.Checked, nDeviceTypeId, nCommandTypeId,
                                                                    pnl_Set_Options, out bValid, out strErrorMessage);
            if (!bValid)
            {
                lbl_Status.Text = strErrorMessage.Equals("") ? "Please select a setting to set." : strErrorMessage;
                return;
            }//if

            // Only a valid value reaches the terminal, so rejected input leaves the old stored
            // value in place.
            oTerminal.SetSetting(CommandTypeInfo.GetCommandTitleName(nDeviceTypeId, nCommandTypeId), strCommandValue);

            // The width also depends on chk_TFT_Machine: with the 9-or-more button and 12 typed, a
            // TFT machine stores 12 and any other machine stores 9.
            if (nCommandTypeId == CommandTypeInfo.CTI_CTID_USERIDWIDTH)
            {
                // The extend format follows the same User PIN radio buttons: "0" for 5 digits,
                // "1" for 9 or more.
                oTerminal.SetSetting(CommandTypeInfo.GetCommandTitleName(nDeviceTypeId, CommandTypeInfo.CTI_CTID_USERIDEXTENDFORMAT),
                                    CommandTypeInfo.GetCommandValue(chk_TFT_Machine.Checked, nDeviceTypeId,
                                                                    CommandTypeInfo.CTI_CTID_USERIDEXTENDFORMAT,
                                                                    pnl_Set_Options, out bValid, out strErrorMessage));
            }//if

            // Reports the normalised value rather than the typed text, so IP octets typed with
            // leading zeros show without them.
            lbl_Status.Text = cmb_Set_Commands.SelectedItem + " set to " + strCommandValue + ".";

        }//End

    }//End MainForm
}//End Namespace Device
