/*
 * Downloads files from a remote module through a command channel and a UDP socket, and a polling
 * timer keeps the form's tabs in step with work done on other threads. RDL_BTN_Click takes the
 * next entry of RDL.dt and DLIST.ini, and RDL_UDP_Data_Setting splits its size into parts made of
 * fixed-length chunks. A helper thread then asks the module to prepare the file, and RDLWorker
 * receives one part per run into RDL.databuffer, saving each complete part as a hidden temp file.
 * After the last part, the temp files are merged and RDL.percent reaches 100, which timer2_Tick
 * sees on the UI thread and uses to start the next file. The RDL and SD fields are shared by the
 * timer, the helper thread and the worker, and updates from other threads reach controls only
 * through BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading; //Timer
using System.Net;
using System.Net.Sockets;
using Ini; 
using System.Reflection;
using System.Diagnostics; //Process
using System.Globalization; //stringcompare
using System.Runtime.InteropServices; //Marshal

namespace AR_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Signature used to marshal a status string to RDLWorker_UpdateUI on the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void SetTextCallback(string s);

        /// <summary>
        /// These values are used directly as tabControl1.SelectedIndex, so they must follow the
        /// order of the tab pages.
        /// </summary>
        private enum tabIndex 
        {
            TriggerMode = 0, 
            SD = 1, 
            DList = 2,
            RemoteTrig = 3,
            SysLog = 4 
        };

        /// <summary>
        /// Polls completion flags and progress values that other threads set, and does the matching
        /// UI work on the UI thread. Each flag is cleared before it is handled, so one completion
        /// is acted on only once. The RDL.percent branch also drives the file-by-file download
        /// loop.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            SD.str_Drive = DriveSD_CB.Text;
            ConvFileCnt_LB.Text = SD.ConvCnt.ToString();
            #region---ReadFileOK-FR-SD-------------------
            // A finished conversion starts the remote download list only if the download button
            // set Click_Download and the remote drive is selected.
            if (SD.ConvertAR2DocuOK == true)
            { SD.ConvertAR2DocuOK = false;
              this.Cursor = Cursors.Default;
              SET_SD_tabPg_UI(1);
              if (IsModuleConnOK == true && SD.str_Drive == "Remote Drive" && SD.Click_Download == true)
              { SD.Click_Download = false;
                Set_SDDL_ListView();
              }
              if (SD.Click_Delete == true)
              { SD.Click_Delete = false;
                // After a delete, waits one second and re-runs the drive selection handler so that
                // the file tree is rebuilt from the drive.
                Thread.Sleep(1000);
                DriveSD_CB_SelectedIndexChanged(null, null);
              }
            }
            #endregion
            #region---ReadVnandOK-FR-SD-----------------            
            // The last item of DriveSD_CB is the remote drive, whose tree comes from
            // RemoteTreeBuild and which also enables the overwrite and auto-delete buttons. Any
            // other drive uses TreeBuild.
            if (SD.GetDriveFileInfoOK == true)
            { SD.GetDriveFileInfoOK = false;
              //UDP接收目錄檔狀態顯示
              if (IsModuleConnOK == true && DriveSD_CB.SelectedIndex == DriveSD_CB.Items.Count-1)
              { SDInfo_TreeV.Nodes.Clear();
                TreeNode tnode = new TreeNode();
                RemoteTreeBuild(0, tnode);
                OverWriteSD_BTN.Enabled = true;
                AutoDelSD_BTN.Enabled = true;
                GetOverWrite_Del_SD();
              }
              else
              { SDInfo_TreeV.Nodes.Clear();
                TreeNode tnode = new TreeNode();
                TreeBuild(0, tnode);
              }
              this.Cursor = Cursors.Default;                  
              SET_SD_tabPg_UI(1);
            }
            #endregion
            #region---GetLOGOK-FR-[D]--------------------   
            if (GetSysLogOK == true)
            { GetSysLogOK = false;
              Set_Log_listView();
              this.Cursor = Cursors.Default;
              SET_LOG_tabPg_UI(1);
              tabControl1.Enabled = true;
            }
            #endregion
            #region---Ethernet Trigger 計時器處理-----------
            // Advances the acquisition bar by one each tick, and it re-enables the controls once
            // the bar reaches its Maximum.
            if (IsEthTrig == true)
            { ETHACQ_PBAR.Value += 1;
              ETHACQ_LB.Text = ETHACQ_PBAR.Value.ToString();
              if (ETHACQ_PBAR.Value == ETHACQ_PBAR.Maximum)
              { IsEthTrig = false;
                SET_ETH_tabPg_UI(1);                
                tabControl1.Enabled = true;
                ETHDL_BTN.Enabled = true;
                ETHFILENAME_1_CKB.Enabled = true;
                ETHFILENAME_2_CKB.Enabled = true;
                ETHFILENAME_3_CKB.Enabled = true;
                ETHFILENAME_4_CKB.Enabled = true;
                ETH_XLS_CKB.Enabled = true;
                ETH_CSV_CKB.Enabled = true;
                ETH_TXT_CKB.Enabled = true;
              }
            }
            #endregion
            #region---Ethernet Trigger 進度條-----
            //上傳&下載檔案時，請關閉啟動畫面計時器，防止當機!-----------------------------
            ETHFILEDL_LB.Text = g_percent.ToString("F2") + "%";
            // The cast drops the fraction, so 99.7 shows as 99, and the reset below runs only when
            // g_percent is exactly 100.
            ETHFILEDL_PBAR.Value = (int)g_percent;
            if (g_percent == 100)
            {
                g_percent = 0;
                ETHFILENAME_1_CKB.Enabled = true;
                ETHFILENAME_2_CKB.Enabled = true;
                ETHFILENAME_3_CKB.Enabled = true;
                ETHFILENAME_4_CKB.Enabled = true;
                ETH_XLS_CKB.Enabled = true;
                ETH_CSV_CKB.Enabled = true;
                ETH_TXT_CKB.Enabled = true;
                // Shutdown is called only while the socket is connected, and Close always runs,
                // which frees the Ethernet trigger socket after a transfer.
                if (EthTrig_uClient != null)
                {
                    if (EthTrig_uClient.Connected)
                        EthTrig_uClient.Shutdown(SocketShutdown.Both);
                    EthTrig_uClient.Close();
                }
            }
            //------------------------------------------------------------------
            #endregion
            #region---Although DriveList,顯示次數轉轉圈圖示=================================
            /* Windows使用SendMessage處理訊息，在工作執行緒內無法更改GUI，使用BeginInvoke解決BUG，不卡GUI*/
            SDDL_LB.Text = RDL.percent.ToString("F2") + "%";
            // RDL.percent reaches exactly 100 only when RDLWorker_RunWorkerCompleted stores
            // FileCnt == TotalFileCnt, and this is the point where one listed file is counted as
            // done.
            SDDL_PBAR.Value = (int)RDL.percent;
            if (RDL.percent == 100.0)
            { RDL.percent = 0.0;
                RDL.dt.Rows[RDL.DLFileCnt]["Status"] = "Completed";
                SDDL_ListView.Items[RDL.DLFileCnt].SubItems[2].Text = RDL.dt.Rows[RDL.DLFileCnt]["Status"].ToString();
                // Blocks the UI thread for two seconds before the hidden tmpfile folder, with any
                // part files left in it, is removed.
                Thread.Sleep(2000);

                string tmpfile = System.Windows.Forms.Application.StartupPath + "\\tmpfile";
                if (Directory.Exists(tmpfile))
                    Directory.Delete(tmpfile, true);

              // Moving to the next row and calling RDL_BTN_Click starts the next file, or closes
              // the session once DLFileCnt equals DLTotalFileCnt.
              RDL.DLFileCnt++;

              RDL_BTN_Click(null, null);
            }            
            #endregion
            #region---Connection====================================
            /* Protect Cmmand Issue*/
            if (IsModuleConnOK && ChecDevConn == true)
            {
                // The post-increment fires when the counter was 6, so after the reset the status
                // check runs on every seventh tick.
                if (timer2_1s++ > 5) //5秒後開始檢查裝置連線，先前置設定執行命令
                {
                    timer2_1s = 0; //reset
                    if (Get_DevStatus() == false)   //無法命令回復
                    {
                        // The sixth failed status check in a row disconnects for good. Earlier
                        // failures disconnect and reconnect, with the tabs locked in the meantime,
                        // and any success resets the count.
                        if (ConnErrCnt++ > 4)
                        {
                            DisConn_BTN_Click(null, null);
                            tabControl1.Enabled = true;
                            MessageBox.Show("Connection Break !!", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            tabControl1.Enabled = false;
                            DisConn_BTN_Click(null, null);
                            Conn_BTN_Click(null, null);
                        }
                    }
                    else
                        ConnErrCnt = 0;
                }
            }
            #endregion        
        }
        
        //Set DriveList ListView UI
        private void Set_SDDL_ListView()
        { 
            // Rebuilds the list view from RDL.dt with columns CNT, FullPath and Status, so that
            // list view item i and row i always refer to the same file. It then shows the download
            // tab and starts from the first file. Nothing happens when the table is empty.
            if (RDL.dt.Rows.Count > 0)
            {
                ListViewItem lv = new ListViewItem();
                SDDL_ListView.Items.Clear();

                foreach (DataRow dr in RDL.dt.Rows)
                {
                    lv = SDDL_ListView.Items.Add(dr["CNT"].ToString());
                    lv.SubItems.Add(dr["FullPath"].ToString());                    
                    lv.SubItems.Add(dr["Status"].ToString());
                }

                // Column index 2 of each item is the Status text that the download code later
                // updates through the row index DLFileCnt.
                tabControl1.SelectedIndex = (int)tabIndex.DList;
                RDL.DLFileCnt = 0;
                RDL_BTN_Click(null, null); //Start to download file
            }
            
        }

        /*Downloading*/
        private void RDL_BTN_Click(object sender, EventArgs e)
        {
            // When DLFileCnt equals a nonzero DLTotalFileCnt, every file has been handled, so the
            // UDP socket is closed and the tabs are unlocked.
            if (RDL.DLFileCnt == RDL.DLTotalFileCnt && RDL.DLTotalFileCnt>0)
            {
                if (RDL.uClient != null)
                {
                    if (RDL.uClient.Connected)
                        RDL.uClient.Shutdown(SocketShutdown.Both);
                    RDL.uClient.Close();
                }
                //Last file, Auto Delete File
                if (SD.AutoDelSD_SwitchStatus == true)
                {
                    // With auto-delete on, the file just downloaded (row DLFileCnt - 1) is marked
                    // Deleted and removed on the module. The last file is handled here because no
                    // further call follows.
                    RDL.dt.Rows[RDL.DLFileCnt - 1]["Status"] = "Deleted";
                    SDDL_ListView.Items[RDL.DLFileCnt - 1].SubItems[2].Text = RDL.dt.Rows[RDL.DLFileCnt - 1]["Status"].ToString();
                    // FullPath is split on backslashes, so the first segment is the directory and
                    // the second, up to its first space, is the file name. For example, "A\\B.dat
                    // 10" gives directory "A" and file "B.dat".
                    string[] path = RDL.dt.Rows[RDL.DLFileCnt - 1]["FullPath"].ToString().Split('\\');
                    string directory = path[0];
                    string filename = path[1].Substring(0, path[1].IndexOf(" "));
                    RemoteDeleteFile(directory, filename);
                }

                tabControl1.Enabled = true;
                return;
            }
            else
            {
                if (SD.AutoDelSD_SwitchStatus == true) //Auto Delete File
                {
                    // On the first call DLFileCnt is 0, so no previous file exists to delete.
                    if (RDL.DLFileCnt > 0)
                    {
                        RDL.dt.Rows[RDL.DLFileCnt - 1]["Status"] = "Deleted";
                        SDDL_ListView.Items[RDL.DLFileCnt - 1].SubItems[2].Text = RDL.dt.Rows[RDL.DLFileCnt - 1]["Status"].ToString();
                        string[] path = RDL.dt.Rows[RDL.DLFileCnt - 1]["FullPath"].ToString().Split('\\');
                        string directory = path[0];
                        string filename = path[1].Substring(0, path[1].IndexOf(" "));
                        RemoteDeleteFile(directory, filename);
                    }                   
                }

                // The tabs stay locked while a download is running, and the finishing branch above
                // unlocks them.
                tabControl1.Enabled = false;
            }          
                      
            // DLIST.ini holds the file count under LIST/COUNT and one entry per file, and nothing
            // is started if the file is missing.
            string inifile = System.Windows.Forms.Application.StartupPath + "\\DLIST.ini";
            if (File.Exists(inifile)==true)
            { IniFile ini;
                ini = new IniFile(inifile);

                /*start dowaload*/
                RDL.DLTotalFileCnt = Convert.ToInt32(ini.IniReadValue("LIST", "COUNT")); 
                
                if (RDL.DLFileCnt < RDL.DLTotalFileCnt)
                {
                    // Keys are "F" plus a three-digit index, so file 7 reads key F007.
                    string data = ini.IniReadValue("LIST", "F" + RDL.DLFileCnt.ToString("D3"));
                    // Characters 0-3 of the entry are parsed as the directory index and characters
                    // 5-8 as the file index, so the entry must be at least nine characters long.
                    RDL.DirIdx = Convert.ToInt32(data.Substring(0, 4));
                    RDL.FileIdx = Convert.ToInt32(data.Substring(5, 4));
                    // Size and FileName come from the table row, not from the ini, so row
                    // DLFileCnt and entry F{DLFileCnt} have to describe the same file.
                    RDL.Size = Convert.ToUInt32(RDL.dt.Rows[RDL.DLFileCnt]["My_Size"]);
                    RDL.Filename = RDL.dt.Rows[RDL.DLFileCnt]["FileName"].ToString();
                    RDL.dt.Rows[RDL.DLFileCnt]["Status"] = "Preparing Data";
                    SDDL_ListView.Items[RDL.DLFileCnt].SubItems[2].Text = RDL.dt.Rows[RDL.DLFileCnt]["Status"].ToString();
                    RDL_UDP_Data_Setting();
                }
            }            
        }
        
        /// <summary>
        /// Builds a 13-byte command of big-endian 16-bit fields and sends it with code 0xD001.
        /// Bytes 0-1 hold the length (13 gives 0x00 0x0D), 2-3 the chunks per part, 4-5 the trigger
        /// wait time, 6-7 the directory index, 8-9 the file index, 10-11 the data index, and byte
        /// 12 the XOR of bytes 0-11. Only the low 16 bits of each int argument are sent.
        /// </summary>
        private bool SetDownloadInfo(int diridx, int fileidx, int dataidx)
        {
            bool IsSetDownCmdOK = true;

            byte[] temp = new byte[50];
            int tmplen = 0;
            string str_temp;
            /*Format*/
            ushort len=13;
            byte[] SetDownCMD = new byte[len];
            int index=0;
            SetDownCMD[0] = (byte)((len & 0xFF00) >> 8);
            SetDownCMD[1] = (byte)(len & 0x00FF); 
            index = 2;
            // Convert.ToUInt16 throws when the text box is not a number from 0 to 65535. The same
            // value is stored in g_PerFileCnt for the part-size calculation.
            g_PerFileCnt = Convert.ToUInt16(PerFileCnt_TB.Text);
            {//每次傳送次數
                SetDownCMD[index] = (byte)((g_PerFileCnt & 0xFF00) >> 8);
                SetDownCMD[index + 1] = (byte)(g_PerFileCnt & 0x00FF);
            }
            {//觸發後等待時間
                ushort waittime_sec = Convert.ToUInt16(eth_trig_wait_TB.Text);
                index = 4;
                SetDownCMD[index] = (byte)((waittime_sec & 0xFF00) >> 8);
                SetDownCMD[index + 1] = (byte)(waittime_sec & 0x00FF);
            }
            {//DirIdx
                index = 6;
                SetDownCMD[index] = (byte)((diridx & 0xFF00) >> 8);
                SetDownCMD[index + 1] = (byte)(diridx & 0x00FF);
            }
            {//FileIdx
                index = 8;
                SetDownCMD[index] = (byte)((fileidx & 0xFF00) >> 8);
                SetDownCMD[index + 1] = (byte)(fileidx & 0x00FF);
            }
            {//DataIdx
                index = 10;
                SetDownCMD[index] = (byte)((dataidx & 0xFF00) >> 8);
                SetDownCMD[index + 1] = (byte)(dataidx & 0x00FF);
            }
            /*Check-Bit Sum*/
            for (int i = 0; i < len-1; i++)
                SetDownCMD[len-1] ^= SetDownCMD[i];

            //Command Sender, 設定下載資料參數
            if (cmd_send_recv(false, 0xD001, 0, SetDownCMD, len, ref temp, ref tmplen) == false)
            {
                IsSetDownCmdOK = false;
            }

            // The result is decided by the reply: false when no bytes came back, and otherwise
            // true only when the reply text contains "command ok", compared without regard to
            // case.
            if (tmplen > 0)
            {
                str_temp = System.Text.Encoding.Default.GetString(temp);//給值
                if (str_temp.IndexOf("command ok", StringComparison.InvariantCultureIgnoreCase) != -1)
                    IsSetDownCmdOK = true;
                else
                    IsSetDownCmdOK = false;
            }
            else
            {
                IsSetDownCmdOK = false;
            }
            return IsSetDownCmdOK;
        }
        /// <summary>
        /// Sends code 0xB004 with the part number as its parameter, which precedes the chunks of
        /// that part arriving on the UDP socket. It returns only whether cmd_send_recv succeeded,
        /// and the reply bytes are not read.
        /// </summary>
        private bool RDL_Get_RAM_DATA_UDP(int cnt)
        {
            bool IsCmd = true;
            int recvlen = 0;
            byte[] temp = new byte[32];
            if (cmd_send_recv(false, 0xB004, (ushort)cnt, null, 0, ref temp, ref recvlen) == false)
            {
                IsCmd = false;
            }
            else
            {
                IsCmd = true;
            }          

            return IsCmd;
        }
        /// <summary>
        /// Polls the module with code 0xD002 until the file is prepared, which takes about five
        /// seconds per round. It returns true as soon as byte 0 of a reply is 3. If empty replies
        /// keep coming, RDL.errcnt counts them and the method returns false after it stops.
        /// </summary>
        private bool RDL_FILE_GET_READY()
        {
            // CheckConn(0) is matched by CheckConn(1) on the false path below, and on the true
            // path IsDataReady makes that call.
            CheckConn(0);

            bool fileget = true;
            int len = 0;
            byte[] sbuf = new byte[32];
            int dot_cnt = 0;//dot animation
            while (true)
            {
                if (cmd_send_recv(false, 0xD002, 0, null, 0, ref sbuf, ref len) == false)
                    fileget = false;

                if (len > 0)
                {
                    if (sbuf[0] == 3) //Finish preparing data and notify application to pull out data
                        return true;
                    else
                    {
                        // Bytes 1-4 of the reply form a big-endian count of bytes prepared so far.
                        // For example, 00 07 A1 20 gives 500000.
                        uint prepare_len = (uint)((sbuf[1]<<24 & 0xFF000000) | (sbuf[2]<<16 & 0x00FF0000) | 
                                                  (sbuf[3] << 8 & 0x0000FF00) | (sbuf[4] & 0x000000FF));
                        // With 500000 bytes prepared and RDL.Size of 2000000, the row shows
                        // "Preparing Data (25.00 %)".
                        double per_long = prepare_len * 100.0 / RDL.Size;
                        switch (dot_cnt)//動態%數
                        {
                            case 0: Set_RDL_UI("Preparing Data (" + per_long.ToString("F2") + " %)");
                                break;
                            case 1: Set_RDL_UI("Preparing Data (" + per_long.ToString("F2") + " %).");
                                break;
                            case 2: Set_RDL_UI("Preparing Data (" + per_long.ToString("F2") + " %)..");
                                break;
                            case 3: Set_RDL_UI("Preparing Data (" + per_long.ToString("F2") + " %)...");
                                break;
                        }

                        // dot_cnt cycles 0,1,2,3,0, so the status text grows from zero to three
                        // trailing dots on each poll.
                        if (++dot_cnt > 3)
                            dot_cnt = 0;

                        Thread.Sleep(5000);//等待模組處理完成
                    }
                }
                else
                {
                    // The loop stops when errcnt was already 5, so from zero it stops on the sixth
                    // empty reply. Non-empty replies do not reset the count.
                    if (RDL.errcnt++ >= 5)//警告原因需取消請重按下載紐<< 限幾次 >>
                        break;
                }
            }
            // errcnt is cleared so that the receive retries in RDLWorker_RunWorkerCompleted start
            // from zero.
            RDL.errcnt = 0;
            fileget = false;

            CheckConn(1);
            return fileget;
        }
        /// <summary>
        /// Opens a new UDP socket on port 54331 for any local address and then starts the thread
        /// that prepares the current file. Any exception, including a failed Bind, ends in an error
        /// box and no thread is started.
        /// </summary>
        private void RDL_UDP_SERVER_INIT()
        {
            try
            {
                #region---Check Socket
                // The old socket is closed first, because binding a second socket to a port still
                // held by another one fails.
                if (RDL.uClient != null)
                {
                    if (RDL.uClient.Connected)
                        RDL.uClient.Shutdown(SocketShutdown.Both);
                    RDL.uClient.Close();
                }
                //uClient Open Port init.
                if ((RDL.uIPEnd == null) || (RDL.uIPEnd.Port != 54331))
                    RDL.uIPEnd = new IPEndPoint(IPAddress.Any, 54331);
                
                RDL.uClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);                
                RDL.uClient.Bind(RDL.uIPEnd);
                RDL.uIP = RDL.uIPEnd;
                // A ReceiveFrom waiting longer than 3000 ms throws, which is how RDLWorker_DoWork
                // leaves its loop when chunks stop arriving.
                RDL.uClient.ReceiveTimeout = 3000;
                #endregion

                #region---Abort/確認 Module中指定檔案是否準備完成
                // The preparation runs on its own thread because it sleeps and polls for many
                // seconds.
                Thread r = new Thread(IsDataReady);
                r.Start();
                #endregion                

            }
            catch(Exception) 
            { 
                MessageBox.Show("Bind() Error (RDL) !!","Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        /// <summary>
        /// Works out how the file is split before a download starts. The file has RDL.Size bytes in
        /// chunks of g_datalen bytes, and each part holds g_PerFileCnt chunks. It then resets the
        /// per-file counters and opens the UDP socket.
        /// </summary>
        private void RDL_UDP_Data_Setting()
        {
            Switch_LWIP_HANDLER(1);
            g_PerFileCnt = Convert.ToUInt16(PerFileCnt_TB.Text); //the parts below must match what SetDownloadInfo sends

            //Packet data per len
            RDL.pktdatalen = g_datalen+g_indexlen;
            //Update global variables for download
            uint SAMPLE_ADDR = 0x28000000;  //640MBytes
            // stopaddr minus SAMPLE_ADDR is just RDL.Size, so the address offset has no effect on
            // the counts below.
            RDL.stopaddr = RDL.Size + SAMPLE_ADDR;//待下載數量(Bytes)
            // A ceiling division: with RDL.Size 10000 and g_datalen 1000 there are 10 chunks, and
            // with 10001 there are 11.
            if (((RDL.stopaddr - SAMPLE_ADDR) % g_datalen) > 0)
                RDL.SampleDataCnt = (uint)((RDL.stopaddr - SAMPLE_ADDR) / g_datalen) + 1;
            else
                RDL.SampleDataCnt = (uint)((RDL.stopaddr - SAMPLE_ADDR) / g_datalen);

            // With 10 chunks and 4 per part, 10 % 4 is 2, giving 3 parts and a last part of 10000
            // - 2*4*1000 = 2000 bytes. With 8000 bytes (8 chunks) there are 2 parts and a last
            // part of 8000 - 1*4000 = 4000 bytes.
            if (RDL.SampleDataCnt%g_PerFileCnt == 0)
            {
                RDL.TotalFileCnt = (int) (RDL.SampleDataCnt/g_PerFileCnt);
                RDL.LastFileSize = (int)((RDL.stopaddr - SAMPLE_ADDR) - (RDL.SampleDataCnt / g_PerFileCnt - 1) * g_PerFileCnt * g_datalen);
            }
            else
            { 
                RDL.TotalFileCnt = (int)(RDL.SampleDataCnt / g_PerFileCnt) + 1;
                RDL.LastFileSize = (int)((RDL.stopaddr - SAMPLE_ADDR) - (RDL.SampleDataCnt / g_PerFileCnt) * g_PerFileCnt * g_datalen);
            }
            RDL.FileCnt = 0;

            //Update global variables for recv()
            RDL.PerFileSize = g_PerFileCnt* g_datalen;
            // These buffers fit a full part, and RDLWorker_DoWork shrinks them in place for the
            // last part.
            RDL.RecvIdxList = new bool[g_PerFileCnt];
            RDL.databuffer = new byte[RDL.PerFileSize];
            RDL.WorkerComplete = false;
            RDL.errcnt = 0;
            RDL.percent = 0;

            RDL_UDP_SERVER_INIT();
        }

        /// <summary>
        /// Runs on the thread from RDL_UDP_SERVER_INIT. It sends the file choice, waits until the
        /// module reports the data ready, and then starts RDLWorker. If the file is not ready it
        /// returns without starting the worker.
        /// </summary>
        private void IsDataReady()
        {
            CheckConn(0);
            Switch_LWIP_HANDLER(0);

            /* 1.設定要下載的檔名*/
            Thread.Sleep(1000);
            // The one-second pauses space the commands apart, and data index 0 asks for the file
            // from its start.
            SetDownloadInfo(RDL.DirIdx, RDL.FileIdx, 0);

            /* 2.確認Module中檔案是否已準備完成(大於150000 Samples)*/
            Thread.Sleep(1000);
            if (RDL_FILE_GET_READY() == false)
                return;
            
            Switch_LWIP_HANDLER(1);
            CheckConn(1);

            Set_RDL_UI("Downloading"); //下面開始下載檔案

            // Switches the status to Downloading before the first part is requested, and the
            // worker then receives part RDL.FileCnt, which RDL_UDP_Data_Setting reset to 0.
            RDLWorker.RunWorkerAsync();           
            Thread.CurrentThread.Abort();//terminate it
        }
        /// <summary>
        /// Copies the current row's Status into column 2 of the matching list item, and it must run
        /// on the UI thread.
        /// </summary>
        private void RDL_UpdateUI()
        {
            SDDL_ListView.Items[RDL.DLFileCnt].SubItems[2].Text = RDL.dt.Rows[RDL.DLFileCnt]["Status"].ToString();
        }
        /// <summary>
        /// Can be called from any thread. It stores the text in the data table at once and queues
        /// the list view refresh on the UI thread, and it does neither while the module is
        /// disconnected.
        /// </summary>
        private void Set_RDL_UI(string status)
        { 
            if (IsModuleConnOK)
            {
                RDL.dt.Rows[RDL.DLFileCnt]["Status"] = status;
                MethodInvoker method_UI = new MethodInvoker(RDL_UpdateUI);
                this.BeginInvoke(method_UI);
            }                        
        }
        private void RDLWorker_UpdateUI(String str)
        {
            label27.Text = str;
        }
        /// <summary>
        /// Shows the retry counter in label27 from worker threads, and only while the module is
        /// connected.
        /// </summary>
        private void Set_RDLWorker_UI(String str)
        {
            if (IsModuleConnOK)
            {
                SetTextCallback d = new SetTextCallback(RDLWorker_UpdateUI);
                this.BeginInvoke(d, new object[] { str });
            }
        }
        //Asynchronous Operations, 該DOWORK裡面不要有更新GUI，轉圈圖示解決.
        private void RDLWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Receives one part: it requests the part, then records each chunk by its index until
            // the flag of the part's last chunk is set or a receive times out. Checking that every
            // chunk arrived is left to RunWorkerCompleted.
            CheckConn(0);

            /* 3.取出檔案資料*/
            RDL_Get_RAM_DATA_UDP(RDL.FileCnt);

            /* 4.Recv and constructor file */
            byte[] Buffer = new byte[1500]; //1400
            uint BufferIdx = 0;
            // On the last part, the data buffer shrinks to LastFileSize and the chunk flags shrink
            // to the remainder. For example, 10 chunks at 4 per part leaves 2 flags.
            if (RDL.FileCnt + 1 == RDL.TotalFileCnt)
            {
                Array.Resize(ref RDL.databuffer, RDL.LastFileSize);
                if (RDL.SampleDataCnt % g_PerFileCnt == 0)
                    Array.Resize(ref RDL.RecvIdxList, g_PerFileCnt);
                else
                    Array.Resize(ref RDL.RecvIdxList, (int)(RDL.SampleDataCnt % g_PerFileCnt));
            }
                
            // Flags are cleared on every run, so a retried part must receive all of its chunks
            // again.
            Array.Clear(RDL.RecvIdxList, 0, RDL.RecvIdxList.Length);            

            int recv=0;
            try
            {
                while (true)
                {
                    // Each datagram holds a 4-byte big-endian chunk index and then up to g_datalen
                    // bytes of data, and the 1500-byte buffer bounds one datagram.
                    recv = RDL.uClient.ReceiveFrom(Buffer, ref RDL.uIP);
                    if (recv>0)
                    {
                        BufferIdx = (uint)((Buffer[0] << 24 & 0xFF000000) | (Buffer[1] << 16 & 0x00FF0000) |
                                            (Buffer[2] << 8 & 0x0000FF00) | (Buffer[3] & 0x000000FF));
                        if (recv < g_indexlen || BufferIdx >= RDL.RecvIdxList.Length ||
                            BufferIdx * g_datalen + (recv - g_indexlen) > RDL.databuffer.Length)
                            continue; //index or length outside the current file, ignore this packet
                        RDL.RecvIdxList[BufferIdx] = true;
                        // Chunk 2 is written at offset 2 * g_datalen, so chunks can arrive in any
                        // order.
                        Array.Copy(Buffer, g_indexlen, RDL.databuffer, BufferIdx * g_datalen, recv - g_indexlen);

                        // Reception ends when the last chunk arrives, even if earlier chunks are
                        // still missing.
                        if (RDL.RecvIdxList[RDL.RecvIdxList.Length-1]==true) //最後一個chunk
                        {
                            RDL.WorkerComplete = true;
                            break;                            
                        }
                    }                    
                }
            }
            catch (Exception)
            {                
                // A receive timeout also lands here, and setting WorkerComplete sends the
                // completion handler into its check-and-retry path.
                if (RDLWorker.CancellationPending)
                    e.Cancel = true;
                RDL.WorkerComplete = true;
            }
        }
        /* Complete Status: 1.中斷(Cancel對GUI才有效果)。2.IsWorkerComplete==True就是執行完成，判斷RecvIdxList[]都準備好了*/
        private void RDLWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after each part. A complete part is saved and either the next
            // part or the merge follows, while an incomplete part is retried, reconnected or
            // abandoned depending on RDL.errcnt.
            if (RDL.WorkerComplete)
            {
                RDL.WorkerComplete = false;

                // Array.IndexOf returns -1 only when no chunk flag is still false.
                if (Array.IndexOf(RDL.RecvIdxList, false, 0)==-1)//all recv ok,
                {
                    // The part is saved before FileCnt is incremented, so its file number equals
                    // its part index.
                    RDL_BinaryFile(RDL.databuffer, RDL.databuffer.Length); //儲存成bin格式
                    if (++RDL.FileCnt < RDL.TotalFileCnt)
                    {
                        // Progress is the share of parts done, so part 1 of 3 shows 33.33 %.
                        RDL.percent = (RDL.FileCnt * 100.0 / RDL.TotalFileCnt);
                        RDL.errcnt = 0;
                        Set_RDLWorker_UI(RDL.errcnt.ToString());
                        RDLWorker.RunWorkerAsync();
                    }
                    else//Recv. Complete!!,Convert tmp file to csv
                    {
                        Switch_LWIP_HANDLER(0);
                        RDL_ConvertTmp2File(RDL.TotalFileCnt);
                        // Here FileCnt equals TotalFileCnt, so the value is exactly 100, which
                        // timer2_Tick treats as the end of this file.
                        RDL.percent = (RDL.FileCnt * 100.0 / RDL.TotalFileCnt);
                        CheckConn(1);
                    }
                }
                else //Error, Doesn't receive packet from module
                {
                    Set_RDLWorker_UI(RDL.errcnt.ToString());
                    // A failed part raises errcnt twice when it takes the retry path, once in this
                    // test and once in the test below. From zero the third failure in a row
                    // reconnects, and once errcnt exceeds 18 the download stops and only the parts
                    // saved so far are merged.
                    if (RDL.errcnt++ > 18)
                    {
                        if (IsModuleConnOK)
                        {
                            Switch_LWIP_HANDLER(0);
                            MessageBox.Show("Download Error !!" + "\r\n\r\n Re-Connecting !!", "Remote Trigger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CheckConn(1);
                            DisConn_BTN_Click(null, null);
                            Conn_BTN_Click(null, null);
                        }

                        //20150424
                        RDL_ConvertTmp2File(RDL.FileCnt);
                        
                        if (e.Cancelled == true) //user cancel
                            return;
                        if (!IsModuleConnOK) //link is break, don't worry, seriously
                            return;                        
                    }
                    else
                    {
                        // The retry path reruns the worker for the same FileCnt. The reconnect
                        // path rebuilds the TCP link and the UDP socket, which repeats the file
                        // preparation before the worker runs again.
                        if (RDL.errcnt++ > 4)
                        {
                            if (e.Cancelled == true) //user cancel
                                return;
                            if (!IsModuleConnOK) //link is break, don't worry, seriously
                                return;

                            Set_RDLWorker_UI(RDL.errcnt.ToString()+"_RECON");
                            if (tcpsock.Connected)
                                tcpsock.Shutdown(SocketShutdown.Both);
                            tcpsock.Close();
                            // Reconnects to the module selected in USearch_DGV, so a row must be
                            // selected there.
                            ConnectModule(USearch_DGV.CurrentRow.Index, false);
                            Thread.Sleep(1000);
                            RDL_UDP_SERVER_INIT();
                        }
                        else
                            RDLWorker.RunWorkerAsync();
                    }                    
                }
            }
        }
        /// <summary>
        /// Writes one received part to the hidden tmpfile folder, overwriting a part file of the
        /// same name. The folder is created if needed and marked hidden each time.
        /// </summary>
        private void RDL_BinaryFile(byte[] buffer, int len)
        {
            FileStream filestream;
            BinaryWriter datawriter = null;
            string tmp_path = System.Windows.Forms.Application.StartupPath + "\\tmpfile"; //20150417 update, add hidden attr
            if (!Directory.Exists(tmp_path))
                    Directory.CreateDirectory(tmp_path);
            DirectoryInfo myDir = new DirectoryInfo(tmp_path);
            myDir.Attributes = FileAttributes.Hidden;

            // Part files are named Filename_NNNN.artmp after the current FileCnt, for example
            // B.dat_0003.artmp for the fourth part.
            string tmp_filename = tmp_path + "\\" + RDL.Filename + "_" + RDL.FileCnt.ToString("D4") + ".artmp";
            filestream = new FileStream(tmp_filename, FileMode.Create);
            datawriter = new BinaryWriter(filestream);
            datawriter.Write(buffer, 0, len);
            datawriter.Flush();
            datawriter.Close();
        }
        /// <summary>
        /// Joins part files 0 to filecnt - 1 in order into one file and deletes each part after it
        /// is copied. Text files go to the AR-LOG folder, and other files stay in tmpfile and are
        /// passed to ConverAR2Docu.
        /// </summary>
        private void RDL_ConvertTmp2File(int filecnt)
        {
            Set_RDL_UI("Converting");
            
            // IndexOf > 0 requires "txt" somewhere after the first character of the name, so a
            // name that starts with "txt" takes the other branch.
            if (RDL.Filename.IndexOf("txt",StringComparison.OrdinalIgnoreCase)>0)//Convert to csv & Merger to txt
            {
                string txt_path = System.Windows.Forms.Application.StartupPath + "\\AR-LOG";
                if (!Directory.Exists(txt_path))
                    Directory.CreateDirectory(txt_path);
                string txt_filename = txt_path + "\\" + RDL.Filename;
                if (File.Exists(txt_filename))
                    File.Delete(txt_filename);
                FileStream tmpfile = new FileStream(txt_filename, FileMode.OpenOrCreate);
                BinaryWriter datawriter = new BinaryWriter(tmpfile);

                // Each part must exist. RDL_ConvertTmp2File(RDL.FileCnt) on the error path passes
                // only the count of parts already saved.
                for (int i = 0; i < filecnt; i++)
                {
                    //Open tmp file
                    string tmp_filename = System.Windows.Forms.Application.StartupPath + "\\tmpfile\\" + RDL.Filename + "_" + i.ToString("D4") + ".artmp";
                    FileStream filestream = new FileStream(tmp_filename, FileMode.Open);
                    BinaryReader datareader = new BinaryReader(filestream);
                    datawriter.Write(datareader.ReadBytes((int)filestream.Length));

                    datareader.Close();
                    filestream.Close();
                    File.Delete(tmp_filename);
                }

                datawriter.Close();
                tmpfile.Close();
            }
            else
            { 
                //Merger & Convert to .dat
                string dat_path = System.Windows.Forms.Application.StartupPath + "\\tmpfile";
                if (!Directory.Exists(dat_path))
                    Directory.CreateDirectory(dat_path);
                DirectoryInfo myDir = new DirectoryInfo(dat_path);
                myDir.Attributes = FileAttributes.Hidden;

                // The merged file sits in the hidden tmpfile folder, which timer2_Tick deletes
                // after the download of this file finishes.
                string dat_filename = dat_path + "\\" + RDL.Filename;
                if (File.Exists(dat_filename))
                    File.Delete(dat_filename);
                FileStream tmpfile = new FileStream(dat_filename, FileMode.OpenOrCreate);
                BinaryWriter datawriter = new BinaryWriter(tmpfile);
                for (int i = 0; i < filecnt; i++)
                {
                    //Open tmp file
                    string tmp_filename = System.Windows.Forms.Application.StartupPath + "\\tmpfile\\" + RDL.Filename + "_" + i.ToString("D4") + ".artmp";
                    FileStream filestream = new FileStream(tmp_filename, FileMode.Open);
                    BinaryReader datareader = new BinaryReader(filestream);
                    datawriter.Write(datareader.ReadBytes((int)filestream.Length));

                    datareader.Close();
                    filestream.Close();
                    File.Delete(tmp_filename);
                }
                datawriter.Close();
                tmpfile.Close();

                ConverAR2Docu(dat_filename);
            }
        }
    }
}
