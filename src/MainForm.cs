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
        internal Label lbl_Status;

        private int nDeviceTypeId = DeviceTypeInfo.DTI_DTID_SELECTDEVICE;

        public MainForm()
        {
            Text = "Device Settings";
            ClientSize = new Size(560, 250);

            Controls.Add(CommandTypeInfo.GetLabel("lbl_Device_Type", "Device Type",
                                                    new Point(12, 15), new Size(100, 13), Color.Black, false, 0));
            Controls.Add(CommandTypeInfo.GetLabel("lbl_Get_Commands", "Get",
                                                    new Point(12, 48), new Size(100, 13), Color.Black, false, 0));
            Controls.Add(CommandTypeInfo.GetLabel("lbl_Set_Commands", "Set",
                                                    new Point(12, 81), new Size(100, 13), Color.Black, false, 0));

            cmb_Device_Type = AddControl(new ComboBox(), "cmb_Device_Type", "", new Point(120, 12), new Size(200, 21));
            cmb_Get_Commands = AddControl(new ComboBox(), "cmb_Get_Commands", "", new Point(120, 45), new Size(200, 21));
            cmb_Set_Commands = AddControl(new ComboBox(), "cmb_Set_Commands", "", new Point(120, 78), new Size(200, 21));
            pnl_Set_Options = AddControl(new Panel(), "pnl_Set_Options", "", new Point(12, 110), new Size(536, 80));
            lbl_Status = AddControl(new Label(), "lbl_Status", "", new Point(12, 200), new Size(536, 40));

            pnl_Set_Options.BorderStyle = BorderStyle.FixedSingle;
            lbl_Status.ForeColor = Color.Red;

            cmb_Device_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Get_Commands.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Set_Commands.DropDownStyle = ComboBoxStyle.DropDownList;

            FillList(cmb_Device_Type, DeviceTypeInfo.GetDeviceTypes());
            FillList(cmb_Get_Commands, CommandTypeInfo.GetCommandTypesForGetInit());
            FillList(cmb_Set_Commands, CommandTypeInfo.GetCommandTypesForSetInit());

            cmb_Device_Type.SelectedIndexChanged += cmb_Device_Type_SelectedIndexChanged;
            cmb_Set_Commands.SelectedIndexChanged += cmb_Set_Commands_SelectedIndexChanged;

        }//End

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
            cmbTemp.Items.Clear();
            cmbTemp.Items.AddRange(strNames);
            cmbTemp.SelectedIndex = 0;

        }//End

        private void cmb_Device_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            nDeviceTypeId = DeviceTypeInfo.GetDeviceTypeId((string)cmb_Device_Type.SelectedItem);

            FillList(cmb_Get_Commands, CommandTypeInfo.GetCommandTypesForGet(nDeviceTypeId));
            FillList(cmb_Set_Commands, CommandTypeInfo.GetCommandTypesForSet(nDeviceTypeId));

        }//End

        private void cmb_Set_Commands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FillControlsForCommand never removes controls and the validators take the first
            // control of a name, so the old command's controls go first.
            pnl_Set_Options.Controls.Clear();

            CommandTypeInfo.FillControlsForCommand(nDeviceTypeId,
                                                    CommandTypeInfo.GetCommandTypeId((string)cmb_Set_Commands.SelectedItem ?? ""),
                                                    pnl_Set_Options);

        }//End

    }//End MainForm
}//End Namespace Device
