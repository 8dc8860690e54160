using System.Data;
using System.Net;
using System.Net.Sockets;

namespace AR_Tool
{
    /// <summary>
    /// One module found by the search: what its 55-byte record reports.
    /// </summary>
    public class UsearchModule
    {
        public string Name = "";
        public string Alias = "";
        public byte[] ipaddr = new byte[4];
        public byte[] mask = new byte[4];
        public byte[] gateway = new byte[4];
        public string str_ipaddr = "";
        public string str_mask = "";
        public string str_gateway = "";
        public string str_macaddr = "";
    }

    /// <summary>
    /// State of the SD tab shared between the UI thread and SD_LOG_Worker; timer2_Tick acts on
    /// the flags.
    /// </summary>
    public static class SD
    {
        public static string str_Drive = "";
        public static int ConvCnt;
        public static volatile bool ConvertAR2DocuOK;
        public static volatile bool GetDriveFileInfoOK;
        public static volatile bool Click_Download;
        public static volatile bool Click_Delete;
        public static bool AutoDelSD_SwitchStatus;
    }

    /// <summary>
    /// State of the remote download (Download List tab): the list, the file being downloaded and
    /// its parts.
    /// </summary>
    public static class RDL
    {
        public static DataTable dt = new DataTable();
        public static int DLFileCnt;
        public static int DLTotalFileCnt;
        public static int DirIdx;
        public static int FileIdx;
        public static uint Size;
        public static string Filename = "";
        public static volatile bool WorkerComplete;
        public static double percent;
        public static int errcnt;
        public static int pktdatalen;
        public static uint stopaddr;
        public static uint SampleDataCnt;
        public static int TotalFileCnt;
        public static int LastFileSize;
        public static int FileCnt;
        public static int PerFileSize;
        public static bool[] RecvIdxList;
        public static byte[] databuffer;
        public static Socket uClient;
        public static IPEndPoint uIPEnd;
        public static EndPoint uIP;
    }
}
