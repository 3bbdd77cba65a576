/*
 * Receives UDP datagrams on one local port and forwards each one unchanged to a set of loopback
 * ports. Start binds the socket, builds the destination list and runs ReceiveLoop on the thread
 * pool; the loop and Stop share the socket, endpoint list and running flag. Errors are logged and
 * kept in lastException instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace UDP_hub
{
    class UdpHubEngine
    {
        UdpClient listener;
        List<IPEndPoint> outputEndpoints;
        CancellationTokenSource cts;
        Task receiveTask;
        /// <summary>
        /// Volatile because the background loop clears it while other threads read it through
        /// IsRunning and Stop.
        /// </summary>
        volatile bool running;

        public Exception lastException;

        public bool IsRunning => running;

        /// <summary>
        /// Returns false with nothing started if already running or if parsing or binding fails; a
        /// null or empty ip binds all interfaces.
        /// </summary>
        public bool Start(int listenPort, string ip, List<int> outputs)
        {
            if (running)
                return false;

            try
            {
                lastException = null;
                IPAddress localAddr = string.IsNullOrEmpty(ip)
                    ? IPAddress.Any
                    : IPAddress.Parse(ip);

                listener = new UdpClient(new IPEndPoint(localAddr, listenPort));

                outputEndpoints = new List<IPEndPoint>();
                foreach (int port in outputs)
                    outputEndpoints.Add(new IPEndPoint(IPAddress.Loopback, port));

                cts = new CancellationTokenSource();
                receiveTask = Task.Run(() => ReceiveLoop(cts.Token));

                running = true;
                return true;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                lastException = ex;
                listener?.Close();
                listener = null;
                Stop();
                return false;
            }
        }

        async Task ReceiveLoop(CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    UdpReceiveResult res;

                    try
                    {
                        // This receive takes no token, so cancelling alone cannot end the wait;
                        // closing the socket in Stop raises ObjectDisposedException, which exits
                        // the loop.
                        res = await listener.ReceiveAsync();
                    }
                    catch(ObjectDisposedException)
                    {
                        break;
                    }
                    catch(Exception ex)
                    {
                        Log.AddException(ex);
                        lastException = ex;
                        continue;
                    }
                    byte[] buffer = res.Buffer;

                    foreach (IPEndPoint ep in outputEndpoints)
                    {
                        try
                        {
                            // Sends use the listening socket, so receivers see the listen port as
                            // the source; a failing destination is logged and the rest still get
                            // the datagram.
                            await listener.SendAsync(buffer, buffer.Length, ep);
                        }
                        catch (Exception ex)
                        {
                            Log.AddException(ex);
                            lastException = ex;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.AddException(ex);
                lastException = ex;
            }
            // Reached however the loop ends, so IsRunning turns false even without a call to Stop.
            running = false;
        }

        public enum stopValues
        {
            exception = -1,
            notRunning = 0,
            stopped = 1
        }

        /// <summary>
        /// Closing before the wait is what releases the pending receive; the wait is capped at one
        /// second, then the socket is disposed whether or not the loop has finished.
        /// </summary>
        public stopValues Stop()
        {
            if (!running)
                return stopValues.notRunning;

            try
            {
                running = false;
                cts?.Cancel();
                listener?.Close();
                receiveTask?.Wait(1000);
                listener?.Dispose();
                listener = null;
                outputEndpoints = null;
                return stopValues.stopped;
            }
            catch(Exception ex)
            {
                Log.AddException(ex);
                lastException = ex;
                return stopValues.exception;
            }
        }
    }
}
