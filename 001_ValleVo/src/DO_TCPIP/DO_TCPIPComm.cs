/*
 * Implements the DO_Communication channel over a TCP socket. Open builds a TcpClient from the
 * context's address, port and timeouts, retries the connect and keeps its NetworkStream; Write and
 * every Read need that stream, so Open must come first, and Close or Dispose end the connection.
 * Each Read polls DataAvailable and pulls one byte at a time until its stop condition (a byte
 * count, a terminator, a terminator sequence or worker cancellation) is met, or until no data has
 * arrived for the read timeout. Socket, I/O and stream-state errors surface as DO_StatusException,
 * while a timeout just returns a short count.
 */
#region Namespace Inclusions

using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;

#endregion

namespace ValleVo.DO_TCPIP
{
    //----------------------------------------------------------------------------
    //  class DO_TCPIPComm
    //----------------------------------------------------------------------------
    public class DO_TCPIPComm : DO_Communication, IDisposable
    {
        #region Private Members

        /// <summary>
        /// This is a separate DO_TCPIPContext built from the constructor argument; Open reads the
        /// address, port and timeouts from it.
        /// </summary>
        private DO_TCPIPContext m_Context;
        private TcpClient m_tcp;
        private NetworkStream m_nws;
        /// <summary>
        /// Set by the first Dispose call, so any later call does nothing.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Properties

        public DO_TCPIPContext TCPIPContext
        {
            get { return m_Context; }
        }

        #endregion

        #region IDisposable Members

