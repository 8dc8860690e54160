/*
 * A Windows Forms tool for networked modules. It finds modules by a UDP broadcast on port 54320
 * and opens one TCP command connection on port 54321; every command then goes through
 * cmd_send_recv as a framed request and its reply. Through the tabs it edits trigger settings and
 * moves them between the module and .ini files, browses an SD card on a PC drive or on the module,
 * starts and downloads remote-trigger recordings over UDP port 54331, converts AR data files to
 * text, CSV or Excel, and shows the module's log. BackgroundWorkers do the slow parts and report
 * back through shared fields and flags such as g_Modules with g_SearchDone and g_SDList. timer1
 * reads the search results on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Globalization;
using Microsoft.Office.Interop.Excel;


namespace AR_Tool
{
    public partial class Form1 : Form
    {
        #region---Global
        /// <summary>
        /// ConnectModule sets this on success and clears it on failure. DisConn_BTN_Click and
        /// Form1_FormClosing clear it too. Trig_Cmd, LOGUP_BTN_Click, DriveSD_List and
        /// SDFiles_Ready read it before they touch the module.
        /// </summary>
        private bool IsModuleConnOK = false;   //TCP connection to the module is open
        /// <summary>
        /// CheckConn sets it from its argument. Conn_BTN_Click also sets it after a failed
        /// reconnect.
        /// </summary>
        private bool ChecDevConn = false;      //timer2 checks the connection every seventh second
        /// <summary>
        /// CheckConn zeroes this whenever the check is switched on or off, so a count always starts
        /// again from nothing.
        /// </summary>
        private int timer2_1s = 0;
        private int ConnErrCnt = 0;
        /// <summary>
        /// EthTrigWorker_DoWork writes this on its own thread. The UI thread only reads it.
        /// </summary>
        private double g_percent = 0;          //Remote Trigger download progress, 100 = done
        private int g_datalen = 1024;          //data bytes per UDP chunk
        private int g_indexlen = 4;            //chunk index bytes before the data
        /// <summary>
        /// A part is g_PerFileCnt * g_datalen = 50 * 1024 = 51,200 bytes. EthTrigWorker_DoWork asks
        /// for a download one part at a time and retries it one part at a time.
        /// </summary>
        private ushort g_PerFileCnt = 50;      //chunks per part (PerFileCnt_TB)
        /// <summary>
        /// ETHACQ_BTN_Click sets it and ETHSTOP_BTN_Click clears it.
        /// </summary>
        private bool IsEthTrig = false;        //remote-trigger recording running
        /// <summary>
        /// Get_SysLog sets this on SD_LOG_Worker's thread once the log lines are in g_SysLog.
        /// </summary>
        private bool GetSysLogOK = false;
        /// <summary>
        /// The single command connection. ConnectModule replaces it. cmd_send_recv locks on the
        /// socket object, so a command from a worker and one from the UI thread never interleave
        /// their bytes.
        /// </summary>
        private Socket tcpsock;
        /// <summary>
        /// EthTrigWorker_DoWork creates a new socket for each download run and closes it in its
        /// finally block. Form1_FormClosing closes it as well if one is open.
        /// </summary>
        private Socket EthTrig_uClient;
        #endregion

        public Form1()
        {
            // Must come first, because every control used below is created here.
            InitializeComponent();

            // The same five rates go into all four rate boxes. Index 3 picks "1000".
            string[] srate = { "100", "200", "500", "1000", "2000" };
            foreach (ComboBox cb in new ComboBox[] { SCHSRATE_CB, PUSHSRATE_CB, THDSRATE_CB, ETHSRATE_CB })
            {
                cb.Items.AddRange(srate);
                cb.SelectedIndex = 3; //1000 Hz
            }

            //Interfaces with an IPv4 address: "name address/mask"
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                    if (ua.Address.AddressFamily == AddressFamily.InterNetwork)
                        EthInterface_CB.Items.Add(ni.Name + " " + ua.Address + "/" + ua.IPv4Mask);
            // The form starts disconnected. Only Conn_BTN is enabled among the connection buttons.
            Set_Conn_UI(false);
            //what the tabs enable follows their check boxes and the chosen drive from the start
            SCH_CKB_CheckedChanged(SCH_CKB, null);
            // Calling the handlers directly, with the check box as sender, makes each group box
            // match its check box's initial state.
            THD_CKB_CheckedChanged(THD_CKB, null);
            // DriveSD_CB is still empty, so Format and the two switches stay disabled even though
            // the rest of the SD tab is enabled.
            SET_SD_tabPg_UI(1);
            // ETHSTOP_BTN starts disabled. ETHDL_BTN follows whether any recording is checked.
            SET_ETH_tabPg_UI(1);
        }

        /// <summary>
        /// Any of the three sockets may never have been created, so each is checked for null before
        /// it is closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Socket s in new Socket[] { tcpsock, RDL.uClient, EthTrig_uClient })
                if (s != null)
                    s.Close();
            // Cleared so that nothing later treats the closed connection as usable.
            IsModuleConnOK = false;
        }

        #region---Module Command
        /// <summary>
        /// Sends one command ([0-1] cmd, [2-3] param, [4-5] data length, data) and receives the
        /// module's reply into recv (grown when the reply is longer). False when not connected, on
        /// a socket error or after 3 s without a reply; showerr then shows a message box.
        /// </summary>
        private bool cmd_send_recv(bool showerr, ushort cmd, ushort param, byte[] data, int len, ref byte[] recv, ref int recvlen)
        {
            // Zeroed first, so every failure path returns with recvlen 0.
            recvlen = 0;
            // A local copy, so a ConnectModule that replaces tcpsock during the call cannot switch
            // sockets between Send and Receive. The lock below is on this same object.
            Socket sock = tcpsock;
            try
            {
                // Throwing here sends "not connected" through the same catch as any socket error,
                // so it gets the same message and false.
                if (sock == null || !sock.Connected)
                    throw new SocketException((int)SocketError.NotConnected);
                // The frame is 6 header bytes plus the data, all big-endian. For example, 0xA003
                // with a 19-byte clock text gives 25 bytes starting A0 03 00 00 00 13.
                byte[] sbuf = new byte[6 + len];
                sbuf[0] = (byte)(cmd >> 8);
                sbuf[1] = (byte)(cmd & 0xFF);
                sbuf[2] = (byte)(param >> 8);
                sbuf[3] = (byte)(param & 0xFF);
                // The length field holds 16 bits, so len must stay below 65,536 to be sent whole.
                sbuf[4] = (byte)(len >> 8);
                sbuf[5] = (byte)(len & 0xFF);
                if (len > 0)
                    Array.Copy(data, 0, sbuf, 6, len);
                // The UI thread, SD_LOG_Worker and EthTrigWorker all call this method. The lock
                // keeps one request and its reply together.
                lock (sock)
                {
                    // The first Receive throws a SocketException after 3 s of silence. The catch
                    // turns that into false.
                    sock.ReceiveTimeout = 3000;
                    sock.Send(sbuf);
                    MemoryStream reply = new MemoryStream();
                    byte[] rbuf = new byte[8192];
                    // n is 0 when the module has closed the connection, and the loop below is then
                    // skipped.
                    int n = sock.Receive(rbuf);
                    //the reply is one write; read on while more of it is on its way
                    while (n > 0)
                    {
                        reply.Write(rbuf, 0, n);
                        // Poll waits 50,000 µs (50 ms). When no further bytes arrive in that time,
                        // the reply is taken as complete.
                        if (!sock.Poll(50000, SelectMode.SelectRead) || sock.Available == 0)
                            break;
                        n = sock.Receive(rbuf);
                    }
                    // recv only ever grows. A caller's buffer size is a starting size, not a
                    // limit.
                    if (reply.Length > recv.Length)
                        recv = new byte[reply.Length];
                    Array.Copy(reply.ToArray(), recv, (int)reply.Length);
                    recvlen = (int)reply.Length;
                }
                // An empty reply means the connection was closed. It counts as a failure like a
                // timeout does.
                if (recvlen == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                return true;
            }
            catch (Exception)
            {
                // Callers that poll or run on a worker pass false and handle the false result
                // themselves.
                if (showerr)
                    MessageBox.Show("Module does not answer !!", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens the TCP connection to the module of USearch_DGV's row (its IP, port 54321).
        /// </summary>
        private bool ConnectModule(int row, bool showmsg)
        {
            // Any earlier socket is closed before a new one replaces it.
            try
            {
                if (tcpsock != null)
                    tcpsock.Close();
                tcpsock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The address comes from the row's U_IP cell. A malformed text makes
                // IPAddress.Parse throw into the catch below.
                IAsyncResult ar = tcpsock.BeginConnect(IPAddress.Parse(USearch_DGV.Rows[row].Cells["U_IP"].Value.ToString()), 54321, null, null);
                // BeginConnect with WaitOne gives the connect a 3 s limit. A plain Connect could
                // block much longer.
                if (!ar.AsyncWaitHandle.WaitOne(3000))
                    throw new SocketException((int)SocketError.TimedOut);
                // EndConnect rethrows a refused or failed connect, so IsModuleConnOK is set only
                // after a real connection.
                tcpsock.EndConnect(ar);
                IsModuleConnOK = true;
            }
            catch (Exception ex)
            {
                // The half-open socket is closed. The field keeps the closed object, which
                // cmd_send_recv then sees as not connected.
                if (tcpsock != null)
                    tcpsock.Close();
                IsModuleConnOK = false;
                if (showmsg)
                    MessageBox.Show("Can not connect to the module !!\r\n" + ex.Message, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return IsModuleConnOK;
        }

        /// <summary>
        /// Reads the status (0xA001 "fw,status,battery,sd") into groupBox2; false when no answer.
        /// </summary>
        private bool Get_DevStatus()
        {
            // cmd_send_recv grows this buffer if the status text is longer than 64 bytes.
            byte[] recv = new byte[64];
            int len = 0;
            if (cmd_send_recv(false, 0xA001, 0, null, 0, ref recv, ref len) == false)
                return false;
            // For example, "V1,IDLE,2.9,1" gives four fields: firmware, status, battery volts and
            // SD flag.
            string[] status = Encoding.ASCII.GetString(recv, 0, len).Split(',');
            // With fewer than four fields the labels keep their old values.
            if (status.Length < 4)
                return false;
            double batt = 0;
            // The invariant culture reads "2.9" the same on any PC locale. A value that does not
            // parse leaves 0, which shows red.
            double.TryParse(status[2], NumberStyles.Float, CultureInfo.InvariantCulture, out batt);
            FWVER_LB.Text = status[0];
            STATUS_LB.Text = status[1];
            RTCBATT_LB.Text = status[2] + " V";
            // 2.5 V or more shows lime, anything below shows red. For example, 2.9 is lime and 2.4
            // is red.
            RTCBATT_PB.BackColor = batt >= 2.5 ? Color.Lime : Color.Red;
            // Trim drops spaces or a line end after the last field, so "1\r\n" still counts as
            // card present.
            SDCARD_PB.BackColor = status[3].Trim() == "1" ? Color.Lime : Color.Red;
            return true;
        }

        /// <summary>
        /// 0 stops timer2's connection check (a long command runs), 1 starts it again.
        /// </summary>
        private void CheckConn(int on)
        {
            // Zeroing the count on every switch means a restarted check begins from a fresh count.
            timer2_1s = 0;
            ChecDevConn = (on == 1);
        }

        /// <summary>
        /// 0xA007: 1 = data transfer, 0 = commands.
        /// </summary>
        private bool Switch_LWIP_HANDLER(int mode)
        {
            // The mode travels in the param field with no data. Only whether a reply came back
            // matters; its content is not read.
            byte[] recv = new byte[32];
            int len = 0;
            return cmd_send_recv(false, 0xA007, (ushort)mode, null, 0, ref recv, ref len);
        }
        #endregion

        #region---Conversion
        /// <summary>
        /// Converts an AR data file (16-byte header, then rows of big-endian 16-bit X, Y, Z in mg)
        /// into AR-DATA\name.txt/.csv/.xls, one for each checked format: the Remote Trigger tab's
        /// boxes while EthTrigWorker runs, the SD tab's otherwise. A file shorter than the header
        /// is skipped.
        /// </summary>
        private void ConverAR2Docu(string file)
        {
            // The whole file is read into memory at once.
            byte[] data = File.ReadAllBytes(file);
            if (data.Length < 16)
                return;
            // Header bytes 0-1 hold the rate and 2-3 the channel count, both big-endian. Bytes 4-9
            // hold year-2000, month, day, hour, minute and second. Bytes 10-15 are not read.
            int rate = (data[0] << 8) | data[1];
            int chcnt = (data[2] << 8) | data[3];
            // A header with an impossible field, such as month 0, makes the DateTime constructor
            // throw ArgumentOutOfRangeException.
            DateTime start = new DateTime(2000 + data[4], data[5], data[6], data[7], data[8], data[9]);
            // Integer division drops a trailing partial row. For example, 16 + 6,004 bytes with 3
            // channels gives 1,000 rows. A channel count of 0 throws DivideByZeroException here.
            int rows = (data.Length - 16) / (chcnt * 2);

            // EthTrigWorker is busy only while it converts its own downloads. Calls from
            // SD_LOG_Worker therefore take the SD tab's boxes.
            bool eth = EthTrigWorker.IsBusy;
            string docu_path = AppFolder("AR-DATA");
            // The name is the part after the last slash of either kind, so "E:\DIR\A.AR" gives "A"
            // after the extension is cut below.
            string name = file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // Testing for > 0 leaves a name that starts with a dot whole.
            if (name.LastIndexOf('.') > 0)
                name = name.Substring(0, name.LastIndexOf('.'));
            string docu = docu_path + "\\" + name;

            //cells: header line, column line, one line a sample
            string[][] cells = new string[rows + 2][];
            // Row 0 holds the start time and rate as label and value pairs.
            cells[0] = new string[] { "Start", start.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), "Rate", rate.ToString() };
            // The column line always names X, Y and Z, while data rows have chcnt + 1 fields
            // whatever the channel count.
            cells[1] = new string[] { "Time(s)", "X", "Y", "Z" };
            for (int r = 0; r < rows; r++)
            {
                cells[r + 2] = new string[chcnt + 1];
                // The time of row r is r / rate seconds. For example, at 1000 Hz row 250 is 0.25.
                // The division is done in double, so a rate of 0 gives non-numbers instead of an
                // exception.
                cells[r + 2][0] = ((double)r / rate).ToString(CultureInfo.InvariantCulture);
                for (int c = 0; c < chcnt; c++)
                {
                    // Samples lie row after row, 2 bytes each. For example, with 3 channels row 2,
                    // channel 1 is at 16 + (2*3 + 1)*2 = 30.
                    int idx = 16 + (r * chcnt + c) * 2;
                    // The cast to short makes the pair signed, so bytes FF FF become -1 and not
                    // 65535.
                    cells[r + 2][c + 1] = ((short)((data[idx] << 8) | data[idx + 1])).ToString();
                }
            }

            // Each checked format gets its own file. When none is checked, no file is written, yet
            // SD.ConvCnt still counts the call.
            if (eth ? ETH_TXT_CKB.Checked : SD_TXT_CKB.Checked)
                WriteDocu(docu + ".txt", cells, "\t");
            if (eth ? ETH_CSV_CKB.Checked : SD_CSV_CKB.Checked)
                WriteDocu(docu + ".csv", cells, ",");
            if (eth ? ETH_XLS_CKB.Checked : SD_XLS_CKB.Checked)
            {
                // Excel automation needs Excel on the PC. One Excel instance is started and quit
                // for each file.
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                Workbook book = excel.Workbooks.Add();
                Worksheet sheet = (Worksheet)book.ActiveSheet;
                for (int r = 0; r < cells.Length; r++)
                    for (int c = 0; c < cells[r].Length; c++)
                        sheet.Cells[r + 1, c + 1] = cells[r][c];
                book.SaveAs(docu + ".xls");
                book.Close();
                excel.Quit();
            }
            // SDDL_BTN_Click zeroes this count before a run.
            SD.ConvCnt++;
        }

        /// <summary>The folder of that name beside the program, created when missing.</summary>
        private string AppFolder(string name)
        {
            // The folder lies beside the executable, so the program needs write access there.
            string path = System.Windows.Forms.Application.StartupPath + "\\" + name;
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Replaces any file of that name. StreamWriter's default encoding is UTF-8.
        /// </summary>
        private void WriteDocu(string filename, string[][] cells, string separator)
        {
            // Each row becomes one line, its fields joined by the separator: a tab for .txt, a
            // comma for .csv.
            using (StreamWriter sw = new StreamWriter(filename, false))
                foreach (string[] line in cells)
                    sw.WriteLine(string.Join(separator, line));
        }
        #endregion

        #region---Search
        /// <summary>
        /// The worker replaces the whole list. Because timer1 rebuilds the grid from it in order, a
        /// row index equals the list index, and UNET_BTN_Click relies on that.
        /// </summary>
        private List<UsearchModule> g_Modules = new List<UsearchModule>(); //modules shown in USearch_DGV, one a row
        /// <summary>
        /// Volatile because UsearchWorker_DoWork sets it on a worker thread and timer1_Tick reads
        /// and clears it on the UI thread.
        /// </summary>
        private volatile bool g_SearchDone = false;

        /// <summary>
        /// Also the form's AcceptButton, so Enter starts a search.
        /// </summary>
        private void Usearch_BTN_Click(object sender, EventArgs e)
        {
            if (EthInterface_CB.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a network interface !!", "Search", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A second click during a search is ignored, because RunWorkerAsync would throw while
            // the worker is busy.
            if (UsearchWorker.IsBusy)
                return;
            this.Cursor = Cursors.WaitCursor;
            Usearch_BTN.Enabled = false;
            // The interface text is passed as the argument, so the worker never reads the combo
            // box itself.
            UsearchWorker.RunWorkerAsync(EthInterface_CB.Text);
        }

        /// <summary>
        /// Collects the module records that arrive within a second; timer1 shows them.
        /// </summary>
        private void UsearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Request byte 0x01 asks for module records, and only records whose first byte is 0x81
            // are kept.
            g_Modules = Broadcast(e.Argument.ToString(), new byte[] { 0x01 }, 0x81);
            // Set only after g_Modules holds the finished list, so timer1 never shows a partial
            // result.
            g_SearchDone = true;
        }

        /// <summary>
        /// Broadcasts a request on the directed broadcast address of the interface iface
        /// ("name address/mask", port 54320) and returns the records of the given kind that arrive
        /// within a second.
        /// </summary>
        private List<UsearchModule> Broadcast(string iface, byte[] request, byte kind)
        {
            List<UsearchModule> found = new List<UsearchModule>();
            try
            {
                string[] ifaddr = iface.Substring(iface.LastIndexOf(' ') + 1).Split('/');
                byte[] ip = IPAddress.Parse(ifaddr[0]).GetAddressBytes();
                byte[] mask = IPAddress.Parse(ifaddr[1]).GetAddressBytes();
                byte[] bcast = new byte[4];
                for (int i = 0; i < 4; i++)
                    bcast[i] = (byte)(ip[i] | ~mask[i]);
                using (Socket usock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    usock.EnableBroadcast = true;
                    // Binding to the interface's own address with port 0 makes the broadcast leave
                    // through that interface and the answers come back to this socket.
                    usock.Bind(new IPEndPoint(new IPAddress(ip), 0));
                    // A short timeout lets the loop check the one-second deadline about five times
                    // a second even when nothing arrives.
                    usock.ReceiveTimeout = 200;
                    usock.SendTo(request, new IPEndPoint(new IPAddress(bcast), 54320));
                    byte[] rbuf = new byte[256];
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    DateTime end = DateTime.Now.AddSeconds(1);
                    while (DateTime.Now < end)
                    {
                        try
                        {
                            // Replies shorter than 55 bytes (the MAC ends at index 54) or of
                            // another kind are dropped. A module that answers twice appears twice.
                            if (usock.ReceiveFrom(rbuf, ref from) >= 55 && rbuf[0] == kind)
                                found.Add(ToModule(rbuf));
                        }
                        catch (SocketException) { }
                    }
                }
            }
            catch (Exception) { }
            return found;
        }

        /// <summary>
        /// A module record: [1-16] name, [17-36] alias, [37-40] IP, [41-44] mask, [45-48] gateway,
        /// [49-54] MAC.
        /// </summary>
        private UsearchModule ToModule(byte[] rec)
        {
            // Offsets follow the record layout above. Byte 0, the record kind, is not stored.
            UsearchModule m = new UsearchModule();
            // Fixed-width text fields are padded with NUL bytes, which TrimEnd removes. Only
            // trailing NULs go.
            m.Name = Encoding.ASCII.GetString(rec, 1, 16).TrimEnd('\0');
            m.Alias = Encoding.ASCII.GetString(rec, 17, 20).TrimEnd('\0');
            Array.Copy(rec, 37, m.ipaddr, 0, 4);
            Array.Copy(rec, 41, m.mask, 0, 4);
            Array.Copy(rec, 45, m.gateway, 0, 4);
            // Joining the bytes gives dotted text, for example 192.168.1.20.
            m.str_ipaddr = string.Join(".", m.ipaddr);
            m.str_mask = string.Join(".", m.mask);
            m.str_gateway = string.Join(".", m.gateway);
            // BitConverter writes "00-1A-2B-3C-4D-5E", which becomes "00:1A:2B:3C:4D:5E".
            // UNET_BTN_Click splits this colon form again.
            m.str_macaddr = BitConverter.ToString(rec, 49, 6).Replace('-', ':');
            return m;
        }

        private void Show_Module(int row, UsearchModule m)
        {
            // The value order follows the grid's columns: name, alias, IP, mask, gateway, MAC.
            USearch_DGV.Rows[row].SetValues(m.Name, m.Alias, m.str_ipaddr, m.str_mask, m.str_gateway, m.str_macaddr);
        }

        /// <summary>
        /// timer1 is a Forms timer, so this runs on the UI thread, which alone may touch the grid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (g_SearchDone)
            {
                // Cleared first, so each search result is shown only once.
                g_SearchDone = false;
                // The grid is rebuilt from g_Modules in order, so grid row i shows g_Modules[i].
                USearch_DGV.Rows.Clear();
                for (int i = 0; i < g_Modules.Count; i++)
                    Show_Module(USearch_DGV.Rows.Add(), g_Modules[i]);
                this.Cursor = Cursors.Default;
                Usearch_BTN.Enabled = true;
                if (g_Modules.Count == 0)
                    MessageBox.Show("No module found !!", "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region---Connection
        private void Conn_BTN_Click(object sender, EventArgs e)
        {
            if (USearch_DGV.CurrentRow == null)
            {
                MessageBox.Show("Please select a module !!", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //a click shows why a connection fails; timer2's reconnect stays quiet
            if (ConnectModule(USearch_DGV.CurrentRow.Index, sender != null) == false)
            {
                //a failed reconnect keeps timer2's watch on, so that its count ends in "Connection Break !!"
                if (sender == null)
                    IsModuleConnOK = ChecDevConn = true;
                // A failed click simply returns, and the form stays disconnected.
                return;
            }
            // The status result is not checked. An unanswered request leaves the labels as they
            // were.
            Get_DevStatus();
            CheckConn(1);
            Set_Conn_UI(true);
            // Also undoes the tabControl1.Enabled = false set by LOGUP_BTN_Click.
            tabControl1.Enabled = true;
        }

        private void USearch_DGV_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a row connects only while disconnected. The grid is passed as
            // sender, so a failure is shown.
            if (e.RowIndex >= 0 && !IsModuleConnOK)
                Conn_BTN_Click(sender, e);
        }

        private void DisConn_BTN_Click(object sender, EventArgs e)
        {
            // The check stops before the socket closes, so nothing polls the closed connection.
            CheckConn(0);
            if (tcpsock != null)
            {
                // Shutdown is called only on a connected socket, since Shutdown on an unconnected
                // one throws SocketException.
                if (tcpsock.Connected)
                    tcpsock.Shutdown(SocketShutdown.Both);
                tcpsock.Close();
            }
            IsModuleConnOK = false;
            // The status area returns to its disconnected look.
            FWVER_LB.Text = STATUS_LB.Text = RTCBATT_LB.Text = "-";
            RTCBATT_PB.BackColor = SDCARD_PB.BackColor = SystemColors.Control;
            Set_Conn_UI(false);
        }

        /// <summary>
        /// Enables what needs a connection while connected.
        /// </summary>
        private void Set_Conn_UI(bool conn)
        {
            // Connect and Disconnect are always opposite. Both clock buttons follow the
            // connection.
            Conn_BTN.Enabled = !conn;
            DisConn_BTN.Enabled = conn;
            GetRTC_BTN.Enabled = conn;
            RTC_BTN.Enabled = conn;
        }

        /// <summary>
        /// NetworkSetting for the selected row's module; on OK the network-setting request
        /// ([0] 0x02, [1-6] MAC, [7-26] alias, [27-30] IP, [31-34] mask, [35-38] gateway) goes out
        /// by broadcast and the row shows the record the module answers (0x82).
        /// </summary>
        private void UNET_BTN_Click(object sender, EventArgs e)
        {
            if (USearch_DGV.CurrentRow == null)
            {
                MessageBox.Show("Please select a module !!", "Network Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The grid row indexes g_Modules directly, which holds because timer1_Tick builds the
            // rows in list order.
            int row = USearch_DGV.CurrentRow.Index;
            UsearchModule set = new UsearchModule();
            using (NetworkSetting dlg = new NetworkSetting(g_Modules[row], row))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // WriteSetting fills set from the dialog. Only OK reaches this point.
                dlg.WriteSetting(ref set);
            }
            // 39 bytes = 1 kind + 6 MAC + 20 alias + 4 IP + 4 mask + 4 gateway.
            byte[] req = new byte[39];
            req[0] = 0x02;
            // The MAC comes back in the colon form made by ToModule, so each of the six fields
            // parses as hex.
            string[] mac = set.str_macaddr.Split(':');
            for (int i = 0; i < 6; i++)
                req[1 + i] = Convert.ToByte(mac[i], 16);
            byte[] alias = Encoding.ASCII.GetBytes(set.Alias);
            // A longer alias is cut to 20 bytes. A shorter one leaves zero bytes after it.
            Array.Copy(alias, 0, req, 7, Math.Min(20, alias.Length));
            Array.Copy(set.ipaddr, 0, req, 27, 4);
            Array.Copy(set.mask, 0, req, 31, 4);
            Array.Copy(set.gateway, 0, req, 35, 4);
            this.Cursor = Cursors.WaitCursor;
            // The broadcast runs on the UI thread, so the form does not respond for about a
            // second.
            List<UsearchModule> answer = Broadcast(EthInterface_CB.Text, req, 0x82);
            this.Cursor = Cursors.Default;
            if (answer.Count == 0)
            {
                MessageBox.Show("Module does not answer !!", "Network Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The first 0x82 answer is taken as the module's new record, and both the list and its
            // row are updated.
            g_Modules[row] = answer[0];
            Show_Module(row, answer[0]);
        }

        private void GetRTC_BTN_Click(object sender, EventArgs e)
        {
            byte[] recv = new byte[64];
            int len = 0;
            // 0xA002 has no data. The reply text is shown as it comes.
            if (cmd_send_recv(true, 0xA002, 0, null, 0, ref recv, ref len))
                MessageBox.Show(Encoding.ASCII.GetString(recv, 0, len), "Module Clock", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the module's clock to the PC's time (0xA003).
        /// </summary>
        private void RTC_BTN_Click(object sender, EventArgs e)
        {
            byte[] recv = new byte[64];
            int len = 0;
            // ETHACQ_BTN_Click parses the module's clock reply with this same format.
            string now = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            // now.Length equals the byte count because ASCII uses one byte per character. This
            // text is 19 bytes.
            if (cmd_send_recv(true, 0xA003, 0, Encoding.ASCII.GetBytes(now), now.Length, ref recv, ref len))
                MessageBox.Show(now + " : " + Encoding.ASCII.GetString(recv, 0, len), "Module Clock", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region---Trigger Mode
        private void SCHADD_BTN_Click(object sender, EventArgs e)
        {
            // A row is added from the current inputs, with no check for duplicate start times.
            SCH_DGV.Rows.Add(SCH_Input());
        }

        private void SCHMOD_BTN_Click(object sender, EventArgs e)
        {
            if (SCH_DGV.CurrentRow != null)
                SCH_DGV.CurrentRow.SetValues(SCH_Input());
        }

        private void SCHDEL_BTN_Click(object sender, EventArgs e)
        {
            if (SCH_DGV.CurrentRow != null)
                SCH_DGV.Rows.Remove(SCH_DGV.CurrentRow);
        }

        /// <summary>
        /// A schedule row from the inputs: start time, sample rate, seconds.
        /// </summary>
        private object[] SCH_Input()
        {
            // The start format must match the ParseExact in SCH_DGV_CurrentCellChanged. Rows
            // loaded from a file must also use it.
            return new object[] { START_DTPICK.Value.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), SCHSRATE_CB.Text, SCHACQ_NUMUPDN.Value.ToString() };
        }

        private void SCH_DGV_CurrentCellChanged(object sender, EventArgs e)
        {
            //Mono makes a new row current before it sets the row's values
            if (SCH_DGV.CurrentRow == null || SCH_DGV.CurrentRow.Cells[0].Value == null)
                return;
            DataGridViewCellCollection cells = SCH_DGV.CurrentRow.Cells;
            // A start text in another format makes ParseExact throw FormatException.
            START_DTPICK.Value = DateTime.ParseExact(cells[0].Value.ToString(), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            SCHSRATE_CB.Text = cells[1].Value.ToString();
            // A seconds value outside the box's 1-120 range throws ArgumentOutOfRangeException.
            SCHACQ_NUMUPDN.Value = Convert.ToDecimal(cells[2].Value);
        }

        private void SCH_CKB_CheckedChanged(object sender, EventArgs e)
        {
            //the check box enables the other controls of its own group
            CheckBox ckb = (CheckBox)sender;
            // Going through Parent lets the same handler serve SCH_CKB and THD_CKB, each enabling
            // only the controls in its own group box.
            foreach (Control c in ckb.Parent.Controls)
                if (c != ckb)
                    c.Enabled = ckb.Checked;
        }

        private void THD_CKB_CheckedChanged(object sender, EventArgs e)
        {
            SCH_CKB_CheckedChanged(sender, e);
        }

        private void THD_LOW_NUMUPDN_ValueChanged(object sender, EventArgs e)
        {
            // Keeps LOW ≤ UP. For example, raising LOW to 500 while UP is 300 makes UP 500. The
            // resulting UP event finds them equal and changes nothing more.
            if (THD_LOW_NUMUPDN.Value > THD_UP_NUMUPDN.Value)
                THD_UP_NUMUPDN.Value = THD_LOW_NUMUPDN.Value;
        }

        private void THD_UP_NUMUPDN_ValueChanged(object sender, EventArgs e)
        {
            // The same rule from the other side. UP lowered below LOW pulls LOW down to it.
            if (THD_UP_NUMUPDN.Value < THD_LOW_NUMUPDN.Value)
                THD_LOW_NUMUPDN.Value = THD_UP_NUMUPDN.Value;
        }

        private void PUSHACQ_NUMUPDN_Enter(object sender, EventArgs e)
        {
            //select the text so a new value is typed over it
            NumericUpDown box = (NumericUpDown)sender;
            // Selecting the whole text means typing replaces the value instead of adding to it.
            box.Select(0, box.Text.Length);
        }

        private void SCHACQ_NUMUPDN_Enter(object sender, EventArgs e)
        {
            PUSHACQ_NUMUPDN_Enter(sender, e);
        }

        private void THDACQ_NUMUPDN_Enter(object sender, EventArgs e)
        {
            PUSHACQ_NUMUPDN_Enter(sender, e);
        }

        private void THD_LOW_NUMUPDN_Enter(object sender, EventArgs e)
        {
            PUSHACQ_NUMUPDN_Enter(sender, e);
        }

        private void THD_UP_NUMUPDN_Enter(object sender, EventArgs e)
        {
            PUSHACQ_NUMUPDN_Enter(sender, e);
        }

        private void PUSHACQ_NUMUPDN_KeyPress(object sender, KeyPressEventArgs e)
        {
            //digits and control keys only
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void SCHACQ_NUMUPDN_KeyPress(object sender, KeyPressEventArgs e)
        {
            PUSHACQ_NUMUPDN_KeyPress(sender, e);
        }

        private void SFILE_BTN_Click(object sender, EventArgs e)
        {
            // The filter is set on each use because both dialogs are shared members.
            saveFileDialog1.Filter = "Setting File (*.ini)|*.ini";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                Save_TrigSetting(saveFileDialog1.FileName);
        }

        private void LFILE_BTN_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Setting File (*.ini)|*.ini";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                Load_TrigSetting(openFileDialog1.FileName);
        }

        /// <summary>
        /// Writes the whole tab into an .ini file, replacing it (PROTOCOL.md "Trigger settings text").
        /// </summary>
        private void Save_TrigSetting(string file)
        {
            // Deleting first stops keys from an older file, such as extra S rows, from surviving.
            // File.Delete does nothing when the file is missing.
            File.Delete(file);
            Ini.IniFile ini = new Ini.IniFile(file);
            ini.IniWriteValue("SCHEDULE", "ENABLE", SCH_CKB.Checked ? "1" : "0");
            // COUNT tells Load_TrigSetting how many S keys to read back.
            ini.IniWriteValue("SCHEDULE", "COUNT", SCH_DGV.Rows.Count.ToString());
            foreach (DataGridViewRow row in SCH_DGV.Rows)
                ini.IniWriteValue("SCHEDULE", "S" + row.Index.ToString("D3"), row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value);
            ini.IniWriteValue("PUSH", "SRATE", PUSHSRATE_CB.Text);
            ini.IniWriteValue("PUSH", "ACQ", PUSHACQ_NUMUPDN.Value.ToString());
            ini.IniWriteValue("THRESHOLD", "ENABLE", THD_CKB.Checked ? "1" : "0");
            ini.IniWriteValue("THRESHOLD", "SRATE", THDSRATE_CB.Text);
            ini.IniWriteValue("THRESHOLD", "ACQ", THDACQ_NUMUPDN.Value.ToString());
            ini.IniWriteValue("THRESHOLD", "LOW", THD_LOW_NUMUPDN.Value.ToString());
            ini.IniWriteValue("THRESHOLD", "UP", THD_UP_NUMUPDN.Value.ToString());
        }

        /// <summary>
        /// Puts the trigger settings of an .ini file into the tab; a file without them
        /// ([SCHEDULE] COUNT) leaves the tab as it was.
        /// </summary>
        private void Load_TrigSetting(string file)
        {
            Ini.IniFile ini = new Ini.IniFile(file);
            // An empty COUNT means the file has no trigger settings, and the tab is left alone.
            if (ini.IniReadValue("SCHEDULE", "COUNT") == "")
                return;
            SCH_DGV.Rows.Clear();
            // COUNT is read again on every pass. A value that is not a number throws
            // FormatException.
            for (int i = 0; i < Convert.ToInt32(ini.IniReadValue("SCHEDULE", "COUNT")); i++)
                SCH_DGV.Rows.Add(ini.IniReadValue("SCHEDULE", "S" + i.ToString("D3")).Split(','));
            SCH_CKB.Checked = ini.IniReadValue("SCHEDULE", "ENABLE") == "1";
            PUSHSRATE_CB.Text = ini.IniReadValue("PUSH", "SRATE");
            // A missing or non-numeric value throws FormatException. One outside the box's range
            // throws ArgumentOutOfRangeException.
            PUSHACQ_NUMUPDN.Value = Convert.ToDecimal(ini.IniReadValue("PUSH", "ACQ"));
            THD_CKB.Checked = ini.IniReadValue("THRESHOLD", "ENABLE") == "1";
            THDSRATE_CB.Text = ini.IniReadValue("THRESHOLD", "SRATE");
            THDACQ_NUMUPDN.Value = Convert.ToDecimal(ini.IniReadValue("THRESHOLD", "ACQ"));
            // LOW is set before UP. If LOW's handler raises UP, the next line still sets UP to the
            // stored value.
            THD_LOW_NUMUPDN.Value = Convert.ToDecimal(ini.IniReadValue("THRESHOLD", "LOW"));
            THD_UP_NUMUPDN.Value = Convert.ToDecimal(ini.IniReadValue("THRESHOLD", "UP"));
        }

        /// <summary>
        /// Sends a trigger settings command; the module's reply text, or null (a message was
        /// shown) when not connected or the module does not answer.
        /// </summary>
        private string Trig_Cmd(ushort cmd, byte[] data)
        {
            if (IsModuleConnOK == false)
            {
                MessageBox.Show("Please connect to a module !!", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            byte[] recv = new byte[1024];
            int len = 0;
            // An empty data array sends only the 6-byte header.
            if (cmd_send_recv(true, cmd, 0, data, data.Length, ref recv, ref len) == false)
                return null;
            return Encoding.ASCII.GetString(recv, 0, len);
        }

        private void SDEV_BTN_Click(object sender, EventArgs e)
        {
            // The settings pass through a file beside the program, because Save_TrigSetting writes
            // only to a file.
            string tmp = System.Windows.Forms.Application.StartupPath + "\\TRIGSET.ini";
            Save_TrigSetting(tmp);
            byte[] data = File.ReadAllBytes(tmp);
            File.Delete(tmp);
            // 0xA005 carries the whole .ini text. Only the exact reply "command ok" counts as
            // accepted.
            string reply = Trig_Cmd(0xA005, data);
            if (reply == "command ok")
                MessageBox.Show("Trigger settings written to the module.", "Trigger Mode", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (reply != null)
                MessageBox.Show("The module refused the trigger settings !!", "Trigger Mode", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void LDEV_BTN_Click(object sender, EventArgs e)
        {
            // 0xA004 sends nothing and gets back the settings as .ini text.
            string reply = Trig_Cmd(0xA004, new byte[0]);
            if (reply == null)
                return;
            string tmp = System.Windows.Forms.Application.StartupPath + "\\TRIGSET.ini";
            // The reply is written to a file and loaded through Load_TrigSetting, the same path as
            // a file the user picks.
            File.WriteAllText(tmp, reply);
            Load_TrigSetting(tmp);
            File.Delete(tmp);
        }
        #endregion

        #region---SD
        /// <summary>
        /// The "0,0" start lets TreeBuild show zero sizes before any listing exists.
        /// </summary>
        private string[] g_SDList = { "0,0" };   //SD_LOG_Worker: "total,used", then a line a file "dddd,ffff,DIR,NAME,size"

        private void DriveSD_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Old listing and count are cleared first, so a refused or empty choice leaves nothing
            // stale.
            SDInfo_TreeV.Nodes.Clear();
            SelFileCnt_LB.Text = "0";
            // Without a choice, or while the worker is still busy, only the clearing above
            // happens.
            if (DriveSD_CB.SelectedIndex < 0 || SD_LOG_Worker.IsBusy)
                return;
            this.Cursor = Cursors.WaitCursor;
            // The tab is disabled while the worker reads the drive.
            SET_SD_tabPg_UI(0);
            SD_LOG_Worker.RunWorkerAsync(DriveSD_CB.Text);
        }

        /// <summary>
        /// Fills DriveSD_CB: the PC's ready removable drives, then "Remote Drive" while connected; no drive is chosen, so the tree is cleared.
        /// </summary>
        private void DriveSD_List()
        {
            // Clearing the items also clears the selection, so the call below only empties the
            // tree.
            DriveSD_CB.Items.Clear();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                    DriveSD_CB.Items.Add(drive.Name);
            // "Remote Drive" is added only while connected, which is what the later checks against
            // this text rely on.
            if (IsModuleConnOK)
                DriveSD_CB.Items.Add("Remote Drive");
            DriveSD_CB_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Reads the SD card of the chosen drive or, started with tabIndex.SysLog, the module's log.
        /// Started with the checked files of a PC drive, it converts them.
        /// </summary>
        private void SD_LOG_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // One worker serves three jobs, told apart by the argument: the tabIndex.SysLog value,
            // an array of file paths, or a drive text.
            if (e.Argument is tabIndex && (tabIndex)e.Argument == tabIndex.SysLog)
            {
                Get_SysLog();
                return;
            }
            if (e.Argument is string[])
            {
                foreach (string file in (string[])e.Argument)
                {
                    string name = Path.GetFileName(file);
                    // A file whose name contains "txt" after its first character is copied to
                    // AR-LOG, replacing any older copy. Every other file goes through
                    // ConverAR2Docu.
                    if (name.IndexOf("txt", StringComparison.OrdinalIgnoreCase) > 0)
                        File.Copy(file, AppFolder("AR-LOG") + "\\" + name, true);
                    else
                        ConverAR2Docu(file);
                }
                SD.ConvertAR2DocuOK = true;
                return;
            }
            string root = e.Argument.ToString();
            List<string> list = new List<string>();
            if (root == "Remote Drive")
            {
                byte[] recv = new byte[1024];
                int len = 0;
                // A failed listing command falls back to "0,0", which shows an empty drive.
                string listing = cmd_send_recv(false, 0xB001, 0, null, 0, ref recv, ref len) ? Encoding.ASCII.GetString(recv, 0, len) : "0,0";
                // The module sends its listing as CRLF lines, and empty lines are dropped.
                list.AddRange(listing.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            }
            else
            {
                DriveInfo drive = new DriveInfo(root);
                // The first line holds "total,used" in bytes.
                list.Add(drive.TotalSize + "," + (drive.TotalSize - drive.TotalFreeSpace));
                string[] dirs = Directory.GetDirectories(root);
                // Ordinal sorting keeps the directory and file numbers stable between listings.
                Array.Sort(dirs, StringComparer.Ordinal);
                for (int d = 0; d < dirs.Length; d++)
                {
                    string[] files = Directory.GetFiles(dirs[d]);
                    Array.Sort(files, StringComparer.Ordinal);
                    for (int f = 0; f < files.Length; f++)
                        list.Add((d + 1).ToString("D4") + "," + (f + 1).ToString("D4") + "," + Path.GetFileName(dirs[d]) + "," + Path.GetFileName(files[f]) + "," + new FileInfo(files[f]).Length);
                }
            }
            // The array is replaced whole before the flag is set.
            g_SDList = list.ToArray();
            SD.GetDriveFileInfoOK = true;
        }

        /// <summary>
        /// Shows the drive's size and use and builds SDInfo_TreeV from g_SDList: a node a directory,
        /// under it a node a file "NAME (size bytes)" whose Tag keeps its listing fields.
        /// </summary>
        private void TreeBuild(int level, TreeNode tnode)
        {
            string[] size = g_SDList[0].Split(',');
            long total = Convert.ToInt64(size[0]), used = Convert.ToInt64(size[1]);
            Total_LB.Text = (total / 1048576.0).ToString("F2") + " MB";
            Used_LB.Text = (used / 1048576.0).ToString("F2") + " MB";
            // Used space as a percentage, computed in long. For example, 512 MB used of 2,048 MB
            // gives 25. An empty total shows 0 and avoids a division by zero.
            SDSIZE_PBAR.Value = total > 0 ? (int)(used * 100 / total) : 0;
            for (int i = 1; i < g_SDList.Length; i++)
            {
                string[] file = g_SDList[i].Split(',');
                // A directory node is looked up by its name as key and created on first use, so
                // each directory appears once.
                TreeNode dir = SDInfo_TreeV.Nodes[file[2]] ?? SDInfo_TreeV.Nodes.Add(file[2], file[2]);
                // The Tag keeps the five listing fields. CheckedSDFiles and SDDL_BTN_Click use
                // them to rebuild paths and indexes.
                dir.Nodes.Add(file[3] + " (" + file[4] + " bytes)").Tag = file;
            }
            SDInfo_TreeV.ExpandAll();
        }

        private void RemoteTreeBuild(int level, TreeNode tnode)
        {
            //the module's listing has the lines of a PC drive's; its indexes go to DLIST.ini
            TreeBuild(level, tnode);
        }

        private void SDInfo_TreeV_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking a directory checks all its files. Each child raises AfterCheck too, but it
            // has no children of its own.
            foreach (TreeNode file in e.Node.Nodes)
                file.Checked = e.Node.Checked;
            // The count is recomputed from the whole tree on each change.
            SelFileCnt_LB.Text = CheckedSDFiles().Count.ToString();
        }

        /// <summary>The listing fields of the checked file nodes.</summary>
        private List<string[]> CheckedSDFiles()
        {
            List<string[]> files = new List<string[]>();
            // Only file nodes one level under a directory are collected.
            foreach (TreeNode dir in SDInfo_TreeV.Nodes)
                foreach (TreeNode file in dir.Nodes)
                    if (file.Checked)
                        files.Add((string[])file.Tag);
            return files;
        }

        /// <summary>False, after a message, when the remote drive is not connected or no file is checked.</summary>
        private bool SDFiles_Ready(List<string[]> files)
        {
            // The remote check comes first, so an unconnected remote drive shows that message even
            // when files are checked.
            if (DriveSD_CB.Text == "Remote Drive" && !IsModuleConnOK)
                MessageBox.Show("Module is not connected !!", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (files.Count == 0)
                MessageBox.Show("Please select files !!", "SD", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                return true;
            return false;
        }

        private void SDDL_BTN_Click(object sender, EventArgs e)
        {
            List<string[]> files = CheckedSDFiles();
            if (!SDFiles_Ready(files))
                return;
            // Zeroed so that the count covers this run only.
            SD.ConvCnt = 0;
            this.Cursor = Cursors.WaitCursor;
            SET_SD_tabPg_UI(0);
            if (DriveSD_CB.Text != "Remote Drive")
            {
                List<string> paths = new List<string>();
                foreach (string[] file in files)
                    paths.Add(DriveSD_CB.Text + file[2] + "\\" + file[3]);
                // PC files are converted on the worker thread, which then sets
                // SD.ConvertAR2DocuOK.
                SD_LOG_Worker.RunWorkerAsync(paths.ToArray());
                return;
            }
            //the download list: DLIST.ini for RDL_BTN_Click, RDL.dt for the Download List tab
            string inifile = System.Windows.Forms.Application.StartupPath + "\\DLIST.ini";
            // Deleting first stops F keys from an earlier, longer list from surviving.
            if (File.Exists(inifile))
                File.Delete(inifile);
            Ini.IniFile ini = new Ini.IniFile(inifile);
            ini.IniWriteValue("LIST", "COUNT", files.Count.ToString());
            RDL.dt = new DataTable();
            foreach (string col in new string[] { "CNT", "FullPath", "Status", "My_Size", "FileName" })
                RDL.dt.Columns.Add(col);
            for (int i = 0; i < files.Count; i++)
            {
                // Each entry holds the directory and file numbers from the listing, not names. For
                // example, F000 = "0002,0001".
                ini.IniWriteValue("LIST", "F" + i.ToString("D3"), files[i][0] + "," + files[i][1]);
                // One row per file with number, path and size text, status "Waiting", size and
                // name, in the column order above.
                RDL.dt.Rows.Add((i + 1).ToString(), files[i][2] + "\\" + files[i][3] + " (" + files[i][4] + " bytes)", "Waiting", files[i][4], files[i][3]);
            }
            SD.Click_Download = true;
            SD.ConvertAR2DocuOK = true;
        }

        private void SDDEL_BTN_Click(object sender, EventArgs e)
        {
            List<string[]> files = CheckedSDFiles();
            if (!SDFiles_Ready(files) || MessageBox.Show("Delete the selected files ?", "SD", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Files go one at a time. A remote delete that fails shows its own message and the
            // loop goes on.
            foreach (string[] file in files)
                if (DriveSD_CB.Text == "Remote Drive")
                    RemoteDeleteFile(file[2], file[3]);
                else
                    File.Delete(DriveSD_CB.Text + file[2] + "\\" + file[3]);
            SD.Click_Delete = true;
            SD.ConvertAR2DocuOK = true;
        }

        /// <summary>
        /// Opens AR-DATA (the converted documents) in the file viewer; ETHOP_BTN_Click calls it too.
        /// </summary>
        private void SDOP_BTN_Click(object sender, EventArgs e)
        {
            string docu_path = AppFolder("AR-DATA");
            try
            {
                System.Diagnostics.Process.Start(docu_path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + docu_path, "Open Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormatSD_BTN_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            if (MessageBox.Show("Format the SD card ? All files are removed !!", "Format SD", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            byte[] recv = new byte[32];
            int len = 0;
            // A successful format reloads the listing of the current drive.
            if (cmd_send_recv(true, 0xB003, 0, null, 0, ref recv, ref len))
                DriveSD_CB_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Reads the two switches (0xB005) and shows them; returns bit0 overwrite, bit1 auto-delete,
        /// or -1 when the module does not answer.
        /// </summary>
        private int GetOverWrite_Del_SD()
        {
            byte[] recv = new byte[32];
            int len = 0;
            // Fewer than two reply bytes counts as no answer.
            if (cmd_send_recv(true, 0xB005, 0, null, 0, ref recv, ref len) == false || len < 2)
                return -1;
            SD.AutoDelSD_SwitchStatus = recv[1] == 1;
            OverWriteSD_BTN.Image = recv[0] == 1 ? Properties.Resources.switch_on2 : Properties.Resources.switch_off2;
            AutoDelSD_BTN.Image = recv[1] == 1 ? Properties.Resources.switch_on2 : Properties.Resources.switch_off2;
            // Two bits: for example, [1,0] gives 1, [0,1] gives 2 and [1,1] gives 3.
            return recv[0] | recv[1] << 1;
        }

        /// <summary>Flips one switch (bit 1 overwrite, 2 auto-delete) on the module (0xB006) and shows the new state.</summary>
        private void SwitchSD(int bit)
        {
            // The switches are read fresh first, so the flip starts from the module's own state.
            int sw = GetOverWrite_Del_SD();
            byte[] recv = new byte[32];
            int len = 0;
            // XOR flips one bit. For example, state 1 (overwrite on) with bit 2 sends 3. The read
            // afterwards shows what the module now holds.
            if (sw >= 0 && cmd_send_recv(true, 0xB006, (ushort)(sw ^ bit), null, 0, ref recv, ref len))
                GetOverWrite_Del_SD();
        }

        private void OverWriteSD_BTN_Click(object sender, EventArgs e)
        {
            SwitchSD(1);
        }

        private void AutoDelSD_BTN_Click(object sender, EventArgs e)
        {
            SwitchSD(2);
        }

        private void RemoteDeleteFile(string directory, string filename)
        {
            // The module is sent the path as "DIR\NAME" in ASCII.
            byte[] data = Encoding.ASCII.GetBytes(directory + "\\" + filename);
            byte[] recv = new byte[32];
            int len = 0;
            // The reply is not checked. A missing answer shows the error message.
            cmd_send_recv(true, 0xB002, 0, data, data.Length, ref recv, ref len);
        }

        private void SET_SD_tabPg_UI(int enable)
        {
            // Every listed control follows the flag together.
            foreach (Control c in new Control[] { DriveSD_CB, SDInfo_TreeV, SDDL_BTN, SDDEL_BTN, SDOP_BTN, SD_TXT_CKB, SD_CSV_CKB, SD_XLS_CKB })
                c.Enabled = enable == 1;
            //format and the switches act on the module's card only
            FormatSD_BTN.Enabled = OverWriteSD_BTN.Enabled = AutoDelSD_BTN.Enabled = enable == 1 && DriveSD_CB.Text == "Remote Drive";
        }
        #endregion

        #region---Remote Trigger
        private void ETHACQ_BTN_Click(object sender, EventArgs e)
        {
            byte[] recv = new byte[64];
            int len = 0;
            // The box allows 1-120 seconds, which always fits the ushort param field.
            ushort sec = (ushort)ETHACQ_NUMUPDN.Value;
            // The rate box holds only the numeric texts set in the constructor.
            ushort rate = Convert.ToUInt16(ETHSRATE_CB.Text);
            //the recording is named after its start time in the module's clock
            if (cmd_send_recv(true, 0xA002, 0, null, 0, ref recv, ref len) == false)
                return;
            // The reply must be in "yyyy/MM/dd HH:mm:ss" form, and it is turned into a
            // "yyyyMMdd_HHmmss" name.
            string name = DateTime.ParseExact(Encoding.ASCII.GetString(recv, 0, len), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyyMMdd_HHmmss");
            // Seconds go in param, and the rate goes as 2 big-endian data bytes. For example, 1000
            // sends 03 E8.
            if (cmd_send_recv(true, 0xC001, sec, new byte[] { (byte)(rate >> 8), (byte)(rate & 0xFF) }, 2, ref recv, ref len) == false)
                return;
            //newest on top, the older ones move down as the module keeps them
            ETHFILENAME_4_LB.Text = ETHFILENAME_3_LB.Text;
            ETHFILENAME_3_LB.Text = ETHFILENAME_2_LB.Text;
            ETHFILENAME_2_LB.Text = ETHFILENAME_1_LB.Text;
            ETHFILENAME_1_LB.Text = name;
            // The bar counts whole seconds up to the requested length.
            ETHACQ_PBAR.Maximum = sec;
            ETHACQ_PBAR.Value = 0;
            ETHACQ_LB.Text = "0";
            IsEthTrig = true; //timer2 counts the seconds and gives the tab back
            // Stopping and starting again resets the interval count.
            timer2.Stop(); //restarted, so its first tick comes a whole second after the start
            timer2.Start();
            // The tab is locked during the recording, and only ETHSTOP_BTN stays usable.
            SET_ETH_tabPg_UI(0);
        }

        private void ETHSTOP_BTN_Click(object sender, EventArgs e)
        {
            byte[] recv = new byte[32];
            int len = 0;
            if (cmd_send_recv(true, 0xC002, 0, null, 0, ref recv, ref len) == false)
                return;
            // The recording state and the tab change only after the module answers the stop.
            IsEthTrig = false;
            SET_ETH_tabPg_UI(1);
        }

        /// <summary>
        /// The chosen recordings: the name of recording n at n-1 when its box is checked and a
        /// recording is beside it, else null.
        /// </summary>
        private string[] EthTrig_Checked()
        {
            // Box i and label i belong to recording i + 1. The slots line up with the labels that
            // ETHACQ_BTN_Click shifts down.
            CheckBox[] ckb = { ETHFILENAME_1_CKB, ETHFILENAME_2_CKB, ETHFILENAME_3_CKB, ETHFILENAME_4_CKB };
            Label[] lb = { ETHFILENAME_1_LB, ETHFILENAME_2_LB, ETHFILENAME_3_LB, ETHFILENAME_4_LB };
            string[] names = new string[4];
            for (int i = 0; i < 4; i++)
                if (ckb[i].Checked && lb[i].Text != "-")
                    names[i] = lb[i].Text;
            return names;
        }

        private void ETHFILENAME_1_CKB_CheckedChanged(object sender, EventArgs e)
        {
            // The download button is enabled only while some recording is chosen.
            ETHDL_BTN.Enabled = Array.Exists(EthTrig_Checked(), s => s != null);
        }

        private void ETHFILENAME_2_CKB_CheckedChanged(object sender, EventArgs e)
        {
            ETHFILENAME_1_CKB_CheckedChanged(sender, e);
        }

        private void ETHFILENAME_3_CKB_CheckedChanged(object sender, EventArgs e)
        {
            ETHFILENAME_1_CKB_CheckedChanged(sender, e);
        }

        private void ETHFILENAME_4_CKB_CheckedChanged(object sender, EventArgs e)
        {
            ETHFILENAME_1_CKB_CheckedChanged(sender, e);
        }

        private void ETHDL_BTN_Click(object sender, EventArgs e)
        {
            // SET_ETH_tabPg_UI(0) enables ETHSTOP_BTN, which the next line disables again for the
            // download.
            SET_ETH_tabPg_UI(0);
            ETHSTOP_BTN.Enabled = false;
            // The array always has four slots, with null where nothing is chosen.
            EthTrigWorker.RunWorkerAsync(EthTrig_Checked());
        }

        /// <summary>
        /// Downloads each chosen recording n part by part on UDP 54331, writes it as
        /// tmpfile\name.AR and converts it; g_percent is the share done, 100 at the end. Throws
        /// when the module refuses the recording or a part does not come whole after three asks.
        /// </summary>
        private void EthTrigWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] names = (string[])e.Argument;
            // Only chosen slots count toward the progress. With none chosen, the loop below does
            // nothing and no division happens.
            int total = Array.FindAll(names, s => s != null).Length, done = 0, len = 0;
            // Room for one chunk, 4 + 1024 bytes. cmd_send_recv may replace it with a larger
            // buffer, which still serves for the chunks.
            byte[] rbuf = new byte[g_datalen + g_indexlen];
            // Stops the connection check while the command channel is busy with the download.
            CheckConn(0);
            EthTrig_uClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                // Listens on every local address on port 54331. Binding fails if another socket
                // holds that port, and the error reaches RunWorkerCompleted.
                EthTrig_uClient.Bind(new IPEndPoint(IPAddress.Any, 54331));
                // A 3 s silence throws SocketException, which ends one request for a part.
                EthTrig_uClient.ReceiveTimeout = 3000;
                // Slots are handled in order 1 to 4, and a slot's number n goes to
                // SetDownloadInfo.
                for (int n = 1; n <= 4; n++)
                {
                    if (names[n - 1] == null)
                        continue;
                    // Puts the module back in command mode before the per-recording commands.
                    Switch_LWIP_HANDLER(0);
                    if (SetDownloadInfo(0, 0, n) == false)
                        throw new Exception(names[n - 1] + " is not on the module");
                    while (true) //bytes 1-4 of the ready answer give the size
                    {
                        // Polls with 0xD002 once a second until the first reply byte is 3.
                        if (cmd_send_recv(false, 0xD002, 0, null, 0, ref rbuf, ref len) == false)
                            throw new Exception("Module does not answer");
                        if (rbuf[0] == 3)
                            break;
                        Thread.Sleep(1000);
                    }
                    // A big-endian size. For example, 00 01 86 A0 gives 100,000 bytes.
                    int size = (rbuf[1] << 24) | (rbuf[2] << 16) | (rbuf[3] << 8) | rbuf[4];
                    // The part count is rounded up. For example, 100,000 bytes in 51,200-byte
                    // parts gives 2 parts.
                    int partsize = g_PerFileCnt * g_datalen, parts = (size + partsize - 1) / partsize;
                    byte[] data = new byte[size];
                    // Data mode is on only while the parts are read, and it is switched back right
                    // after.
                    Switch_LWIP_HANDLER(1);
                    for (int p = 0; p < parts; p++)
                    {
                        int plen = Math.Min(partsize, size - p * partsize);
                        // One flag per chunk of this part. For example, a last part of 48,800
                        // bytes needs (48,800 + 1,023) / 1,024 = 48 chunks.
                        bool[] got = new bool[(plen + g_datalen - 1) / g_datalen];
                        // Each pass asks for the part again. Chunks that already arrived stay
                        // marked, so only the missing ones are needed. After three asks the
                        // download ends with an exception.
                        for (int retry = 0; Array.IndexOf(got, false) != -1; retry++)
                        {
                            if (retry == 3)
                                throw new Exception("Part " + p + " of " + names[n - 1] + " did not come whole");
                            RDL_Get_RAM_DATA_UDP(p);
                            try
                            {
                                while (Array.IndexOf(got, false) != -1)
                                {
                                    //4-byte chunk index, then its data
                                    int recv = EthTrig_uClient.Receive(rbuf);
                                    // The first 4 bytes give the chunk number within the part,
                                    // big-endian.
                                    uint idx = (uint)((rbuf[0] << 24) | (rbuf[1] << 16) | (rbuf[2] << 8) | rbuf[3]);
                                    // A short datagram, a number past the part, or data reaching
                                    // beyond plen is ignored. For example, chunk 47 of a
                                    // 48,800-byte part ends exactly at 48,128 + 672 = 48,800.
                                    if (recv < g_indexlen || idx >= got.Length || idx * g_datalen + recv - g_indexlen > plen)
                                        continue; //not a chunk of this part
                                    // A chunk lands at its place in the whole file. A duplicate
                                    // overwrites the same bytes.
                                    Array.Copy(rbuf, g_indexlen, data, p * partsize + idx * g_datalen, recv - g_indexlen);
                                    got[idx] = true;
                                }
                            }
                            catch (SocketException) { } //3 s without a chunk: ask the part again
                        }
                        // For example, with 2 recordings, 1 done and 2 parts, after part 0 it is
                        // (1 + 1/3) * 100 / 2 ≈ 66.7. The extra 1 in the divisor leaves room for
                        // writing and converting.
                        g_percent = (done + (p + 1.0) / (parts + 1)) * 100 / total;
                    }
                    Switch_LWIP_HANDLER(0);

                    string tmp_path = AppFolder("tmpfile");
                    // Creating or finding the folder comes first, then it is marked hidden.
                    new DirectoryInfo(tmp_path).Attributes = FileAttributes.Hidden;
                    File.WriteAllBytes(tmp_path + "\\" + names[n - 1] + ".AR", data);
                    // Converted here while EthTrigWorker is busy, so the Remote Trigger tab's
                    // format boxes apply.
                    ConverAR2Docu(tmp_path + "\\" + names[n - 1] + ".AR");
                    // After each recording the share is whole. For example, 1 of 2 gives 50.
                    g_percent = ++done * 100.0 / total;
                }
            }
            finally
            {
                // Runs on success and on any exception. The socket is closed, the module is set
                // back to command mode and the check is restarted.
                EthTrig_uClient.Close();
                Switch_LWIP_HANDLER(0);
                CheckConn(1);
            }
        }

        private void EthTrigWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in EthTrigWorker_DoWork arrives here as e.Error, and its message
            // is shown.
            if (e.Error != null)
                MessageBox.Show("Download Error !!\r\n\r\n" + e.Error.Message, "Remote Trigger", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The tab is unlocked whether the download succeeded or not.
            SET_ETH_tabPg_UI(1);
        }

        private void ETHOP_BTN_Click(object sender, EventArgs e)
        {
            // Both tabs open the same AR-DATA folder.
            SDOP_BTN_Click(sender, e);
        }

        /// <summary>
        /// 0 disables the tab's controls but ETHSTOP_BTN, 1 enables them again but ETHSTOP_BTN;
        /// ETHDL_BTN then follows the chosen recordings.
        /// </summary>
        private void SET_ETH_tabPg_UI(int enable)
        {
            foreach (Panel p in new Panel[] { panel4, panel5 })
                foreach (Control c in p.Controls)
                    if (!(c is Label))
                        c.Enabled = (enable == 1);
            ETHSTOP_BTN.Enabled = (enable == 0);
            if (enable == 1)
                ETHFILENAME_1_CKB_CheckedChanged(null, null);
        }
        #endregion

        #region---System Log
        /// <summary>
        /// Get_SysLog fills it on the worker thread. Set_Log_listView reads it.
        /// </summary>
        private string[] g_SysLog = new string[0]; //log lines "yyyy/MM/dd HH:mm:ss,event"

        private void LOGUP_BTN_Click(object sender, EventArgs e)
        {
            if (!IsModuleConnOK)
            {
                MessageBox.Show("Please connect to a module !!", "System Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A running SD job or log read is not interrupted.
            if (SD_LOG_Worker.IsBusy)
                return;
            this.Cursor = Cursors.WaitCursor;
            SET_LOG_tabPg_UI(0);
            // All tabs are locked while the log is read.
            tabControl1.Enabled = false;
            // Passing the tabIndex.SysLog value makes the shared worker read the log instead of a
            // drive.
            SD_LOG_Worker.RunWorkerAsync(tabIndex.SysLog);
        }

        /// <summary>
        /// SD_LOG_Worker: reads the module's log (0xA006), then sets GetSysLogOK.
        /// </summary>
        private void Get_SysLog()
        {
            // The log may be longer than 4,096 bytes, because cmd_send_recv grows the buffer as
            // needed.
            byte[] recv = new byte[4096];
            int len = 0;
            // When the module does not answer, len stays 0 and the log is empty.
            cmd_send_recv(false, 0xA006, 0, null, 0, ref recv, ref len);
            // Lines are split on CRLF, and empty lines are dropped.
            g_SysLog = Encoding.ASCII.GetString(recv, 0, len).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            GetSysLogOK = true;
        }

        private void Set_Log_listView()
        {
            Log_listView.Items.Clear();
            foreach (string line in g_SysLog)
                Log_listView.Items.Add(new ListViewItem(line.Split(new char[] { ',' }, 2)));
        }

        private void SET_LOG_tabPg_UI(int enable)
        {
            // Button and list always share the same state.
            LOGUP_BTN.Enabled = Log_listView.Enabled = (enable == 1);
        }

        /// <summary>
        /// Refreshes what the chosen tab shows: the SD tab's drive list, the module's log.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index is compared with the tabIndex values. The tab order set in
            // InitializeComponent is DAQ, SD, DL, ETH, LOG.
            if (tabControl1.SelectedIndex == (int)tabIndex.SD)
                DriveSD_List();
            else if (tabControl1.SelectedIndex == (int)tabIndex.SysLog && IsModuleConnOK)
                LOGUP_BTN_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Creates the controls, sets their fixed properties, takes sizes and texts from the form's
        /// resources, and wires every event handler used above. timer1 runs from the start at the
        /// default interval of 100 ms. timer2 ticks every 1,000 ms. The acquisition boxes take
        /// 1-120 seconds, default 30. Both threshold boxes take -10,000 to 10,000 in steps of 100,
        /// with LOW starting at -10,000 and UP at 10,000. The tabs are added in the order DAQ, SD,
        /// DL, ETH, LOG.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EthInterface_CB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Conn_BTN = new System.Windows.Forms.Button();
            this.DisConn_BTN = new System.Windows.Forms.Button();
            this.GetRTC_BTN = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.UNET_BTN = new System.Windows.Forms.Button();
            this.RTC_BTN = new System.Windows.Forms.Button();
            this.Usearch_BTN = new System.Windows.Forms.Button();
            this.USearch_DGV = new System.Windows.Forms.DataGridView();
            this.U_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U_Alias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U_IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U_Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U_GW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U_MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UsearchWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SDCARD_PB = new System.Windows.Forms.PictureBox();
            this.RTCBATT_PB = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.RTCBATT_LB = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.STATUS_LB = new System.Windows.Forms.Label();
            this.FWVER_LB = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LFILE_BTN = new System.Windows.Forms.Button();
            this.SDEV_BTN = new System.Windows.Forms.Button();
            this.SFILE_BTN = new System.Windows.Forms.Button();
            this.LDEV_BTN = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SCHDEL_BTN = new System.Windows.Forms.Button();
            this.SCHMOD_BTN = new System.Windows.Forms.Button();
            this.SCHADD_BTN = new System.Windows.Forms.Button();
            this.EthTrigWorker = new System.ComponentModel.BackgroundWorker();
            this.SD_LOG_Worker = new System.ComponentModel.BackgroundWorker();
            this.SDDEL_BTN = new System.Windows.Forms.Button();
            this.HelptoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AutoDelSD_BTN = new System.Windows.Forms.Button();
            this.SDOP_BTN = new System.Windows.Forms.Button();
            this.SDDL_BTN = new System.Windows.Forms.Button();
            this.OverWriteSD_BTN = new System.Windows.Forms.Button();
            this.DL_tabPg = new System.Windows.Forms.TabPage();
            this.SDDL_LB = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.RDL_BTN = new System.Windows.Forms.Button();
            this.SDDL_PBAR = new System.Windows.Forms.ProgressBar();
            this.SDDL_ListView = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.LOG_tabPg = new System.Windows.Forms.TabPage();
            this.LOGUP_BTN = new System.Windows.Forms.Button();
            this.Log_listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ETH_tabPg = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ETH_TXT_CKB = new System.Windows.Forms.CheckBox();
            this.ETH_CSV_CKB = new System.Windows.Forms.CheckBox();
            this.ETH_XLS_CKB = new System.Windows.Forms.CheckBox();
            this.eth_trig_wait_TB = new System.Windows.Forms.TextBox();
            this.PerFileCnt_TB = new System.Windows.Forms.TextBox();
            this.ETHFILENAME_4_CKB = new System.Windows.Forms.CheckBox();
            this.ETHFILENAME_3_CKB = new System.Windows.Forms.CheckBox();
            this.ETHFILENAME_2_CKB = new System.Windows.Forms.CheckBox();
            this.ETHFILENAME_1_CKB = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ETHFILEDL_LB = new System.Windows.Forms.Label();
            this.ETHFILENAME_4_LB = new System.Windows.Forms.Label();
            this.ETHFILENAME_3_LB = new System.Windows.Forms.Label();
            this.ETHFILENAME_2_LB = new System.Windows.Forms.Label();
            this.ETHFILENAME_1_LB = new System.Windows.Forms.Label();
            this.ETHFILEDL_PBAR = new System.Windows.Forms.ProgressBar();
            this.ETHOP_BTN = new System.Windows.Forms.Button();
            this.ETHDL_BTN = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ETHSRATE_CB = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ETHACQ_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.ETHSTOP_BTN = new System.Windows.Forms.Button();
            this.ETHACQ_LB = new System.Windows.Forms.Label();
            this.ETHACQ_BTN = new System.Windows.Forms.Button();
            this.ETHACQ_PBAR = new System.Windows.Forms.ProgressBar();
            this.SD_tabPg = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.SD_TXT_CKB = new System.Windows.Forms.CheckBox();
            this.SD_CSV_CKB = new System.Windows.Forms.CheckBox();
            this.SD_XLS_CKB = new System.Windows.Forms.CheckBox();
            this.ConvFileCnt_LB = new System.Windows.Forms.Label();
            this.SelFileCnt_LB = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.SDInfo_TreeV = new System.Windows.Forms.TreeView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.DriveSD_CB = new System.Windows.Forms.ComboBox();
            this.Total_LB = new System.Windows.Forms.Label();
            this.Used_LB = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.SDSIZE_PBAR = new System.Windows.Forms.ProgressBar();
            this.label25 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.FormatSD_BTN = new System.Windows.Forms.Button();
            this.DAQ_tabPg = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.THD_CKB = new System.Windows.Forms.CheckBox();
            this.THDSRATE_CB = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.THD_LOW_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.THD_UP_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.THDACQ_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.PUSHSRATE_CB = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PUSHACQ_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SCH_CKB = new System.Windows.Forms.CheckBox();
            this.SCHSRATE_CB = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SCHACQ_NUMUPDN = new System.Windows.Forms.NumericUpDown();
            this.SCH_DGV = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.START_DTPICK = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.RDLWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.USearch_DGV)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.DL_tabPg.SuspendLayout();
            this.LOG_tabPg.SuspendLayout();
            this.ETH_tabPg.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ETHACQ_NUMUPDN)).BeginInit();
            this.panel4.SuspendLayout();
            this.SD_tabPg.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.DAQ_tabPg.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.THD_LOW_NUMUPDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.THD_UP_NUMUPDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.THDACQ_NUMUPDN)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PUSHACQ_NUMUPDN)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCHACQ_NUMUPDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCH_DGV)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SDCARD_PB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTCBATT_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Linen;
            this.groupBox1.Controls.Add(this.EthInterface_CB);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.GetRTC_BTN);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.USearch_DGV);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // EthInterface_CB
            // 
            this.EthInterface_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EthInterface_CB, "EthInterface_CB");
            this.EthInterface_CB.FormattingEnabled = true;
            this.EthInterface_CB.Name = "EthInterface_CB";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // Conn_BTN
            // 
            resources.ApplyResources(this.Conn_BTN, "Conn_BTN");
            this.Conn_BTN.Image = global::AR_Tool.Properties.Resources.connect;
            this.Conn_BTN.Name = "Conn_BTN";
            this.Conn_BTN.UseVisualStyleBackColor = true;
            this.Conn_BTN.Click += new System.EventHandler(this.Conn_BTN_Click);
            // 
            // DisConn_BTN
            // 
            resources.ApplyResources(this.DisConn_BTN, "DisConn_BTN");
            this.DisConn_BTN.Image = global::AR_Tool.Properties.Resources.disconnect;
            this.DisConn_BTN.Name = "DisConn_BTN";
            this.DisConn_BTN.UseVisualStyleBackColor = true;
            this.DisConn_BTN.Click += new System.EventHandler(this.DisConn_BTN_Click);
            // 
            // GetRTC_BTN
            // 
            resources.ApplyResources(this.GetRTC_BTN, "GetRTC_BTN");
            this.GetRTC_BTN.Name = "GetRTC_BTN";
            this.GetRTC_BTN.UseVisualStyleBackColor = true;
            this.GetRTC_BTN.Click += new System.EventHandler(this.GetRTC_BTN_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.PaleGreen;
            this.panel2.Controls.Add(this.Conn_BTN);
            this.panel2.Controls.Add(this.DisConn_BTN);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.MistyRose;
            this.panel1.Controls.Add(this.UNET_BTN);
            this.panel1.Controls.Add(this.RTC_BTN);
            this.panel1.Controls.Add(this.Usearch_BTN);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UNET_BTN
            // 
            resources.ApplyResources(this.UNET_BTN, "UNET_BTN");
            this.UNET_BTN.Name = "UNET_BTN";
            this.UNET_BTN.UseVisualStyleBackColor = true;
            this.UNET_BTN.Click += new System.EventHandler(this.UNET_BTN_Click);
            // 
            // RTC_BTN
            // 
            resources.ApplyResources(this.RTC_BTN, "RTC_BTN");
            this.RTC_BTN.Name = "RTC_BTN";
            this.RTC_BTN.UseVisualStyleBackColor = true;
            this.RTC_BTN.Click += new System.EventHandler(this.RTC_BTN_Click);
            // 
            // Usearch_BTN
            // 
            resources.ApplyResources(this.Usearch_BTN, "Usearch_BTN");
            this.Usearch_BTN.Image = global::AR_Tool.Properties.Resources.search;
            this.Usearch_BTN.Name = "Usearch_BTN";
            this.Usearch_BTN.UseVisualStyleBackColor = true;
            this.Usearch_BTN.Click += new System.EventHandler(this.Usearch_BTN_Click);
            // 
            // USearch_DGV
            // 
            this.USearch_DGV.AllowUserToAddRows = false;
            this.USearch_DGV.AllowUserToDeleteRows = false;
            this.USearch_DGV.AllowUserToResizeRows = false;
            this.USearch_DGV.BackgroundColor = System.Drawing.SystemColors.Window;
            this.USearch_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.USearch_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.U_Name,
            this.U_Alias,
            this.U_IP,
            this.U_Mask,
            this.U_GW,
            this.U_MAC});
            resources.ApplyResources(this.USearch_DGV, "USearch_DGV");
            this.USearch_DGV.MultiSelect = false;
            this.USearch_DGV.Name = "USearch_DGV";
            this.USearch_DGV.ReadOnly = true;
            this.USearch_DGV.RowHeadersVisible = false;
            this.USearch_DGV.RowTemplate.Height = 24;
            this.USearch_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.USearch_DGV.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.USearch_DGV_CellContentDoubleClick);
            // 
            // U_Name
            // 
            resources.ApplyResources(this.U_Name, "U_Name");
            this.U_Name.Name = "U_Name";
            this.U_Name.ReadOnly = true;
            this.U_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // U_Alias
            // 
            resources.ApplyResources(this.U_Alias, "U_Alias");
            this.U_Alias.Name = "U_Alias";
            this.U_Alias.ReadOnly = true;
            this.U_Alias.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // U_IP
            // 
            resources.ApplyResources(this.U_IP, "U_IP");
            this.U_IP.Name = "U_IP";
            this.U_IP.ReadOnly = true;
            this.U_IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // U_Mask
            // 
            resources.ApplyResources(this.U_Mask, "U_Mask");
            this.U_Mask.Name = "U_Mask";
            this.U_Mask.ReadOnly = true;
            this.U_Mask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // U_GW
            // 
            resources.ApplyResources(this.U_GW, "U_GW");
            this.U_GW.Name = "U_GW";
            this.U_GW.ReadOnly = true;
            this.U_GW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // U_MAC
            // 
            resources.ApplyResources(this.U_MAC, "U_MAC");
            this.U_MAC.Name = "U_MAC";
            this.U_MAC.ReadOnly = true;
            this.U_MAC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UsearchWorker
            // 
            this.UsearchWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UsearchWorker_DoWork);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.LightBlue;
            this.groupBox2.Controls.Add(this.SDCARD_PB);
            this.groupBox2.Controls.Add(this.RTCBATT_PB);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.RTCBATT_LB);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.STATUS_LB);
            this.groupBox2.Controls.Add(this.FWVER_LB);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SDCARD_PB
            // 
            resources.ApplyResources(this.SDCARD_PB, "SDCARD_PB");
            this.SDCARD_PB.Name = "SDCARD_PB";
            this.SDCARD_PB.TabStop = false;
            // 
            // RTCBATT_PB
            // 
            resources.ApplyResources(this.RTCBATT_PB, "RTCBATT_PB");
            this.RTCBATT_PB.Name = "RTCBATT_PB";
            this.RTCBATT_PB.TabStop = false;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // RTCBATT_LB
            // 
            resources.ApplyResources(this.RTCBATT_LB, "RTCBATT_LB");
            this.RTCBATT_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.RTCBATT_LB.Name = "RTCBATT_LB";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // STATUS_LB
            // 
            resources.ApplyResources(this.STATUS_LB, "STATUS_LB");
            this.STATUS_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.STATUS_LB.Name = "STATUS_LB";
            // 
            // FWVER_LB
            // 
            resources.ApplyResources(this.FWVER_LB, "FWVER_LB");
            this.FWVER_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.FWVER_LB.Name = "FWVER_LB";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LFILE_BTN
            // 
            resources.ApplyResources(this.LFILE_BTN, "LFILE_BTN");
            this.LFILE_BTN.Image = global::AR_Tool.Properties.Resources.doc_upload;
            this.LFILE_BTN.Name = "LFILE_BTN";
            this.LFILE_BTN.UseVisualStyleBackColor = true;
            this.LFILE_BTN.Click += new System.EventHandler(this.LFILE_BTN_Click);
            // 
            // SDEV_BTN
            // 
            resources.ApplyResources(this.SDEV_BTN, "SDEV_BTN");
            this.SDEV_BTN.Image = global::AR_Tool.Properties.Resources.inbox_download;
            this.SDEV_BTN.Name = "SDEV_BTN";
            this.SDEV_BTN.UseVisualStyleBackColor = true;
            this.SDEV_BTN.Click += new System.EventHandler(this.SDEV_BTN_Click);
            // 
            // SFILE_BTN
            // 
            resources.ApplyResources(this.SFILE_BTN, "SFILE_BTN");
            this.SFILE_BTN.Image = global::AR_Tool.Properties.Resources.doc_download;
            this.SFILE_BTN.Name = "SFILE_BTN";
            this.SFILE_BTN.UseVisualStyleBackColor = true;
            this.SFILE_BTN.Click += new System.EventHandler(this.SFILE_BTN_Click);
            // 
            // LDEV_BTN
            // 
            resources.ApplyResources(this.LDEV_BTN, "LDEV_BTN");
            this.LDEV_BTN.Image = global::AR_Tool.Properties.Resources.inbox_upload;
            this.LDEV_BTN.Name = "LDEV_BTN";
            this.LDEV_BTN.UseVisualStyleBackColor = true;
            this.LDEV_BTN.Click += new System.EventHandler(this.LDEV_BTN_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "ini";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "ini";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // SCHDEL_BTN
            // 
            resources.ApplyResources(this.SCHDEL_BTN, "SCHDEL_BTN");
            this.SCHDEL_BTN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SCHDEL_BTN.Image = global::AR_Tool.Properties.Resources.delete;
            this.SCHDEL_BTN.Name = "SCHDEL_BTN";
            this.SCHDEL_BTN.UseVisualStyleBackColor = true;
            this.SCHDEL_BTN.Click += new System.EventHandler(this.SCHDEL_BTN_Click);
            // 
            // SCHMOD_BTN
            // 
            resources.ApplyResources(this.SCHMOD_BTN, "SCHMOD_BTN");
            this.SCHMOD_BTN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SCHMOD_BTN.Image = global::AR_Tool.Properties.Resources.Modify;
            this.SCHMOD_BTN.Name = "SCHMOD_BTN";
            this.SCHMOD_BTN.UseVisualStyleBackColor = true;
            this.SCHMOD_BTN.Click += new System.EventHandler(this.SCHMOD_BTN_Click);
            // 
            // SCHADD_BTN
            // 
            resources.ApplyResources(this.SCHADD_BTN, "SCHADD_BTN");
            this.SCHADD_BTN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SCHADD_BTN.Image = global::AR_Tool.Properties.Resources.Add;
            this.SCHADD_BTN.Name = "SCHADD_BTN";
            this.SCHADD_BTN.UseVisualStyleBackColor = true;
            this.SCHADD_BTN.Click += new System.EventHandler(this.SCHADD_BTN_Click);
            // 
            // EthTrigWorker
            // 
            this.EthTrigWorker.WorkerReportsProgress = true;
            this.EthTrigWorker.WorkerSupportsCancellation = true;
            this.EthTrigWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.EthTrigWorker_DoWork);
            this.EthTrigWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.EthTrigWorker_RunWorkerCompleted);
            // 
            // SD_LOG_Worker
            // 
            this.SD_LOG_Worker.WorkerSupportsCancellation = true;
            this.SD_LOG_Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SD_LOG_Worker_DoWork);
            // 
            // SDDEL_BTN
            // 
            resources.ApplyResources(this.SDDEL_BTN, "SDDEL_BTN");
            this.SDDEL_BTN.Image = global::AR_Tool.Properties.Resources.delete;
            this.SDDEL_BTN.Name = "SDDEL_BTN";
            this.SDDEL_BTN.UseVisualStyleBackColor = true;
            this.SDDEL_BTN.Click += new System.EventHandler(this.SDDEL_BTN_Click);
            // 
            // AutoDelSD_BTN
            // 
            resources.ApplyResources(this.AutoDelSD_BTN, "AutoDelSD_BTN");
            this.AutoDelSD_BTN.Image = global::AR_Tool.Properties.Resources.switch_off2;
            this.AutoDelSD_BTN.Name = "AutoDelSD_BTN";
            this.HelptoolTip.SetToolTip(this.AutoDelSD_BTN, resources.GetString("AutoDelSD_BTN.ToolTip"));
            this.AutoDelSD_BTN.UseVisualStyleBackColor = true;
            this.AutoDelSD_BTN.Click += new System.EventHandler(this.AutoDelSD_BTN_Click);
            // 
            // SDOP_BTN
            // 
            resources.ApplyResources(this.SDOP_BTN, "SDOP_BTN");
            this.SDOP_BTN.Image = global::AR_Tool.Properties.Resources.folder;
            this.SDOP_BTN.Name = "SDOP_BTN";
            this.SDOP_BTN.UseVisualStyleBackColor = true;
            this.SDOP_BTN.Click += new System.EventHandler(this.SDOP_BTN_Click);
            // 
            // SDDL_BTN
            // 
            resources.ApplyResources(this.SDDL_BTN, "SDDL_BTN");
            this.SDDL_BTN.Image = global::AR_Tool.Properties.Resources.cloud_download;
            this.SDDL_BTN.Name = "SDDL_BTN";
            this.SDDL_BTN.UseVisualStyleBackColor = true;
            this.SDDL_BTN.Click += new System.EventHandler(this.SDDL_BTN_Click);
            // 
            // OverWriteSD_BTN
            // 
            resources.ApplyResources(this.OverWriteSD_BTN, "OverWriteSD_BTN");
            this.OverWriteSD_BTN.Image = global::AR_Tool.Properties.Resources.switch_off2;
            this.OverWriteSD_BTN.Name = "OverWriteSD_BTN";
            this.HelptoolTip.SetToolTip(this.OverWriteSD_BTN, resources.GetString("OverWriteSD_BTN.ToolTip"));
            this.OverWriteSD_BTN.UseVisualStyleBackColor = true;
            this.OverWriteSD_BTN.Click += new System.EventHandler(this.OverWriteSD_BTN_Click);
            // 
            // DL_tabPg
            // 
            this.DL_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.DL_tabPg.Controls.Add(this.SDDL_LB);
            this.DL_tabPg.Controls.Add(this.label27);
            this.DL_tabPg.Controls.Add(this.SDDL_PBAR);
            this.DL_tabPg.Controls.Add(this.RDL_BTN);
            this.DL_tabPg.Controls.Add(this.SDDL_ListView);
            resources.ApplyResources(this.DL_tabPg, "DL_tabPg");
            this.DL_tabPg.Name = "DL_tabPg";
            // 
            // SDDL_LB
            // 
            resources.ApplyResources(this.SDDL_LB, "SDDL_LB");
            this.SDDL_LB.BackColor = System.Drawing.Color.White;
            this.SDDL_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.SDDL_LB.Name = "SDDL_LB";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // RDL_BTN
            // 
            resources.ApplyResources(this.RDL_BTN, "RDL_BTN");
            this.RDL_BTN.Image = global::AR_Tool.Properties.Resources.cloud_download;
            this.RDL_BTN.Name = "RDL_BTN";
            this.RDL_BTN.UseVisualStyleBackColor = true;
            this.RDL_BTN.Click += new System.EventHandler(this.RDL_BTN_Click);
            // 
            // SDDL_PBAR
            // 
            this.SDDL_PBAR.BackColor = System.Drawing.Color.Wheat;
            resources.ApplyResources(this.SDDL_PBAR, "SDDL_PBAR");
            this.SDDL_PBAR.Name = "SDDL_PBAR";
            // 
            // SDDL_ListView
            // 
            this.SDDL_ListView.BackColor = System.Drawing.SystemColors.Window;
            this.SDDL_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            resources.ApplyResources(this.SDDL_ListView, "SDDL_ListView");
            this.SDDL_ListView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SDDL_ListView.FullRowSelect = true;
            this.SDDL_ListView.GridLines = true;
            this.SDDL_ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.SDDL_ListView.Name = "SDDL_ListView";
            this.SDDL_ListView.UseCompatibleStateImageBehavior = false;
            this.SDDL_ListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // LOG_tabPg
            // 
            this.LOG_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.LOG_tabPg.Controls.Add(this.LOGUP_BTN);
            this.LOG_tabPg.Controls.Add(this.Log_listView);
            resources.ApplyResources(this.LOG_tabPg, "LOG_tabPg");
            this.LOG_tabPg.Name = "LOG_tabPg";
            // 
            // LOGUP_BTN
            // 
            resources.ApplyResources(this.LOGUP_BTN, "LOGUP_BTN");
            this.LOGUP_BTN.Image = global::AR_Tool.Properties.Resources.arrow_refresh;
            this.LOGUP_BTN.Name = "LOGUP_BTN";
            this.LOGUP_BTN.UseVisualStyleBackColor = true;
            this.LOGUP_BTN.Click += new System.EventHandler(this.LOGUP_BTN_Click);
            // 
            // Log_listView
            // 
            this.Log_listView.BackColor = System.Drawing.SystemColors.Window;
            this.Log_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.Log_listView, "Log_listView");
            this.Log_listView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Log_listView.GridLines = true;
            this.Log_listView.Name = "Log_listView";
            this.Log_listView.UseCompatibleStateImageBehavior = false;
            this.Log_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // ETH_tabPg
            // 
            this.ETH_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.ETH_tabPg.Controls.Add(this.panel5);
            this.ETH_tabPg.Controls.Add(this.panel4);
            resources.ApplyResources(this.ETH_tabPg, "ETH_tabPg");
            this.ETH_tabPg.Name = "ETH_tabPg";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Honeydew;
            this.panel5.Controls.Add(this.ETH_TXT_CKB);
            this.panel5.Controls.Add(this.ETH_CSV_CKB);
            this.panel5.Controls.Add(this.ETH_XLS_CKB);
            this.panel5.Controls.Add(this.eth_trig_wait_TB);
            this.panel5.Controls.Add(this.PerFileCnt_TB);
            this.panel5.Controls.Add(this.ETHFILENAME_4_CKB);
            this.panel5.Controls.Add(this.ETHFILENAME_3_CKB);
            this.panel5.Controls.Add(this.ETHFILENAME_2_CKB);
            this.panel5.Controls.Add(this.ETHFILENAME_1_CKB);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.ETHFILEDL_LB);
            this.panel5.Controls.Add(this.ETHFILENAME_4_LB);
            this.panel5.Controls.Add(this.ETHFILENAME_3_LB);
            this.panel5.Controls.Add(this.ETHFILENAME_2_LB);
            this.panel5.Controls.Add(this.ETHFILENAME_1_LB);
            this.panel5.Controls.Add(this.ETHFILEDL_PBAR);
            this.panel5.Controls.Add(this.ETHOP_BTN);
            this.panel5.Controls.Add(this.ETHDL_BTN);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // ETH_TXT_CKB
            // 
            resources.ApplyResources(this.ETH_TXT_CKB, "ETH_TXT_CKB");
            this.ETH_TXT_CKB.Checked = true;
            this.ETH_TXT_CKB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ETH_TXT_CKB.Name = "ETH_TXT_CKB";
            this.ETH_TXT_CKB.UseVisualStyleBackColor = true;
            // 
            // ETH_CSV_CKB
            // 
            resources.ApplyResources(this.ETH_CSV_CKB, "ETH_CSV_CKB");
            this.ETH_CSV_CKB.Name = "ETH_CSV_CKB";
            this.ETH_CSV_CKB.UseVisualStyleBackColor = true;
            // 
            // ETH_XLS_CKB
            // 
            resources.ApplyResources(this.ETH_XLS_CKB, "ETH_XLS_CKB");
            this.ETH_XLS_CKB.Name = "ETH_XLS_CKB";
            this.ETH_XLS_CKB.UseVisualStyleBackColor = true;
            // 
            // eth_trig_wait_TB
            // 
            resources.ApplyResources(this.eth_trig_wait_TB, "eth_trig_wait_TB");
            this.eth_trig_wait_TB.Name = "eth_trig_wait_TB";
            // 
            // PerFileCnt_TB
            // 
            resources.ApplyResources(this.PerFileCnt_TB, "PerFileCnt_TB");
            this.PerFileCnt_TB.Name = "PerFileCnt_TB";
            // 
            // ETHFILENAME_4_CKB
            // 
            resources.ApplyResources(this.ETHFILENAME_4_CKB, "ETHFILENAME_4_CKB");
            this.ETHFILENAME_4_CKB.Name = "ETHFILENAME_4_CKB";
            this.ETHFILENAME_4_CKB.UseVisualStyleBackColor = true;
            this.ETHFILENAME_4_CKB.CheckedChanged += new System.EventHandler(this.ETHFILENAME_4_CKB_CheckedChanged);
            // 
            // ETHFILENAME_3_CKB
            // 
            resources.ApplyResources(this.ETHFILENAME_3_CKB, "ETHFILENAME_3_CKB");
            this.ETHFILENAME_3_CKB.Name = "ETHFILENAME_3_CKB";
            this.ETHFILENAME_3_CKB.UseVisualStyleBackColor = true;
            this.ETHFILENAME_3_CKB.CheckedChanged += new System.EventHandler(this.ETHFILENAME_3_CKB_CheckedChanged);
            // 
            // ETHFILENAME_2_CKB
            // 
            resources.ApplyResources(this.ETHFILENAME_2_CKB, "ETHFILENAME_2_CKB");
            this.ETHFILENAME_2_CKB.Name = "ETHFILENAME_2_CKB";
            this.ETHFILENAME_2_CKB.UseVisualStyleBackColor = true;
            this.ETHFILENAME_2_CKB.CheckedChanged += new System.EventHandler(this.ETHFILENAME_2_CKB_CheckedChanged);
            // 
            // ETHFILENAME_1_CKB
            // 
            resources.ApplyResources(this.ETHFILENAME_1_CKB, "ETHFILENAME_1_CKB");
            this.ETHFILENAME_1_CKB.Name = "ETHFILENAME_1_CKB";
            this.ETHFILENAME_1_CKB.UseVisualStyleBackColor = true;
            this.ETHFILENAME_1_CKB.CheckedChanged += new System.EventHandler(this.ETHFILENAME_1_CKB_CheckedChanged);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // ETHFILEDL_LB
            // 
            resources.ApplyResources(this.ETHFILEDL_LB, "ETHFILEDL_LB");
            this.ETHFILEDL_LB.BackColor = System.Drawing.Color.White;
            this.ETHFILEDL_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHFILEDL_LB.Name = "ETHFILEDL_LB";
            // 
            // ETHFILENAME_4_LB
            // 
            resources.ApplyResources(this.ETHFILENAME_4_LB, "ETHFILENAME_4_LB");
            this.ETHFILENAME_4_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHFILENAME_4_LB.Name = "ETHFILENAME_4_LB";
            // 
            // ETHFILENAME_3_LB
            // 
            resources.ApplyResources(this.ETHFILENAME_3_LB, "ETHFILENAME_3_LB");
            this.ETHFILENAME_3_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHFILENAME_3_LB.Name = "ETHFILENAME_3_LB";
            // 
            // ETHFILENAME_2_LB
            // 
            resources.ApplyResources(this.ETHFILENAME_2_LB, "ETHFILENAME_2_LB");
            this.ETHFILENAME_2_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHFILENAME_2_LB.Name = "ETHFILENAME_2_LB";
            // 
            // ETHFILENAME_1_LB
            // 
            resources.ApplyResources(this.ETHFILENAME_1_LB, "ETHFILENAME_1_LB");
            this.ETHFILENAME_1_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHFILENAME_1_LB.Name = "ETHFILENAME_1_LB";
            // 
            // ETHFILEDL_PBAR
            // 
            this.ETHFILEDL_PBAR.BackColor = System.Drawing.Color.Wheat;
            resources.ApplyResources(this.ETHFILEDL_PBAR, "ETHFILEDL_PBAR");
            this.ETHFILEDL_PBAR.Name = "ETHFILEDL_PBAR";
            // 
            // ETHOP_BTN
            // 
            resources.ApplyResources(this.ETHOP_BTN, "ETHOP_BTN");
            this.ETHOP_BTN.Image = global::AR_Tool.Properties.Resources.folder;
            this.ETHOP_BTN.Name = "ETHOP_BTN";
            this.ETHOP_BTN.UseVisualStyleBackColor = true;
            this.ETHOP_BTN.Click += new System.EventHandler(this.ETHOP_BTN_Click);
            // 
            // ETHDL_BTN
            // 
            resources.ApplyResources(this.ETHDL_BTN, "ETHDL_BTN");
            this.ETHDL_BTN.Image = global::AR_Tool.Properties.Resources.cloud_download;
            this.ETHDL_BTN.Name = "ETHDL_BTN";
            this.ETHDL_BTN.UseVisualStyleBackColor = true;
            this.ETHDL_BTN.Click += new System.EventHandler(this.ETHDL_BTN_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SeaShell;
            this.panel4.Controls.Add(this.ETHSRATE_CB);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.ETHACQ_NUMUPDN);
            this.panel4.Controls.Add(this.ETHSTOP_BTN);
            this.panel4.Controls.Add(this.ETHACQ_LB);
            this.panel4.Controls.Add(this.ETHACQ_BTN);
            this.panel4.Controls.Add(this.ETHACQ_PBAR);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // ETHSRATE_CB
            // 
            this.ETHSRATE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ETHSRATE_CB.FormattingEnabled = true;
            resources.ApplyResources(this.ETHSRATE_CB, "ETHSRATE_CB");
            this.ETHSRATE_CB.Name = "ETHSRATE_CB";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Name = "label21";
            // 
            // ETHACQ_NUMUPDN
            // 
            resources.ApplyResources(this.ETHACQ_NUMUPDN, "ETHACQ_NUMUPDN");
            this.ETHACQ_NUMUPDN.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.ETHACQ_NUMUPDN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ETHACQ_NUMUPDN.Name = "ETHACQ_NUMUPDN";
            this.ETHACQ_NUMUPDN.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // ETHSTOP_BTN
            // 
            resources.ApplyResources(this.ETHSTOP_BTN, "ETHSTOP_BTN");
            this.ETHSTOP_BTN.Image = global::AR_Tool.Properties.Resources.stop;
            this.ETHSTOP_BTN.Name = "ETHSTOP_BTN";
            this.ETHSTOP_BTN.UseVisualStyleBackColor = true;
            this.ETHSTOP_BTN.Click += new System.EventHandler(this.ETHSTOP_BTN_Click);
            // 
            // ETHACQ_LB
            // 
            this.ETHACQ_LB.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ETHACQ_LB, "ETHACQ_LB");
            this.ETHACQ_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ETHACQ_LB.Name = "ETHACQ_LB";
            // 
            // ETHACQ_BTN
            // 
            resources.ApplyResources(this.ETHACQ_BTN, "ETHACQ_BTN");
            this.ETHACQ_BTN.Image = global::AR_Tool.Properties.Resources.start;
            this.ETHACQ_BTN.Name = "ETHACQ_BTN";
            this.ETHACQ_BTN.UseVisualStyleBackColor = true;
            this.ETHACQ_BTN.Click += new System.EventHandler(this.ETHACQ_BTN_Click);
            // 
            // ETHACQ_PBAR
            // 
            this.ETHACQ_PBAR.BackColor = System.Drawing.Color.Wheat;
            resources.ApplyResources(this.ETHACQ_PBAR, "ETHACQ_PBAR");
            this.ETHACQ_PBAR.Name = "ETHACQ_PBAR";
            this.ETHACQ_PBAR.Step = 1;
            // 
            // SD_tabPg
            // 
            this.SD_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.SD_tabPg.Controls.Add(this.panel6);
            this.SD_tabPg.Controls.Add(this.panel7);
            resources.ApplyResources(this.SD_tabPg, "SD_tabPg");
            this.SD_tabPg.Name = "SD_tabPg";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Honeydew;
            this.panel6.Controls.Add(this.SDDEL_BTN);
            this.panel6.Controls.Add(this.AutoDelSD_BTN);
            this.panel6.Controls.Add(this.SD_TXT_CKB);
            this.panel6.Controls.Add(this.SD_CSV_CKB);
            this.panel6.Controls.Add(this.SD_XLS_CKB);
            this.panel6.Controls.Add(this.ConvFileCnt_LB);
            this.panel6.Controls.Add(this.SelFileCnt_LB);
            this.panel6.Controls.Add(this.label24);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Controls.Add(this.label26);
            this.panel6.Controls.Add(this.SDOP_BTN);
            this.panel6.Controls.Add(this.SDInfo_TreeV);
            this.panel6.Controls.Add(this.SDDL_BTN);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // SD_TXT_CKB
            // 
            resources.ApplyResources(this.SD_TXT_CKB, "SD_TXT_CKB");
            this.SD_TXT_CKB.Checked = true;
            this.SD_TXT_CKB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SD_TXT_CKB.Name = "SD_TXT_CKB";
            this.SD_TXT_CKB.UseVisualStyleBackColor = true;
            // 
            // SD_CSV_CKB
            // 
            resources.ApplyResources(this.SD_CSV_CKB, "SD_CSV_CKB");
            this.SD_CSV_CKB.Name = "SD_CSV_CKB";
            this.SD_CSV_CKB.UseVisualStyleBackColor = true;
            // 
            // SD_XLS_CKB
            // 
            resources.ApplyResources(this.SD_XLS_CKB, "SD_XLS_CKB");
            this.SD_XLS_CKB.Name = "SD_XLS_CKB";
            this.SD_XLS_CKB.UseVisualStyleBackColor = true;
            // 
            // ConvFileCnt_LB
            // 
            resources.ApplyResources(this.ConvFileCnt_LB, "ConvFileCnt_LB");
            this.ConvFileCnt_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ConvFileCnt_LB.Name = "ConvFileCnt_LB";
            // 
            // SelFileCnt_LB
            // 
            resources.ApplyResources(this.SelFileCnt_LB, "SelFileCnt_LB");
            this.SelFileCnt_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.SelFileCnt_LB.Name = "SelFileCnt_LB";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // SDInfo_TreeV
            // 
            this.SDInfo_TreeV.CheckBoxes = true;
            resources.ApplyResources(this.SDInfo_TreeV, "SDInfo_TreeV");
            this.SDInfo_TreeV.LineColor = System.Drawing.Color.RoyalBlue;
            this.SDInfo_TreeV.Name = "SDInfo_TreeV";
            this.SDInfo_TreeV.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SDInfo_TreeV_AfterCheck);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SeaShell;
            this.panel7.Controls.Add(this.OverWriteSD_BTN);
            this.panel7.Controls.Add(this.DriveSD_CB);
            this.panel7.Controls.Add(this.Total_LB);
            this.panel7.Controls.Add(this.Used_LB);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.label18);
            this.panel7.Controls.Add(this.SDSIZE_PBAR);
            this.panel7.Controls.Add(this.label25);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.FormatSD_BTN);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // DriveSD_CB
            // 
            this.DriveSD_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriveSD_CB.FormattingEnabled = true;
            resources.ApplyResources(this.DriveSD_CB, "DriveSD_CB");
            this.DriveSD_CB.Name = "DriveSD_CB";
            this.DriveSD_CB.SelectedIndexChanged += new System.EventHandler(this.DriveSD_CB_SelectedIndexChanged);
            // 
            // Total_LB
            // 
            resources.ApplyResources(this.Total_LB, "Total_LB");
            this.Total_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Total_LB.Name = "Total_LB";
            // 
            // Used_LB
            // 
            resources.ApplyResources(this.Used_LB, "Used_LB");
            this.Used_LB.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Used_LB.Name = "Used_LB";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // SDSIZE_PBAR
            // 
            this.SDSIZE_PBAR.BackColor = System.Drawing.Color.Wheat;
            resources.ApplyResources(this.SDSIZE_PBAR, "SDSIZE_PBAR");
            this.SDSIZE_PBAR.Name = "SDSIZE_PBAR";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // FormatSD_BTN
            // 
            resources.ApplyResources(this.FormatSD_BTN, "FormatSD_BTN");
            this.FormatSD_BTN.Name = "FormatSD_BTN";
            this.FormatSD_BTN.UseVisualStyleBackColor = true;
            this.FormatSD_BTN.Click += new System.EventHandler(this.FormatSD_BTN_Click);
            // 
            // DAQ_tabPg
            // 
            this.DAQ_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.DAQ_tabPg.Controls.Add(this.panel3);
            this.DAQ_tabPg.Controls.Add(this.groupBox5);
            this.DAQ_tabPg.Controls.Add(this.groupBox4);
            this.DAQ_tabPg.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.DAQ_tabPg, "DAQ_tabPg");
            this.DAQ_tabPg.Name = "DAQ_tabPg";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel3.Controls.Add(this.LFILE_BTN);
            this.panel3.Controls.Add(this.SDEV_BTN);
            this.panel3.Controls.Add(this.SFILE_BTN);
            this.panel3.Controls.Add(this.LDEV_BTN);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.groupBox5.Controls.Add(this.THD_CKB);
            this.groupBox5.Controls.Add(this.THDSRATE_CB);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.THD_LOW_NUMUPDN);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.THD_UP_NUMUPDN);
            this.groupBox5.Controls.Add(this.THDACQ_NUMUPDN);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // THD_CKB
            // 
            resources.ApplyResources(this.THD_CKB, "THD_CKB");
            this.THD_CKB.Name = "THD_CKB";
            this.THD_CKB.UseVisualStyleBackColor = true;
            this.THD_CKB.CheckedChanged += new System.EventHandler(this.THD_CKB_CheckedChanged);
            // 
            // THDSRATE_CB
            // 
            this.THDSRATE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.THDSRATE_CB.FormattingEnabled = true;
            resources.ApplyResources(this.THDSRATE_CB, "THDSRATE_CB");
            this.THDSRATE_CB.Name = "THDSRATE_CB";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Name = "label19";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // THD_LOW_NUMUPDN
            // 
            resources.ApplyResources(this.THD_LOW_NUMUPDN, "THD_LOW_NUMUPDN");
            this.THD_LOW_NUMUPDN.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.THD_LOW_NUMUPDN.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.THD_LOW_NUMUPDN.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.THD_LOW_NUMUPDN.Name = "THD_LOW_NUMUPDN";
            this.THD_LOW_NUMUPDN.Value = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.THD_LOW_NUMUPDN.ValueChanged += new System.EventHandler(this.THD_LOW_NUMUPDN_ValueChanged);
            this.THD_LOW_NUMUPDN.Enter += new System.EventHandler(this.THD_LOW_NUMUPDN_Enter);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // THD_UP_NUMUPDN
            // 
            resources.ApplyResources(this.THD_UP_NUMUPDN, "THD_UP_NUMUPDN");
            this.THD_UP_NUMUPDN.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.THD_UP_NUMUPDN.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.THD_UP_NUMUPDN.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.THD_UP_NUMUPDN.Name = "THD_UP_NUMUPDN";
            this.THD_UP_NUMUPDN.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.THD_UP_NUMUPDN.ValueChanged += new System.EventHandler(this.THD_UP_NUMUPDN_ValueChanged);
            this.THD_UP_NUMUPDN.Enter += new System.EventHandler(this.THD_UP_NUMUPDN_Enter);
            // 
            // THDACQ_NUMUPDN
            // 
            resources.ApplyResources(this.THDACQ_NUMUPDN, "THDACQ_NUMUPDN");
            this.THDACQ_NUMUPDN.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.THDACQ_NUMUPDN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.THDACQ_NUMUPDN.Name = "THDACQ_NUMUPDN";
            this.THDACQ_NUMUPDN.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.THDACQ_NUMUPDN.Enter += new System.EventHandler(this.THDACQ_NUMUPDN_Enter);
            this.THDACQ_NUMUPDN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PUSHACQ_NUMUPDN_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Honeydew;
            this.groupBox4.Controls.Add(this.PUSHSRATE_CB);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.PUSHACQ_NUMUPDN);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // PUSHSRATE_CB
            // 
            this.PUSHSRATE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PUSHSRATE_CB.FormattingEnabled = true;
            resources.ApplyResources(this.PUSHSRATE_CB, "PUSHSRATE_CB");
            this.PUSHSRATE_CB.Name = "PUSHSRATE_CB";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // PUSHACQ_NUMUPDN
            // 
            resources.ApplyResources(this.PUSHACQ_NUMUPDN, "PUSHACQ_NUMUPDN");
            this.PUSHACQ_NUMUPDN.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.PUSHACQ_NUMUPDN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PUSHACQ_NUMUPDN.Name = "PUSHACQ_NUMUPDN";
            this.PUSHACQ_NUMUPDN.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.PUSHACQ_NUMUPDN.Enter += new System.EventHandler(this.PUSHACQ_NUMUPDN_Enter);
            this.PUSHACQ_NUMUPDN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PUSHACQ_NUMUPDN_KeyPress);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.SeaShell;
            this.groupBox3.Controls.Add(this.SCH_CKB);
            this.groupBox3.Controls.Add(this.SCHSRATE_CB);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.SCHACQ_NUMUPDN);
            this.groupBox3.Controls.Add(this.SCHDEL_BTN);
            this.groupBox3.Controls.Add(this.SCHMOD_BTN);
            this.groupBox3.Controls.Add(this.SCHADD_BTN);
            this.groupBox3.Controls.Add(this.SCH_DGV);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.START_DTPICK);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // SCH_CKB
            // 
            resources.ApplyResources(this.SCH_CKB, "SCH_CKB");
            this.SCH_CKB.Name = "SCH_CKB";
            this.SCH_CKB.UseVisualStyleBackColor = true;
            this.SCH_CKB.CheckedChanged += new System.EventHandler(this.SCH_CKB_CheckedChanged);
            // 
            // SCHSRATE_CB
            // 
            this.SCHSRATE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.SCHSRATE_CB, "SCHSRATE_CB");
            this.SCHSRATE_CB.FormattingEnabled = true;
            this.SCHSRATE_CB.Name = "SCHSRATE_CB";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // SCHACQ_NUMUPDN
            // 
            resources.ApplyResources(this.SCHACQ_NUMUPDN, "SCHACQ_NUMUPDN");
            this.SCHACQ_NUMUPDN.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.SCHACQ_NUMUPDN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SCHACQ_NUMUPDN.Name = "SCHACQ_NUMUPDN";
            this.SCHACQ_NUMUPDN.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SCHACQ_NUMUPDN.Enter += new System.EventHandler(this.SCHACQ_NUMUPDN_Enter);
            this.SCHACQ_NUMUPDN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SCHACQ_NUMUPDN_KeyPress);
            // 
            // SCH_DGV
            // 
            this.SCH_DGV.AllowUserToAddRows = false;
            this.SCH_DGV.AllowUserToDeleteRows = false;
            this.SCH_DGV.AllowUserToResizeRows = false;
            this.SCH_DGV.BackgroundColor = System.Drawing.SystemColors.Window;
            this.SCH_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SCH_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            resources.ApplyResources(this.SCH_DGV, "SCH_DGV");
            this.SCH_DGV.MultiSelect = false;
            this.SCH_DGV.Name = "SCH_DGV";
            this.SCH_DGV.ReadOnly = true;
            this.SCH_DGV.RowTemplate.Height = 24;
            this.SCH_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SCH_DGV.CurrentCellChanged += new System.EventHandler(this.SCH_DGV_CurrentCellChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // START_DTPICK
            // 
            resources.ApplyResources(this.START_DTPICK, "START_DTPICK");
            this.START_DTPICK.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.START_DTPICK.Name = "START_DTPICK";
            this.START_DTPICK.ShowUpDown = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DAQ_tabPg);
            this.tabControl1.Controls.Add(this.SD_tabPg);
            this.tabControl1.Controls.Add(this.DL_tabPg);
            this.tabControl1.Controls.Add(this.ETH_tabPg);
            this.tabControl1.Controls.Add(this.LOG_tabPg);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // RDLWorker
            // 
            this.RDLWorker.WorkerReportsProgress = true;
            this.RDLWorker.WorkerSupportsCancellation = true;
            this.RDLWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RDLWorker_DoWork);
            this.RDLWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RDLWorker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AcceptButton = this.Usearch_BTN;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.USearch_DGV)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.DL_tabPg.ResumeLayout(false);
            this.DL_tabPg.PerformLayout();
            this.LOG_tabPg.ResumeLayout(false);
            this.ETH_tabPg.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ETHACQ_NUMUPDN)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.SD_tabPg.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.DAQ_tabPg.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.THD_LOW_NUMUPDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.THD_UP_NUMUPDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.THDACQ_NUMUPDN)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PUSHACQ_NUMUPDN)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCHACQ_NUMUPDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCH_DGV)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SDCARD_PB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTCBATT_PB)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
