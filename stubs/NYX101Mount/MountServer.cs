// Stand-in for the NYX-101 telescope mount: serves the shared Mount to any number of TCP
// connections, one command line in, at most one reply line out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NYX101Mount
{
    public class MountServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public MountServer(Mount mount, IPAddress address, int port)
        {
            this.Mount = mount;
            this.listener = new TcpListener(address, port);
            this.listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }

        public Mount Mount { get; }

        /// <summary>
        /// Accepts and serves on threads of its own, so a busy thread pool in the same process
        /// never keeps the mount from answering.
        /// </summary>
        public void Start()
        {
            this.listener.Start();
            new Thread(this.Accept) { IsBackground = true, Name = "NYX-101 accept" }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                lock (this.clients)
                    this.clients.Add(client);
                new Thread(() => this.Serve(client)) { IsBackground = true, Name = "NYX-101 connection" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using var stream = client.GetStream();
                using var reader = new StreamReader(stream);
                using var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var reply = this.Mount.Handle(line);
                    if (reply != null)
                        writer.WriteLine(reply);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Stops listening and drops every connection, as a mount that lost power.
        /// </summary>
        public void Dispose()
        {
            this.listener.Stop();
            lock (this.clients)
            {
                foreach (var client in this.clients)
                    client.Close();
                this.clients.Clear();
            }
        }
    }
}