        //------------------------------------------------------------------------
        // Dispose()
        //------------------------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //------------------------------------------------------------------------
        // Dispose(bool disposing)
        //------------------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                // Closes the client only if it is still connected, and the stream field is left as
                // it is.
                if ((m_tcp != null) && m_tcp.Connected)
                {
                    m_tcp.Close();
                }
            }
            this.isDisposed = true;
        }

        #endregion

        #region Constructor

        public DO_TCPIPComm(DO_TCPIPContext Context)
        {
            m_Context = new DO_TCPIPContext(Context);
            m_tcp = null;
            m_nws = null;
        }

        #endregion

        #region Public Methods

        public override void ClearInOutBuffers()
        {
            // Flush is attempted only on an open connection, so calling this before Open or after
            // Close does nothing.
            if (m_tcp != null && m_tcp.Connected && m_nws != null)
            {
                m_nws.Flush();
            }
        }

        // Bytes received and not yet read; the loaders poll it while the printer restarts.
        public override int BytesToRead()
        {
            // Returns 0 when there is no client or the connection has dropped, without touching
            // m_tcp.
            return (m_tcp != null && m_tcp.Connected) ? m_tcp.Available : 0;
        }

        public override bool Open()
        {
            bool ret = false;

            try
            {
                m_tcp = new TcpClient();
                // NoDelay turns off Nagle batching so short commands go out at once, and disabled
                // linger lets Close return without waiting for unsent data.
                m_tcp.NoDelay = true;
                m_tcp.ReceiveTimeout = (int)m_Context.ReceiveTimeout;
                m_tcp.SendTimeout = (int)m_Context.SendTimeout;
                m_tcp.LingerState = new LingerOption(false, 0);

                IPAddress ip = new IPAddress(m_Context.GetIPAddressBytes());
                // The connect gets five attempts with a one-second pause between them: num counts
                // down 5, 4, 3, 2, 1, and the fifth failure reaches zero and throws, so a dead
                // host costs four seconds of sleep plus the connect attempts themselves.
                int num = 5;
                while(true)
                {
                    try
                    {
                        m_tcp.Connect(ip, (int)m_Context.TCPIPPortNumber);
                        break;
                    }
                    catch (SocketException sex)
                    {
                        if (--num == 0)
                        {
                            throw new DO_StatusException(sex.Message);
                        }
                        Thread.Sleep(1000);
                    }
                }
                // This stream serves all reads and writes; its ReadTimeout comes from the socket
                // receive timeout set above and drives the polling in Read.
                m_nws = m_tcp.GetStream();
                ret = true;
            }
            catch (SocketException sex)
            {
                // Socket errors raised outside the retry loop are reported as DO_StatusException,
                // the same way as connect failures.
                throw new DO_StatusException(sex.Message);
            }

            return ret;
        }

        public override bool Close()
        {
            // Nothing is released when the client is not connected, and true is returned either
            // way.
            if ((m_tcp != null) && m_tcp.Connected)
            {
                if (m_nws != null)
                {
                    m_nws.Close();
                    m_nws = null;
                }
                m_tcp.Close();
                m_tcp = null;
            }
            return true;
        }

        public override bool Write(byte[] data, int length)
        {
            bool ret = false;

            try
            {
                // Writes the whole span in one call; before Open or after Close m_nws is null, and
                // the NullReferenceException catch below turns that into a DO_StatusException.
                m_nws.Write(data, 0, length);
                ret = true;
            }
            catch (IOException ioe)
            {
                throw new DO_StatusException(ioe.Message);
            }
            catch (SocketException sex)
            {
                throw new DO_StatusException(sex.Message);
            }
            catch (NullReferenceException sex)
            {
                throw new DO_StatusException(sex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Reads byte by byte until length bytes are stored or Terminator arrives; the terminator
        /// is kept in buffer and counted in the result.
        /// </summary>
        public override int Read(byte[] buffer, int length, byte Terminator)
        {
            int nReadLength = 0;
            byte b = 0;
            int delayTime = 10;
            int elapsed = delayTime;
            try
            {
                // The polling step is a tenth of the read timeout, so 1000 ms gives 100 ms sleeps;
                // elapsed starts at one step and passes 1000 after ten empty polls.
                delayTime = m_nws.ReadTimeout / 10;
                elapsed = delayTime;
                // length bounds the bytes stored; idle polls do not count against it.
                for (; nReadLength < length; )
                {
                    if (elapsed > m_nws.ReadTimeout)
                    {
                        throw new System.TimeoutException("failed to read data!");
                    }
                    if (!m_nws.DataAvailable)
                    {
                        Thread.Sleep(delayTime);
                        elapsed += delayTime;
                        continue;
                    }

                    b = (byte)m_nws.ReadByte();
                    buffer[nReadLength++] = b;
                    // Resetting elapsed after every byte makes the timeout a limit on each idle
                    // gap, not on the whole read.
                    elapsed = delayTime;
                    if (b == Terminator)
                    {
                        break;
                    }
                }
            }
            catch (InvalidOperationException ioe)
            {
                throw new DO_StatusException(ioe.Message);
            }
            catch (System.TimeoutException)
            {
            }
            // A timeout ends the read without an error, so the returned count may be short or 0
            // and callers must compare it with what they expected.
            return nReadLength;
        }

        //------------------------------------------------------------------------
        // Read
        //------------------------------------------------------------------------
        public override int Read(byte[] buffer, int length, byte[] Terminators)
        {
            // Uses the same polling as the single-terminator Read, but stops only after the whole
            // Terminators sequence arrives back to back, such as {CR, LF}.
            int nReadLength = 0;
            byte b = 0;
            int delayTime = 10;
            int elapsed = delayTime;
            int termIndex = 0;

            try
            {
                delayTime = m_nws.ReadTimeout / 10;
                elapsed = delayTime;
                for (; nReadLength < length; )
                {
                    if (elapsed > m_nws.ReadTimeout)
                    {
                        throw new System.TimeoutException("failed to read data!");
                    }
                    if (!m_nws.DataAvailable)
                    {
                        Thread.Sleep(delayTime);
                        elapsed += delayTime;
                        continue;
                    }

                    b = (byte)m_nws.ReadByte();
                    buffer[nReadLength++] = b;
                    elapsed = delayTime;
                    // termIndex tracks how much of the sequence has matched: a matching byte
                    // advances it, any other byte resets it to 0, and the terminator bytes stay in
                    // buffer.
                    if (b == Terminators[termIndex])
                    {
                        termIndex++;
                        if (termIndex == Terminators.Length)
                        {
                            // read all the terminators specified
                            break;
                        }
                        // let's check on the next terminator in the sequence
                        continue;
                    }
                    termIndex = 0;

                }
            }
            catch (InvalidOperationException ioe)
            {
                throw new DO_StatusException(ioe.Message);
            }
            catch (System.TimeoutException)
            {
            }

            return nReadLength;
        }

        //------------------------------------------------------------------------
        // Read
        //------------------------------------------------------------------------
        public override int Read(byte[] buffer, int length)
        {
            // Fills exactly length bytes unless the idle timeout hits first, with no terminator
            // check.
            int nReadLength = 0;
            byte b = 0;
            int delayTime = 10;
            int elapsed = delayTime;

            try
            {
                delayTime = m_nws.ReadTimeout / 10;
                elapsed = delayTime;
                for (; nReadLength < length; )
                {
                    if (elapsed > m_nws.ReadTimeout)
                    {
                        throw new System.TimeoutException("failed to read data!");
                    }
                    if (!m_nws.DataAvailable)
                    {
                        Thread.Sleep(delayTime);
                        elapsed += delayTime;
                        continue;
                    }

                    b = (byte)m_nws.ReadByte();
                    buffer[nReadLength++] = b;
                    elapsed = delayTime;
                }
            }
            catch (InvalidOperationException ioe)
            {
                throw new DO_StatusException(ioe.Message);
            }
            catch (System.TimeoutException)
            {
            }

            return nReadLength;
        }

        //------------------------------------------------------------------------
        // Read
        //------------------------------------------------------------------------
        public override int Read(BackgroundWorker bgw, byte[] buffer, int length)
        {
            // Works like the fixed-length Read but also checks bgw.CancellationPending before each
            // poll, and when cancellation is set it returns the bytes read so far.
            int nReadLength = 0;
            byte b = 0;
            int delayTime = 10;
            int elapsed = delayTime;

            try
            {
                delayTime = m_nws.ReadTimeout / 10;
                elapsed = delayTime;
                for (; nReadLength < length; )
                {
                    if (elapsed > m_nws.ReadTimeout)
                    {
                        throw new System.TimeoutException("failed to read data!");
                    }
                    if (bgw.CancellationPending)
                    {
                        break;
                    }
                    else
                    {
                        if (!m_nws.DataAvailable)
                        {
                            Thread.Sleep(delayTime);
                            elapsed += delayTime;
                            continue;
                        }

                        b = (byte)m_nws.ReadByte();
                        buffer[nReadLength++] = b;
                        elapsed = delayTime;
                    }
                }
            }
            catch (InvalidOperationException ioe)
            {
                throw new DO_StatusException(ioe.Message);
            }
            catch (System.TimeoutException)
            {
            }

            return nReadLength;
        }
        #endregion
    }
}
