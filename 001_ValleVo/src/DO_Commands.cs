/*
 * Sends ASCII command strings through a DO_Communication transport and returns the replies as
 * strings or byte counts, tracking in one flag whether the channel is open. Query and SendCmd open
 * the transport and close it again around each call. The ViaCurrentConnection methods expect
 * OpenCommChannel to have been called first, and they return empty or zero while the flag is
 * clear. Retry overloads repeat a single-shot call until it returns something non-empty. An
 * UnauthorizedAccessException from the transport is rethrown as DO_StatusException with the same
 * message, and several virtual members do nothing here.
 */
namespace ValleVo
{
    using ValleVo.DO_Utility;
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Threading;

    public class DO_Commands
    {
        #region Global Variables
        /// <summary>
        /// Transport that every read and write goes through. OpenCommChannel, CloseCommChannel and
        /// IsCommChannelVirtual check it for null, but SendCmd and ChangeConnectionSetting call it
        /// directly, so it must be set for those.
        /// </summary>
        protected DO_Communication g_CommObj = null;

        /// <summary>
        /// Open flag behind CommChannelOpen. OpenCommChannel sets it to the result of the open,
        /// CloseCommChannel clears it, and every ViaCurrentConnection method returns early while it
        /// is false.
        /// </summary>
        bool bCommChannelOpen;
#endregion //Global Variables    
        #region Public Data Members
        /// <summary>
        /// Buffer size for reads that take no explicit length; each such read asks the transport
        /// for at most this many bytes.
        /// </summary>
        public readonly int DO_COMMANDS_RECEIVE_BUFFER_SIZE = 8192;
        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the transport; the channel starts marked closed and nothing is opened yet.
        /// </summary>
        public DO_Commands(DO_Communication CommObject)
        {
            g_CommObj = CommObject;
            CommChannelOpen = false;
        }

