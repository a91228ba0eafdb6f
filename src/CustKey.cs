/*
 * Shows a dialog for choosing which virtual-key code each of four programmable buttons, F1 to F4,
 * sends, and keeps those choices as registry values named F1 to F4 under one key in
 * HKEY_LOCAL_MACHINE\SYSTEM. On load it builds a single table of key names and codes, binds a
 * separate copy of it to each combo box, and then selects the stored code or a default for each
 * button. OK writes the four selected codes back as DWORD values and closes the form. Cancel
 * closes it without writing anything.
 */
using System;
using System.Windows.Forms;

using System.Data;
using Microsoft.Win32;

using CustKey.Properties;

namespace CustKey
{
    public partial class CustKey : Form
    {
        /// <summary>
        /// InitializeComponent creates the controls and wires the Load and Click handlers, so
        /// CustKey_Load runs when the form is first shown, after construction.
        /// </summary>
        public CustKey()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the registry on this path, so any changes in the combo boxes
            // are lost.
            this.Close();
        }

        /// <summary>
        /// Binds the four lists first and only then sets SelectedValue, because each selection is
        /// matched against the Id column of the list that is already bound.
        /// </summary>
        private void CustKey_Load(object sender, EventArgs e)
        {
            // Display is the text shown in each combo box and Id is the virtual-key code as uint;
            // the 31 rows are filled by index 0 to 30, so each Rows[n] must be the row that was
            // just added.
            DataTable key = new DataTable();
            key.Columns.Add(new DataColumn("Display", typeof(string)));
            key.Columns.Add(new DataColumn("Id", typeof(uint)));

            key.Rows.Add(key.NewRow());
            key.Rows[0][0] = "VK_LWIN";
            key.Rows[0][1] = 0x5B;

            key.Rows.Add(key.NewRow());
            key.Rows[1][0] = "VK_RWIN";
            key.Rows[1][1] = 0x5C;

            key.Rows.Add(key.NewRow());
            key.Rows[2][0] = "VK_F1";
            key.Rows[2][1] = 0x70;

            key.Rows.Add(key.NewRow());
            key.Rows[3][0] = "VK_F2";
            key.Rows[3][1] = 0x71;

            key.Rows.Add(key.NewRow());
            key.Rows[4][0] = "VK_F3";
            key.Rows[4][1] = 0x72;

            key.Rows.Add(key.NewRow());
            key.Rows[5][0] = "VK_F4";
            key.Rows[5][1] = 0x73;

            key.Rows.Add(key.NewRow());
            key.Rows[6][0] = "VK_F5";
            key.Rows[6][1] = 0x74;

            key.Rows.Add(key.NewRow());
            key.Rows[7][0] = "VK_F6";
            key.Rows[7][1] = 0x75;

            key.Rows.Add(key.NewRow());
            key.Rows[8][0] = "VK_F7";
            key.Rows[8][1] = 0x76;

            key.Rows.Add(key.NewRow());
            key.Rows[9][0] = "VK_F8";
            key.Rows[9][1] = 0x77;

            key.Rows.Add(key.NewRow());
            key.Rows[10][0] = "VK_F9";
            key.Rows[10][1] = 0x78;

            key.Rows.Add(key.NewRow());
            key.Rows[11][0] = "VK_F10";
            key.Rows[11][1] = 0x79;

            key.Rows.Add(key.NewRow());
            key.Rows[12][0] = "VK_F11";
            key.Rows[12][1] = 0x7A;

            key.Rows.Add(key.NewRow());
            key.Rows[13][0] = "VK_F12";
            key.Rows[13][1] = 0x7B;

            key.Rows.Add(key.NewRow());
            key.Rows[14][0] = "VK_F13";
            key.Rows[14][1] = 0x7C;

            key.Rows.Add(key.NewRow());
            key.Rows[15][0] = "VK_F14";
            key.Rows[15][1] = 0x7D;

            key.Rows.Add(key.NewRow());
            key.Rows[16][0] = "VK_F15";
            key.Rows[16][1] = 0x7E;

            key.Rows.Add(key.NewRow());
            key.Rows[17][0] = "VK_F16";
            key.Rows[17][1] = 0x7F;

            key.Rows.Add(key.NewRow());
            key.Rows[18][0] = "VK_F17";
            key.Rows[18][1] = 0x80;

            key.Rows.Add(key.NewRow());
            key.Rows[19][0] = "VK_F18";
            key.Rows[19][1] = 0x81;

            key.Rows.Add(key.NewRow());
            key.Rows[20][0] = "VK_F19";
            key.Rows[20][1] = 0x82;

            key.Rows.Add(key.NewRow());
            key.Rows[21][0] = "VK_F20";
            key.Rows[21][1] = 0x83;

            key.Rows.Add(key.NewRow());
            key.Rows[22][0] = "VK_F21";
            key.Rows[22][1] = 0x84;

            key.Rows.Add(key.NewRow());
            key.Rows[23][0] = "VK_F22";
            key.Rows[23][1] = 0x85;

            key.Rows.Add(key.NewRow());
            key.Rows[24][0] = "VK_F23";
            key.Rows[24][1] = 0x86;

            key.Rows.Add(key.NewRow());
            key.Rows[25][0] = "VK_F24";
            key.Rows[25][1] = 0x87;

            key.Rows.Add(key.NewRow());
            // The Return and arrow rows come after the function keys; three of them are the
            // defaults for F2 to F4 further down.
            key.Rows[26][0] = "VK_RETURN";
            key.Rows[26][1] = 0x0D;

            key.Rows.Add(key.NewRow());
            key.Rows[27][0] = "VK_LEFT";
            key.Rows[27][1] = 0x25;

            key.Rows.Add(key.NewRow());
            key.Rows[28][0] = "VK_UP";
            key.Rows[28][1] = 0x26;

            key.Rows.Add(key.NewRow());
            key.Rows[29][0] = "VK_RIGHT";
            key.Rows[29][1] = 0x27;

            key.Rows.Add(key.NewRow());
            key.Rows[30][0] = "VK_DOWN";
            key.Rows[30][1] = 0x28;

            // Each box gets its own copy because controls bound to the same table share one
            // CurrencyManager in the form's BindingContext, so choosing a key in one box would
            // move the other three as well.
            this.cbKeyF1.DataSource = key.Copy();
            this.cbKeyF1.DisplayMember = "Display";
            this.cbKeyF1.ValueMember = "Id";

            this.cbKeyF2.DataSource = key.Copy();
            this.cbKeyF2.DisplayMember = "Display";
            this.cbKeyF2.ValueMember = "Id";

            this.cbKeyF3.DataSource = key.Copy();
            this.cbKeyF3.DisplayMember = "Display";
            this.cbKeyF3.ValueMember = "Id";

            this.cbKeyF4.DataSource = key.Copy();
            this.cbKeyF4.DisplayMember = "Display";
            this.cbKeyF4.ValueMember = "Id";

            try
            {
                // With a null default, GetValue returns null when either the key or the value name
                // is missing, which leads to the default. A stored value goes through
                // Convert.ToByte, so anything above 255 or non-numeric throws and the catch
                // applies the same default. For example, a stored DWORD 0x70 becomes 0x70u and
                // selects VK_F1.
                object value = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F1", null);
                if (value == null)
                {
                    // F1 defaults to VK_LWIN; the u suffix keeps the value a uint, the same type
                    // as the Id column.
                    this.cbKeyF1.SelectedValue = 0x5Bu;

                }
                else
                {
                    this.cbKeyF1.SelectedValue = (uint)Convert.ToByte(value);
                }
            }
            catch
            {
                // Also covers registry access errors, not only failed conversions.
                this.cbKeyF1.SelectedValue = 0x5Bu;
            }

            try
            {
                object value = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F2", null);
                if (value == null)
                {
                    // F2 defaults to VK_UP.
                    this.cbKeyF2.SelectedValue = 0x26u;

                }
                else
                {
                    this.cbKeyF2.SelectedValue = (uint)Convert.ToByte(value);
                }
            }
            catch
            {
                this.cbKeyF2.SelectedValue = 0x26u;
            }

            try
            {
                object value = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F3", null);
                if (value == null)
                {
                    // F3 defaults to VK_DOWN.
                    this.cbKeyF3.SelectedValue = 0x28u;

                }
                else
                {
                    this.cbKeyF3.SelectedValue = (uint)Convert.ToByte(value);
                }
            }
            catch
            {
                this.cbKeyF3.SelectedValue = 0x28u;
            }

            try
            {
                object value = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F4", null);
                if (value == null)
                {
                    // F4 defaults to VK_RETURN.
                    this.cbKeyF4.SelectedValue = 0x0Du;

                }
                else
                {
                    this.cbKeyF4.SelectedValue = (uint)Convert.ToByte(value);
                }
            }
            catch
            {
                this.cbKeyF4.SelectedValue = 0x0Du;
            }
        }

        /// <summary>
        /// Writes to the same four value names that CustKey_Load reads. Each write has its own try,
        /// so a failure on one button does not stop the others, and failures are ignored without
        /// any message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                // Registry.SetValue creates the key if it does not exist; Convert.ToUInt32 turns
                // the boxed Id of the selected row into the DWORD value.
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F1",
                    Convert.ToUInt32(this.cbKeyF1.SelectedValue), RegistryValueKind.DWord);
            }
            catch { }

            try
            {

                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F2",
                    Convert.ToUInt32(this.cbKeyF2.SelectedValue), RegistryValueKind.DWord);
            }
            catch { }

            try
            {

                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F3",
                Convert.ToUInt32(this.cbKeyF3.SelectedValue), RegistryValueKind.DWord);

            }
            catch { }

            try
            {

                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex", "F4",
                    Convert.ToUInt32(this.cbKeyF4.SelectedValue), RegistryValueKind.DWord);

            }
            catch { }

            // The form closes whether or not the writes succeeded.
            this.Close();
        }
    }
}
