// Stand-in for the NYX-101 telescope mount: serves the shared Mount to any number of TCP
// connections, one command line in, at most one reply line out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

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

        public void Start()
        {
            this.listener.Start();
            _ = Task.Run(this.AcceptAsync);
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await this.listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                lock (this.clients)
                    this.clients.Add(client);
                _ = Task.Run(() => this.ServeAsync(client));
            }
        }

        private async Task ServeAsync(TcpClient client)
        {
            try
            {
                using var stream = client.GetStream();
                using var reader = new StreamReader(stream);
                using var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var reply = this.Mount.Handle(line);
                    if (reply != null)
                        await writer.WriteLineAsync(reply);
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
