namespace AR_Tool
{
    partial class Form1
    {
        /// <summary>
        /// Designer container for the timers and the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container's components along with the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region---Controls
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox EthInterface_CB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button Conn_BTN;
        private System.Windows.Forms.Button DisConn_BTN;
        private System.Windows.Forms.Button GetRTC_BTN;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button UNET_BTN;
        private System.Windows.Forms.Button RTC_BTN;
        private System.Windows.Forms.Button Usearch_BTN;
        private System.Windows.Forms.DataGridView USearch_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_Alias;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_Mask;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_GW;
        private System.Windows.Forms.DataGridViewTextBoxColumn U_MAC;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker UsearchWorker;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox SDCARD_PB;
        private System.Windows.Forms.PictureBox RTCBATT_PB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label RTCBATT_LB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label STATUS_LB;
        private System.Windows.Forms.Label FWVER_LB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button LFILE_BTN;
        private System.Windows.Forms.Button SDEV_BTN;
        private System.Windows.Forms.Button SFILE_BTN;
        private System.Windows.Forms.Button LDEV_BTN;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button SCHDEL_BTN;
        private System.Windows.Forms.Button SCHMOD_BTN;
        private System.Windows.Forms.Button SCHADD_BTN;
        private System.ComponentModel.BackgroundWorker EthTrigWorker;
        private System.ComponentModel.BackgroundWorker SD_LOG_Worker;
        private System.Windows.Forms.Button SDDEL_BTN;
        private System.Windows.Forms.ToolTip HelptoolTip;
        private System.Windows.Forms.Button AutoDelSD_BTN;
        private System.Windows.Forms.Button SDOP_BTN;
        private System.Windows.Forms.Button SDDL_BTN;
        private System.Windows.Forms.Button OverWriteSD_BTN;
        private System.Windows.Forms.TabPage DL_tabPg;
        private System.Windows.Forms.Label SDDL_LB;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button RDL_BTN;
        private System.Windows.Forms.ProgressBar SDDL_PBAR;
        private System.Windows.Forms.ListView SDDL_ListView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.TabPage LOG_tabPg;
        private System.Windows.Forms.Button LOGUP_BTN;
        private System.Windows.Forms.ListView Log_listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TabPage ETH_tabPg;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox ETH_TXT_CKB;
        private System.Windows.Forms.CheckBox ETH_CSV_CKB;
        private System.Windows.Forms.CheckBox ETH_XLS_CKB;
        private System.Windows.Forms.TextBox eth_trig_wait_TB;
        private System.Windows.Forms.TextBox PerFileCnt_TB;
        private System.Windows.Forms.CheckBox ETHFILENAME_4_CKB;
        private System.Windows.Forms.CheckBox ETHFILENAME_3_CKB;
        private System.Windows.Forms.CheckBox ETHFILENAME_2_CKB;
        private System.Windows.Forms.CheckBox ETHFILENAME_1_CKB;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label ETHFILEDL_LB;
        private System.Windows.Forms.Label ETHFILENAME_4_LB;
        private System.Windows.Forms.Label ETHFILENAME_3_LB;
        private System.Windows.Forms.Label ETHFILENAME_2_LB;
        private System.Windows.Forms.Label ETHFILENAME_1_LB;
        private System.Windows.Forms.ProgressBar ETHFILEDL_PBAR;
        private System.Windows.Forms.Button ETHOP_BTN;
        private System.Windows.Forms.Button ETHDL_BTN;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox ETHSRATE_CB;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown ETHACQ_NUMUPDN;
        private System.Windows.Forms.Button ETHSTOP_BTN;
        private System.Windows.Forms.Label ETHACQ_LB;
        private System.Windows.Forms.Button ETHACQ_BTN;
        private System.Windows.Forms.ProgressBar ETHACQ_PBAR;
        private System.Windows.Forms.TabPage SD_tabPg;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox SD_TXT_CKB;
        private System.Windows.Forms.CheckBox SD_CSV_CKB;
        private System.Windows.Forms.CheckBox SD_XLS_CKB;
        private System.Windows.Forms.Label ConvFileCnt_LB;
        private System.Windows.Forms.Label SelFileCnt_LB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TreeView SDInfo_TreeV;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox DriveSD_CB;
        private System.Windows.Forms.Label Total_LB;
        private System.Windows.Forms.Label Used_LB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ProgressBar SDSIZE_PBAR;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button FormatSD_BTN;
        private System.Windows.Forms.TabPage DAQ_tabPg;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox THD_CKB;
        private System.Windows.Forms.ComboBox THDSRATE_CB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown THD_LOW_NUMUPDN;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown THD_UP_NUMUPDN;
        private System.Windows.Forms.NumericUpDown THDACQ_NUMUPDN;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox PUSHSRATE_CB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PUSHACQ_NUMUPDN;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox SCH_CKB;
        private System.Windows.Forms.ComboBox SCHSRATE_CB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown SCHACQ_NUMUPDN;
        private System.Windows.Forms.DataGridView SCH_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker START_DTPICK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.ComponentModel.BackgroundWorker RDLWorker;
        #endregion
    }
}
