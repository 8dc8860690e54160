/*
 * Shows one module's name, alias, MAC address, IP address, subnet mask and gateway, with the last
 * three split into twelve single-octet text boxes, and lets the user edit the alias and the
 * octets. The constructor builds the controls and then copies the module's values into them. After
 * that, each octet box filters keystrokes, selects all of its text on click, and resets any value
 * outside 0 to 255 to 0. OK refuses to close while any octet box is empty; otherwise it ends the
 * dialog with DialogResult.OK. WriteSetting then copies the controls into whatever module the
 * caller passes, and nothing in this form calls it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AR_Tool
{
    public class NetworkSetting : Form
    {
        /// <summary>
        /// The module the form was opened for. Only Init_NetworkDGV_UI reads it, to fill the
        /// controls, and nothing in this class writes to it.
        /// </summary>
        private UsearchModule tempModule;

        /// <summary>
        /// Every octet TextChanged handler writes this one flag: true when its box is empty, false
        /// when its value is valid. Between clicks it therefore reflects only the last octet box
        /// that changed. OK_BTN_Click overwrites it with a check over all twelve boxes before using
        /// it.
        /// </summary>
        private bool havaerror;

        #region MyRegion

        /// <summary>
        /// The container released by the Dispose override. InitializeComponent does not assign it,
        /// so it stays null and disposal falls through to the base Form.
        /// </summary>
        private IContainer components;

        private Label label1;

        private Label Name_LB;

        private Label label3;

        private TextBox Alias_TB;

        private Label label4;

        private TextBox IP_1_TB;

        private TextBox IP_2_TB;

        private TextBox IP_3_TB;

        private TextBox IP_4_TB;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private Label label12;

        private Panel panel1;

        private Panel panel2;

        private TextBox MK_3_TB;

        private Label label9;

        private TextBox MK_1_TB;

        private Label label10;

        private TextBox MK_2_TB;

        private TextBox MK_4_TB;

        private Label label11;

        private Panel panel3;

        private TextBox GW_3_TB;

        private Label label13;

        private TextBox GW_1_TB;

        private Label label14;

        private TextBox GW_2_TB;

        private TextBox GW_4_TB;

        private Label label15;

        private Label label16;

        private Button OK_BTN;

        private Label MAC_LB;

      
        #endregion







        /// <summary>
        /// The index argument is not used. The module is kept by reference so the
        /// fields can be filled from it; WriteSetting writes into whatever module the caller
        /// passes.
        /// </summary>
        public NetworkSetting(UsearchModule setting, int index)
        {
            // Must run before the next two lines, because it creates the controls that
            // Init_NetworkDGV_UI writes into and attaches their handlers.
            InitializeComponent();
            tempModule = setting;
            Init_NetworkDGV_UI();
        }

        /// <summary>
        /// Turns each of the first four entries of ipaddr, mask and gateway into text, so each of
        /// the three must hold at least four entries. The TextChanged handlers are already
        /// attached, so any assignment that changes a box's text runs that box's range check. A
        /// stored value above 255 would therefore show as 0, with a range message box, before the
        /// form appears.
        /// </summary>
        private void Init_NetworkDGV_UI()
        {
            // Name and MAC go into labels, not text boxes, so the user cannot change them.
            // WriteSetting copies them back exactly as they were loaded.
            Name_LB.Text = tempModule.Name;
            Alias_TB.Text = tempModule.Alias;
            MAC_LB.Text = tempModule.str_macaddr;
            IP_1_TB.Text = tempModule.ipaddr[0].ToString();
            IP_2_TB.Text = tempModule.ipaddr[1].ToString();
            IP_3_TB.Text = tempModule.ipaddr[2].ToString();
            IP_4_TB.Text = tempModule.ipaddr[3].ToString();
            MK_1_TB.Text = tempModule.mask[0].ToString();
            MK_2_TB.Text = tempModule.mask[1].ToString();
            MK_3_TB.Text = tempModule.mask[2].ToString();
            MK_4_TB.Text = tempModule.mask[3].ToString();
            GW_1_TB.Text = tempModule.gateway[0].ToString();
            GW_2_TB.Text = tempModule.gateway[1].ToString();
            GW_3_TB.Text = tempModule.gateway[2].ToString();
            GW_4_TB.Text = tempModule.gateway[3].ToString();
        }

        /// <summary>
        /// Range check for the first IP octet; the eleven handlers below follow the same pattern.
        /// An empty box only sets the flag and shows no message, so the user can clear a box and
        /// retype. For example, typing "300" digit by digit gives "3" and then "30", both valid.
        /// The third digit makes 300, which exceeds 255, so the box becomes "0" and the range
        /// message appears.
        /// </summary>
        private void IP_1_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (IP_1_TB.Text != "")
            {
                // An out-of-range or unreadable value (pasted text that is too long or not digits)
                // is replaced with the lower bound 0 before the message box is shown; setting Text
                // raises this handler again, which then sees "0", stays in range and clears the
                // error flag.
                if (!int.TryParse(IP_1_TB.Text, out int value) || value < min || value > max)
                {
                    IP_1_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        /// <summary>
        /// Lets digits and control characters such as Backspace or Ctrl+V through; setting Handled
        /// to true drops every other key before it reaches the box. char.IsDigit also accepts
        /// non-Latin decimal digits, which int.TryParse then rejects, so typing one turns the box
        /// into "0".
        /// </summary>
        private void IP_1_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting the whole octet on click makes the next digit replace it instead of being
        /// appended. Appending would turn "192" into "1925", which the TextChanged check would
        /// reset to 0.
        /// </summary>
        private void IP_1_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Because all handlers share havaerror, a valid entry here clears a flag set by another
        /// box. For example, if IP_1 is emptied and IP_2 then gets "10", the flag reads false even
        /// though IP_1 is still empty.
        /// </summary>
        private void IP_2_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (IP_2_TB.Text != "")
            {
                if (!int.TryParse(IP_2_TB.Text, out int value) || value < min || value > max)
                {
                    IP_2_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void IP_2_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void IP_2_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void IP_3_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (IP_3_TB.Text != "")
            {
                if (!int.TryParse(IP_3_TB.Text, out int value) || value < min || value > max)
                {
                    IP_3_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void IP_3_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void IP_3_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void IP_4_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (IP_4_TB.Text != "")
            {
                if (!int.TryParse(IP_4_TB.Text, out int value) || value < min || value > max)
                {
                    IP_4_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void IP_4_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void IP_4_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void MK_1_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (MK_1_TB.Text != "")
            {
                if (!int.TryParse(MK_1_TB.Text, out int value) || value < min || value > max)
                {
                    MK_1_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void MK_1_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MK_1_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void MK_2_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (MK_2_TB.Text != "")
            {
                if (!int.TryParse(MK_2_TB.Text, out int value) || value < min || value > max)
                {
                    MK_2_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void MK_2_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MK_2_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void MK_3_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (MK_3_TB.Text != "")
            {
                if (!int.TryParse(MK_3_TB.Text, out int value) || value < min || value > max)
                {
                    MK_3_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void MK_3_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MK_3_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void MK_4_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (MK_4_TB.Text != "")
            {
                if (!int.TryParse(MK_4_TB.Text, out int value) || value < min || value > max)
                {
                    MK_4_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void MK_4_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MK_4_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Gateway octets get the same per-box range check. Nothing here compares them with the IP
        /// address or the mask.
        /// </summary>
        private void GW_1_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (GW_1_TB.Text != "")
            {
                if (!int.TryParse(GW_1_TB.Text, out int value) || value < min || value > max)
                {
                    GW_1_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void GW_1_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void GW_1_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void GW_2_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (GW_2_TB.Text != "")
            {
                if (!int.TryParse(GW_2_TB.Text, out int value) || value < min || value > max)
                {
                    GW_2_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void GW_2_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void GW_2_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void GW_3_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (GW_3_TB.Text != "")
            {
                if (!int.TryParse(GW_3_TB.Text, out int value) || value < min || value > max)
                {
                    GW_3_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void GW_3_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void GW_3_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void GW_4_TB_TextChanged(object sender, EventArgs e)
        {
            int min = 0;
            int max = 255;
            if (GW_4_TB.Text != "")
            {
                if (!int.TryParse(GW_4_TB.Text, out int value) || value < min || value > max)
                {
                    GW_4_TB.Text = min.ToString();
                    MessageBox.Show("Range: " + min.ToString() + "~" + max.ToString());
                }
                else
                {
                    havaerror = false;
                }
            }
            else
            {
                havaerror = true;
            }
        }

        private void GW_4_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void GW_4_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

      

        /// <summary>
        /// Letters, digits, control keys, punctuation, separators such as space, and symbols pass;
        /// characters in other Unicode categories, such as combining marks, are dropped. The
        /// 20-character limit comes from MaxLength set in InitializeComponent. Pasted text is not
        /// filtered by this handler, and the alias has no TextChanged check.
        /// </summary>
        private void Alias_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsSeparator(e.KeyChar) || char.IsSymbol(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void Alias_TB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Fills the passed module from the controls rather than from tempModule, so the caller
        /// chooses which module receives the edits. The three dotted strings are rebuilt from the
        /// converted octets.
        /// </summary>
        public void WriteSetting(ref UsearchModule setting)
        {
            setting.Name = Name_LB.Text;
            setting.Alias = Alias_TB.Text;
            // Convert.ToByte succeeds here because OK_BTN_Click refuses any empty octet field, and
            // the TextChanged handlers reset any value above 255 or not a number to 0. Calling this
            // without a confirmed dialog can still meet an empty field and throw.
            setting.ipaddr[0] = Convert.ToByte(IP_1_TB.Text);
            setting.ipaddr[1] = Convert.ToByte(IP_2_TB.Text);
            setting.ipaddr[2] = Convert.ToByte(IP_3_TB.Text);
            setting.ipaddr[3] = Convert.ToByte(IP_4_TB.Text);
            setting.mask[0] = Convert.ToByte(MK_1_TB.Text);
            setting.mask[1] = Convert.ToByte(MK_2_TB.Text);
            setting.mask[2] = Convert.ToByte(MK_3_TB.Text);
            setting.mask[3] = Convert.ToByte(MK_4_TB.Text);
            setting.gateway[0] = Convert.ToByte(GW_1_TB.Text);
            setting.gateway[1] = Convert.ToByte(GW_2_TB.Text);
            setting.gateway[2] = Convert.ToByte(GW_3_TB.Text);
            setting.gateway[3] = Convert.ToByte(GW_4_TB.Text);
            setting.str_ipaddr = setting.ipaddr[0] + "." + setting.ipaddr[1] + "." + setting.ipaddr[2] + "." + setting.ipaddr[3];
            setting.str_mask = setting.mask[0] + "." + setting.mask[1] + "." + setting.mask[2] + "." + setting.mask[3];
            setting.str_gateway = setting.gateway[0] + "." + setting.gateway[1] + "." + setting.gateway[2] + "." + setting.gateway[3];
            setting.str_macaddr = MAC_LB.Text;
        }

        /// <summary>
        /// Recomputes the flag from every octet box instead of trusting the value left by the last
        /// TextChanged handler. Out-of-range values cannot reach this point, because those handlers
        /// already replaced them with 0.
        /// </summary>
        private void OK_BTN_Click(object sender, EventArgs e)
        {
            havaerror = IP_1_TB.Text == "" || IP_2_TB.Text == "" || IP_3_TB.Text == "" || IP_4_TB.Text == ""
                || MK_1_TB.Text == "" || MK_2_TB.Text == "" || MK_3_TB.Text == "" || MK_4_TB.Text == ""
                || GW_1_TB.Text == "" || GW_2_TB.Text == "" || GW_3_TB.Text == "" || GW_4_TB.Text == "";
            if (!havaerror)
            {
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller. The error branch leaves the form open so the user can
                // fill the empty box.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Can not Empty !!");
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even while a text box
        /// has focus. Close on a modal form returns DialogResult.Cancel, so the caller can tell
        /// this apart from OK.
        /// </summary>
        private void NetworkSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The null check lets base disposal run even though no component container was created.
        /// The controls themselves are disposed by the base Form through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, attaches the MouseClick, TextChanged and KeyPress handlers to each
        /// octet box, and nests each group of four octet boxes with their dot labels in its own
        /// panel. The texts set here, such as "192", are shown only until Init_NetworkDGV_UI
        /// replaces them. KeyPreview = true is what lets NetworkSetting_KeyDown catch Escape.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Name_LB = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Alias_TB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.IP_1_TB = new System.Windows.Forms.TextBox();
            this.IP_2_TB = new System.Windows.Forms.TextBox();
            this.IP_3_TB = new System.Windows.Forms.TextBox();
            this.IP_4_TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.MK_3_TB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MK_1_TB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.MK_2_TB = new System.Windows.Forms.TextBox();
            this.MK_4_TB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GW_3_TB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.GW_1_TB = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.GW_2_TB = new System.Windows.Forms.TextBox();
            this.GW_4_TB = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.OK_BTN = new System.Windows.Forms.Button();
            this.MAC_LB = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // Name_LB
            // 
            this.Name_LB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Name_LB.Location = new System.Drawing.Point(78, 28);
            this.Name_LB.Name = "Name_LB";
            this.Name_LB.Size = new System.Drawing.Size(124, 24);
            this.Name_LB.TabIndex = 0;
            this.Name_LB.Text = "AR-X00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "Alias:";
            // 
            // Alias_TB
            // 
            this.Alias_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Alias_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Alias_TB.Location = new System.Drawing.Point(99, 74);
            this.Alias_TB.MaxLength = 20;
            this.Alias_TB.Name = "Alias_TB";
            this.Alias_TB.Size = new System.Drawing.Size(209, 26);
            this.Alias_TB.TabIndex = 1;
            this.Alias_TB.Text = "AR-X00 v1.00";
            this.Alias_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Alias_TB_MouseClick);
            this.Alias_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Alias_TB_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "IP:";
            // 
            // IP_1_TB
            // 
            this.IP_1_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IP_1_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.IP_1_TB.Location = new System.Drawing.Point(3, 3);
            this.IP_1_TB.Name = "IP_1_TB";
            this.IP_1_TB.Size = new System.Drawing.Size(54, 26);
            this.IP_1_TB.TabIndex = 2;
            this.IP_1_TB.Text = "192";
            this.IP_1_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IP_1_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IP_1_TB_MouseClick);
            this.IP_1_TB.TextChanged += new System.EventHandler(this.IP_1_TB_TextChanged);
            this.IP_1_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IP_1_TB_KeyPress);
            // 
            // IP_2_TB
            // 
            this.IP_2_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IP_2_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.IP_2_TB.Location = new System.Drawing.Point(73, 3);
            this.IP_2_TB.Name = "IP_2_TB";
            this.IP_2_TB.Size = new System.Drawing.Size(54, 26);
            this.IP_2_TB.TabIndex = 3;
            this.IP_2_TB.Text = "192";
            this.IP_2_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IP_2_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IP_2_TB_MouseClick);
            this.IP_2_TB.TextChanged += new System.EventHandler(this.IP_2_TB_TextChanged);
            this.IP_2_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IP_2_TB_KeyPress);
            // 
            // IP_3_TB
            // 
            this.IP_3_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IP_3_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.IP_3_TB.Location = new System.Drawing.Point(142, 3);
            this.IP_3_TB.Name = "IP_3_TB";
            this.IP_3_TB.Size = new System.Drawing.Size(54, 26);
            this.IP_3_TB.TabIndex = 4;
            this.IP_3_TB.Text = "192";
            this.IP_3_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IP_3_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IP_3_TB_MouseClick);
            this.IP_3_TB.TextChanged += new System.EventHandler(this.IP_3_TB_TextChanged);
            this.IP_3_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IP_3_TB_KeyPress);
            // 
            // IP_4_TB
            // 
            this.IP_4_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IP_4_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.IP_4_TB.Location = new System.Drawing.Point(212, 3);
            this.IP_4_TB.Name = "IP_4_TB";
            this.IP_4_TB.Size = new System.Drawing.Size(54, 26);
            this.IP_4_TB.TabIndex = 5;
            this.IP_4_TB.Text = "192";
            this.IP_4_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IP_4_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IP_4_TB_MouseClick);
            this.IP_4_TB.TextChanged += new System.EventHandler(this.IP_4_TB_TextChanged);
            this.IP_4_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IP_4_TB_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(130, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 21);
            this.label6.TabIndex = 2;
            this.label6.Text = ".";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(196, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 21);
            this.label7.TabIndex = 3;
            this.label7.Text = ".";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(37, 171);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 21);
            this.label8.TabIndex = 0;
            this.label8.Text = "Mask:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 21);
            this.label12.TabIndex = 0;
            this.label12.Text = "Gateway:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.IP_3_TB);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.IP_1_TB);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.IP_2_TB);
            this.panel1.Controls.Add(this.IP_4_TB);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(99, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 33);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.MK_3_TB);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.MK_1_TB);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.MK_2_TB);
            this.panel2.Controls.Add(this.MK_4_TB);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Location = new System.Drawing.Point(99, 163);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(263, 33);
            this.panel2.TabIndex = 5;
            // 
            // MK_3_TB
            // 
            this.MK_3_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MK_3_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MK_3_TB.Location = new System.Drawing.Point(142, 3);
            this.MK_3_TB.Name = "MK_3_TB";
            this.MK_3_TB.Size = new System.Drawing.Size(54, 26);
            this.MK_3_TB.TabIndex = 8;
            this.MK_3_TB.Text = "192";
            this.MK_3_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MK_3_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MK_3_TB_MouseClick);
            this.MK_3_TB.TextChanged += new System.EventHandler(this.MK_3_TB_TextChanged);
            this.MK_3_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MK_3_TB_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(59, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 21);
            this.label9.TabIndex = 0;
            this.label9.Text = ".";
            // 
            // MK_1_TB
            // 
            this.MK_1_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MK_1_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MK_1_TB.Location = new System.Drawing.Point(3, 3);
            this.MK_1_TB.Name = "MK_1_TB";
            this.MK_1_TB.Size = new System.Drawing.Size(54, 26);
            this.MK_1_TB.TabIndex = 6;
            this.MK_1_TB.Text = "192";
            this.MK_1_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MK_1_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MK_1_TB_MouseClick);
            this.MK_1_TB.TextChanged += new System.EventHandler(this.MK_1_TB_TextChanged);
            this.MK_1_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MK_1_TB_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(196, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 21);
            this.label10.TabIndex = 3;
            this.label10.Text = ".";
            // 
            // MK_2_TB
            // 
            this.MK_2_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MK_2_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MK_2_TB.Location = new System.Drawing.Point(73, 3);
            this.MK_2_TB.Name = "MK_2_TB";
            this.MK_2_TB.Size = new System.Drawing.Size(54, 26);
            this.MK_2_TB.TabIndex = 7;
            this.MK_2_TB.Text = "192";
            this.MK_2_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MK_2_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MK_2_TB_MouseClick);
            this.MK_2_TB.TextChanged += new System.EventHandler(this.MK_2_TB_TextChanged);
            this.MK_2_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MK_2_TB_KeyPress);
            // 
            // MK_4_TB
            // 
            this.MK_4_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MK_4_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MK_4_TB.Location = new System.Drawing.Point(212, 3);
            this.MK_4_TB.Name = "MK_4_TB";
            this.MK_4_TB.Size = new System.Drawing.Size(54, 26);
            this.MK_4_TB.TabIndex = 9;
            this.MK_4_TB.Text = "192";
            this.MK_4_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MK_4_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MK_4_TB_MouseClick);
            this.MK_4_TB.TextChanged += new System.EventHandler(this.MK_4_TB_TextChanged);
            this.MK_4_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MK_4_TB_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(130, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 21);
            this.label11.TabIndex = 2;
            this.label11.Text = ".";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.GW_3_TB);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.GW_1_TB);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.GW_2_TB);
            this.panel3.Controls.Add(this.GW_4_TB);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Location = new System.Drawing.Point(99, 210);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(263, 33);
            this.panel3.TabIndex = 5;
            // 
            // GW_3_TB
            // 
            this.GW_3_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GW_3_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GW_3_TB.Location = new System.Drawing.Point(142, 3);
            this.GW_3_TB.Name = "GW_3_TB";
            this.GW_3_TB.Size = new System.Drawing.Size(54, 26);
            this.GW_3_TB.TabIndex = 12;
            this.GW_3_TB.Text = "192";
            this.GW_3_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GW_3_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GW_3_TB_MouseClick);
            this.GW_3_TB.TextChanged += new System.EventHandler(this.GW_3_TB_TextChanged);
            this.GW_3_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GW_3_TB_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(59, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 21);
            this.label13.TabIndex = 0;
            this.label13.Text = ".";
            // 
            // GW_1_TB
            // 
            this.GW_1_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GW_1_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GW_1_TB.Location = new System.Drawing.Point(3, 3);
            this.GW_1_TB.Name = "GW_1_TB";
            this.GW_1_TB.Size = new System.Drawing.Size(54, 26);
            this.GW_1_TB.TabIndex = 10;
            this.GW_1_TB.Text = "192";
            this.GW_1_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GW_1_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GW_1_TB_MouseClick);
            this.GW_1_TB.TextChanged += new System.EventHandler(this.GW_1_TB_TextChanged);
            this.GW_1_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GW_1_TB_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(196, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 21);
            this.label14.TabIndex = 3;
            this.label14.Text = ".";
            // 
            // GW_2_TB
            // 
            this.GW_2_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GW_2_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GW_2_TB.Location = new System.Drawing.Point(73, 3);
            this.GW_2_TB.Name = "GW_2_TB";
            this.GW_2_TB.Size = new System.Drawing.Size(54, 26);
            this.GW_2_TB.TabIndex = 11;
            this.GW_2_TB.Text = "192";
            this.GW_2_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GW_2_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GW_2_TB_MouseClick);
            this.GW_2_TB.TextChanged += new System.EventHandler(this.GW_2_TB_TextChanged);
            this.GW_2_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GW_2_TB_KeyPress);
            // 
            // GW_4_TB
            // 
            this.GW_4_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GW_4_TB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GW_4_TB.Location = new System.Drawing.Point(212, 3);
            this.GW_4_TB.Name = "GW_4_TB";
            this.GW_4_TB.Size = new System.Drawing.Size(54, 26);
            this.GW_4_TB.TabIndex = 13;
            this.GW_4_TB.Text = "192";
            this.GW_4_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GW_4_TB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GW_4_TB_MouseClick);
            this.GW_4_TB.TextChanged += new System.EventHandler(this.GW_4_TB_TextChanged);
            this.GW_4_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GW_4_TB_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(130, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 21);
            this.label15.TabIndex = 2;
            this.label15.Text = ".";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(256, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 21);
            this.label16.TabIndex = 0;
            this.label16.Text = "MAC:";
            // 
            // OK_BTN
            // 
            this.OK_BTN.Location = new System.Drawing.Point(416, 196);
            this.OK_BTN.Name = "OK_BTN";
            this.OK_BTN.Size = new System.Drawing.Size(100, 47);
            this.OK_BTN.TabIndex = 6;
            this.OK_BTN.Text = "OK";
            this.OK_BTN.UseVisualStyleBackColor = true;
            this.OK_BTN.Click += new System.EventHandler(this.OK_BTN_Click);
            // 
            // MAC_LB
            // 
            this.MAC_LB.AutoSize = true;
            this.MAC_LB.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MAC_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.MAC_LB.Location = new System.Drawing.Point(315, 28);
            this.MAC_LB.Name = "MAC_LB";
            this.MAC_LB.Size = new System.Drawing.Size(185, 24);
            this.MAC_LB.TabIndex = 0;
            this.MAC_LB.Text = "AA:BB:CC:DD:EE:FF";
            this.MAC_LB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NetworkSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 259);
            this.Controls.Add(this.OK_BTN);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Alias_TB);
            this.Controls.Add(this.Name_LB);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MAC_LB);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "NetworkSetting";
            this.Text = "NetworkSetting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NetworkSetting_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