        /// <summary>
        /// The public setter changes only the flag and does not touch the transport.
        /// </summary>
        public bool CommChannelOpen
        {
            set
            {
                bCommChannelOpen = value;
            }
            get
            {
                return (bCommChannelOpen);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns false and clears the flag when there is no transport or its Open reports
        /// failure, so a failed reopen also marks the channel closed. Access and argument errors
        /// become DO_StatusException, and in that case the flag keeps its previous value because
        /// the assignment is never reached.
        /// </summary>
        public virtual bool OpenCommChannel()
        {
            bool bRetVal = false;
            try
            {
                if (g_CommObj != null)
                    if (g_CommObj.Open())
                        bRetVal = true;
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            catch (ArgumentException a)
            {
                throw (new DO_StatusException(a.Message));
            }
            return CommChannelOpen = bRetVal;
        }
        /// <summary>
        /// Does nothing unless the flag is set and a transport exists. Errors from Close are
        /// swallowed so the flag is cleared in any case, and a second CloseCommChannel call is then
        /// a no-op.
        /// </summary>
        public virtual void CloseCommChannel()
        {
            if (CommChannelOpen)
                if (g_CommObj != null)
                {
                    try
                    {
                        g_CommObj.Close();
                    }
                    catch (Exception)
                    {
                    }

                    bCommChannelOpen = false;
                }
        }

        /// <summary>
        /// Reports false while the channel is closed, whatever the transport type.
        /// </summary>
        public virtual bool IsCommChannelVirtual()
        {
            bool bRetVal = false;
            if (CommChannelOpen == true)
                if (g_CommObj != null)
                    bRetVal = g_CommObj.IsConnectionTypeVirtual();
            return bRetVal;
        }

        /// <summary>
        /// Returns 0 while the flag is clear instead of asking the transport.
        /// </summary>
        virtual public int BytesToRead()
        {
            if (false == CommChannelOpen)
                return 0;
            else
                return ((int)(g_CommObj.BytesToRead()));
        }

        /// <summary>
        /// Opens the channel and writes the ASCII bytes, then reads at most 8192 bytes only if the
        /// write succeeded. It closes in finally, including on the early return, so a caller that
        /// already holds the channel open finds it closed afterwards. Characters outside ASCII are
        /// sent as '?', and a read of zero bytes gives an empty string.
        /// </summary>
        public virtual string Query(string QueryCmdStr)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!OpenCommChannel())
                    return "";
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);

                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
                CloseCommChannel();
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Same as the single-argument Query but with a buffer of nByteCount bytes. A negative
        /// count throws OverflowException when the array is created, before the channel is touched.
        /// </summary>
        public virtual string Query(string QueryCmdStr, int nByteCount)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[nByteCount];
            try
            {
                if (!OpenCommChannel())
                    return "";
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);

                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
                CloseCommChannel();
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Writes and reads on the channel as it stands, without opening or closing it. Returns an
        /// empty string when the flag is clear, the write fails or nothing is read.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);
                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Sleeps 500 ms before every attempt, including the first, and stops at the first
        /// non-empty reply. The post-decrement test gives NumberOfRetries + 1 attempts: with 2 it
        /// tries three times and may wait 1500 ms in total. Zero or a negative value still makes
        /// one attempt.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, int NumberOfRetries)
        {
            string strRead = "";
            do
            {
                Thread.Sleep(500);
                strRead = QueryViaCurrentConnection(QueryCmdStr);
                if (strRead.Length > 0)
                    break;
            } while (NumberOfRetries-- > 0);

            return strRead;
        }

        /// <summary>
        /// Same loop, with the wait before each attempt given by the caller.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, int NumberOfRetries, int nWaitTimePerRetry)
        {
            string strRead = "";
            do
            {
                Thread.Sleep(nWaitTimePerRetry);
                strRead = QueryViaCurrentConnection(QueryCmdStr);
                if (strRead.Length > 0)
                    break;
            } while (NumberOfRetries-- > 0);

            return strRead;
        }

        /// <summary>
        /// Passes the terminator byte to the transport's Read overload and otherwise works like the
        /// single-argument version.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, byte terminator)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);
                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length, terminator);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Waits a fixed 2000 ms after a successful write, then does one read of up to 8192 bytes.
        /// Nothing is read if the write fails.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, bool bUntilTimeOut)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";

                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);
                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                    {
                        Thread.Sleep(2000);
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length);
                    }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }
        /// <summary>
        /// The worker must be non-null because its CancellationPending is read first. If
        /// cancellation is already pending, this returns empty without writing; otherwise the
        /// worker is handed to the transport's worker-aware Read.
        /// </summary>
        public virtual string QueryViaCurrentConnection(BackgroundWorker bgw, string QueryCmdStr, bool bUntilTimeOut)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";

                if (bgw.CancellationPending)
                    return "";

                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);
                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                    {
                        BytesRead = g_CommObj.Read(bgw, dataRead, dataRead.Length);
                    }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }
        /// <summary>
        /// Combines a caller-sized buffer of nByteRead bytes with the terminator read.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, int nByteRead, byte terminator)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[nByteRead];
            try
            {
                if (!CommChannelOpen)
                    return "";
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(QueryCmdStr);
                    if (g_CommObj.Write(dataWrite, dataWrite.Length))
                        BytesRead = g_CommObj.Read(dataRead, dataRead.Length, terminator);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Unlike the other retry loops this one does not sleep, so all NumberOfRetries + 1
        /// attempts run back to back.
        /// </summary>
        public virtual string QueryViaCurrentConnection(string QueryCmdStr, byte terminator, int NumberOfRetries)
        {
            string strRead = "";
            do
            {
                strRead = QueryViaCurrentConnection(QueryCmdStr, terminator);
                if (strRead.Length > 0)
                    break;
            } while (NumberOfRetries-- > 0);

            return (strRead);
        }
        /// <summary>
        /// Reads without writing first; the result is empty when the channel is closed or nothing
        /// arrives.
        /// </summary>
        public virtual string ReadViaCurrentConnection()
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";
                BytesRead = g_CommObj.Read(dataRead, dataRead.Length);

            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }
        /// <summary>
        /// Asks the transport for at most nByteToRead bytes and converts only the count it returns.
        /// </summary>
        public virtual string ReadViaCurrentConnection(int nByteToRead)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[nByteToRead + 1];
            try
            {
                if (!CommChannelOpen)
                    return "";
                BytesRead = g_CommObj.Read(dataRead, nByteToRead);

            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return DO_String.ConvertByteArrayToString(dataRead, BytesRead);
        }

        /// <summary>
        /// Fills the caller's buffer instead of building a string, and returns 0 while the channel
        /// is closed.
        /// </summary>
        public virtual int ReadViaCurrentConnection(byte[] buffer, int nBufferLen)
        {
            int BytesRead = 0;
            try
            {
                if (!CommChannelOpen)
                    return BytesRead;
                BytesRead = g_CommObj.Read(buffer, nBufferLen);

            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            return BytesRead;
        }
        /// <summary>
        /// Sleeps 1000 ms after each empty attempt rather than before it, including after the last
        /// one. With NumberOfRetries 0, a read that returns nothing costs one attempt plus a
        /// one-second wait. Returns the byte count of the first non-empty read.
        /// </summary>
        public virtual int ReadViaCurrentConnection(byte[] buffer, int nBufferLen, int NumberOfRetries)
        {
            int nBytesRead = 0;
            do
            {
                nBytesRead = ReadViaCurrentConnection(buffer, nBufferLen);

                if (nBytesRead > 0)
                    break;
                Thread.Sleep(1000);
            } while (NumberOfRetries-- > 0);

            return nBytesRead;
        }
        /// <summary>
        /// Decodes with ASCIIEncoding directly rather than DO_String, so bytes above 127 come back
        /// as '?'. The buffer holds nMaxReadBytes bytes.
        /// </summary>
        public virtual string ReadViaCurrentConnection(int nMaxReadBytes, byte terminator)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[nMaxReadBytes];
            try
            {
                if (!CommChannelOpen)
                    return "";
                BytesRead = g_CommObj.Read(dataRead, dataRead.Length, terminator);

            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return ASCIIEncoding.ASCII.GetString(dataRead, 0, BytesRead);

        }
        /// <summary>
        /// Terminator read into the default 8192-byte buffer, decoded as ASCII like the previous
        /// overload.
        /// </summary>
        public virtual string ReadViaCurrentConnection(byte terminator)
        {
            int BytesRead = 0;
            byte[] dataRead = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE];
            try
            {
                if (!CommChannelOpen)
                    return "";
                BytesRead = g_CommObj.Read(dataRead, dataRead.Length, terminator);

            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
            }
            if (BytesRead == 0)
                return "";
            return ASCIIEncoding.ASCII.GetString(dataRead, 0, BytesRead);
        }
        /// <summary>
        /// Retries the plain read with the caller's wait before each attempt, making at most
        /// NumberOfRetries + 1 attempts.
        /// </summary>
        public virtual string ReadViaCurrentConnection(int NumberOfRetries, int nWaitTimePerRetry)
        {
            string strRead = "";
            do
            {
                Thread.Sleep(nWaitTimePerRetry);
                strRead = ReadViaCurrentConnection();
                if (strRead.Length > 0)
                    break;
            } while (NumberOfRetries-- > 0);

            return strRead;
        }
        /// <summary>
        /// Same retry pattern around the fixed-length read.
        /// </summary>
        public virtual string ReadViaCurrentConnection(int nBytesToRead, int NumberOfRetries, int nWaitTimePerRetry)
        {
            string strRead = "";
            do
            {
                Thread.Sleep(nWaitTimePerRetry);
                strRead = ReadViaCurrentConnection(nBytesToRead);
                if (strRead.Length > 0)
                    break;
            } while (NumberOfRetries-- > 0);

            return strRead;
        }

        /// <summary>
        /// Returns false without writing while the channel is closed. Each char is cast to a byte,
        /// keeping its low 8 bits instead of being ASCII-encoded: 'é' (U+00E9) goes out as 0xE9,
        /// where the Query methods would send '?' (0x3F).
        /// </summary>
        public virtual bool SendCmdViaCurrentConnection(string CmdStr)
        {
            bool retVal = false;
            try
            {
                if (CommChannelOpen)
                {
                    char[] CmdBytes = CmdStr.ToCharArray();
                    byte[] dataWrite = new byte[CmdBytes.Length];
                    int ctr = 0;
                    foreach (char c in CmdBytes)
                        dataWrite[ctr++] = (byte)c;
                    retVal = g_CommObj.Write(dataWrite, dataWrite.Length);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            return retVal;
        }
        /// <summary>
        /// Hands Data and nLen to the transport unchanged, but only while the channel is flagged
        /// open.
        /// </summary>
        public virtual bool SendCmdViaCurrentConnection(byte[] Data, int nLen)
        {
            bool bRetVal = false;
            try
            {
                if (CommChannelOpen)
                    bRetVal = g_CommObj.Write(Data, nLen);
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            return bRetVal;
        }

        /// <summary>
        /// Opens the transport directly instead of through OpenCommChannel, so the flag is not
        /// updated. It closes the transport in finally whether or not Open succeeded, so a channel
        /// held open by the caller is closed as a result.
        /// </summary>
        public virtual bool SendCmd(string CmdStr)
        {
            bool retVal = false;
            try
            {
                if (g_CommObj.Open())
                {
                    byte[] dataWrite = ASCIIEncoding.ASCII.GetBytes(CmdStr);
                    retVal = g_CommObj.Write(dataWrite, dataWrite.Length);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw (new DO_StatusException(e.Message));
            }
            finally
            {
                g_CommObj.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Base version returns an empty string.
        /// </summary>
        public virtual string GetModelStringForPrinter(string DataStr)
        {
            return "";
        }

        /// <summary>
        /// Base version does nothing.
        /// </summary>
        public virtual void ClearCommmunicationBuffers()
        {
        }

        /// <summary>
        /// Forwards obj unchanged to the transport and returns its result, without checking the
        /// open flag.
        /// </summary>
        public virtual bool ChangeConnectionSetting(object obj)
        {
            return g_CommObj.ChangeConnectionSetting(obj);
        }

        /// <summary>
        /// Base version ignores the timeout; the transport's own SetReadTimeOut is not called here.
        /// </summary>
        public virtual void SetReadTimeOut(int nMiliSeconds)
        {
        }

        /// <summary>
        /// Base version always reports 0.
        /// </summary>
        public virtual int GetReadTimeOut()
        {
            return 0;
        }

        #endregion
    }
}
