/*
 * Runs a throwaway HTTP server on a free loopback port so tests can see what a client sent. The
 * constructor picks the port, starts the listener and launches a background loop. For each
 * request, the loop stores the method, content type, query, body and headers under the request's
 * path, then replies with the fixed status and body. Dispose closes the listener, which ends the
 * loop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GApis.Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 that answers every request with the given status and body and
    /// keeps what each path received.
    /// </summary>
    sealed class ServidorHttp : IDisposable
    {
        public sealed class Pedido
        {
            public string Metodo, ContentType, Corpo, Consulta;
            public WebHeaderCollection Headers;
        }

        readonly HttpListener listener = new HttpListener();
        readonly int status;
        readonly string resposta;
        /// <summary>
        /// Keyed by absolute path, so a later request to the same path replaces the earlier one and
        /// only the last is kept.
        /// </summary>
        public readonly ConcurrentDictionary<string, Pedido> Pedidos = new ConcurrentDictionary<string, Pedido>();
        public readonly string Url;

        public ServidorHttp(int status, string resposta)
        {
            this.status = status;
            this.resposta = resposta;
            // Port 0 lets the operating system choose a free port. The TCP listener is stopped
            // again so that HttpListener can bind the same port.
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/";
            porta.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Atender);
        }

        async Task Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                // Once Dispose closes the listener, the pending GetContextAsync throws and the
                // loop returns instead of faulting.
                try { contexto = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                var pedido = contexto.Request;
                // The body is read to the end before replying, so Pedidos already holds the
                // request when the client gets its response.
                using (var leitor = new StreamReader(pedido.InputStream, Encoding.UTF8))
                {
                    Pedidos[pedido.Url.AbsolutePath] = new Pedido
                    {
                        Metodo = pedido.HttpMethod, ContentType = pedido.ContentType, Consulta = pedido.Url.Query,
                        Corpo = leitor.ReadToEnd(), Headers = (WebHeaderCollection)pedido.Headers,
                    };
                }
                byte[] corpo = Encoding.UTF8.GetBytes(resposta);
                contexto.Response.StatusCode = status;
                contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                contexto.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
