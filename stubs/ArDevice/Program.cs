// Stand-in for the AR data-acquisition module (no real module exists here), written from ../shared/PROTOCOL.md.
// Runs the stand-in until Ctrl+C. Options: --name --alias --ip --mask --gateway --mac --sd DIR.
using System;
using System.Threading;

namespace ArDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Device dev;
            try { dev = new Device(args); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: ArDevice.exe [--name N] [--alias A] [--ip IP] [--mask M] [--gateway G] [--mac 00:11:22:33:44:55] [--sd DIR]");
                return 2;
            }
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            dev.Start();
            Console.WriteLine("AR stand-in " + dev.Name + " at " + dev.Ip + ", MAC " + BitConverter.ToString(dev.Mac).Replace('-', ':')
                + ", SD " + dev.SdPath + "; UDP " + Device.UdpPort + ", TCP " + Device.TcpPort + ". Ctrl+C stops.");
            quit.WaitOne();
            dev.Stop();
            return 0;
        }
    }
}
