/*
 * Opens a TCP connection with a time limit: Connect returns the connected TcpClient, or null
 * when the host did not accept within the given milliseconds (callers treat null as "no
 * connection"); a refused connection throws the SocketException, which callers catch.
 */
using System;
using System.Net.Sockets;

namespace FuncionesCom
{
    public class TimeOutSocket
    {
        public TcpClient Connect(string sIP, int iPuerto, int iTimeoutMs)
        {
            TcpClient cliente = new TcpClient();
            IAsyncResult resultado = cliente.BeginConnect(sIP, iPuerto, null, null);
            if (!resultado.AsyncWaitHandle.WaitOne(iTimeoutMs, false))
            {
                cliente.Close();
                return null;
            }
            cliente.EndConnect(resultado);
            return cliente;
        }
    }
}
