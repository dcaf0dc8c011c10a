using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
#if TRACE
using System.Diagnostics;
#endif

namespace Cyritia.Main.Utility
{
    public class DiagnosticsSocket
    {
        private static TcpListener _listener;
        private static readonly ArrayList _clients = new ArrayList();
        private static Thread _thread;
        private static bool _stopped = false;
        private static int _port = 82;

        public static void WriteMessage(string str)
        {
            var removeClients = new ArrayList();
            lock (_clients)
            {
            foreach (TcpClient client in _clients)
            {
                NetworkStream stream;
                try
                {
                    stream = client.GetStream();
                }
                catch (Exception)
                {
                    stream = null;
                }
                if (stream != null && client.Connected)
                {
                    var buffer = Encoding.ASCII.GetBytes(str + "\r\n");
                    try
                    {
                        stream.BeginWrite(buffer, 0, buffer.Length, null, null);
                    }
                    catch (Exception)
                    {
                        removeClients.Add(client);
                    }
                }
                else
                {
                    removeClients.Add(client);
                }
            }
            foreach (TcpClient client in removeClients)
            {
                _clients.Remove(client);
            }
            }
#if TRACE
            Trace.WriteLine(str);
#endif
            Console.WriteLine(str);
        }

        public static void StartListener(int port)
        {
            try
            {
                if (_thread == null)
                {
                    _port = port;
                    _thread = new Thread(ThreadWorker) {Name = "Diagnostics Socket", IsBackground = true};
                    _thread.Start();
                }
            }
            catch
            {
                // ignored
            }
        }

        public static void StopListener()
        {
            _stopped = true;
            if (_thread != null)
            {
                _listener.Stop();
                _thread.Abort();
            }
        }
        
        private static void ThreadWorker()
        {
            try
            {
                if (_listener == null)
                {
                    _listener = new TcpListener(IPAddress.Any, _port);
                    _listener.Start();
                }

                while (!_stopped)
                {
                    WriteMessage("Listening to port " + _port);
                    var client = _listener.AcceptTcpClient();
                    // Handle client here.
                    try
                    {
                        WriteMessage("Listener Client Scraping");
                        lock (_clients)
                        {
                            _clients.Add(client);
                        }
                        WriteMessage("PPC Client Connected");
                    }
                    catch (Exception ex)
                    {
                        Util.LogError(ex);
                        WriteMessage(ex.ToString());
                    }
                }
            }
            catch (SocketException ex)
            {
                WriteMessage(ex.ToString());
                if (ex.ErrorCode != 10004)
                { // WSAEINTR - caused by the server stopping the listener while blocking
                    Util.LogError(ex);
                }
            }
            catch (ThreadAbortException)
            {
                // Do not log
            }
            catch (Exception ex)
            {
                WriteMessage(ex.ToString());
                Util.LogError(ex);
            }
        }
    }
}
