/*
 * Declares the transport operations DO_Commands relies on: open, close, buffer clearing, reads
 * with an optional terminator, terminator set or background worker, write, setting changes,
 * pending byte count, a virtual-connection check and read timeouts. Every base body does nothing
 * and reports false or 0. With a plain instance, every open, read and write therefore fails and
 * DO_Commands returns empty results, so a derived class must override these methods to reach a
 * device.
 */
namespace ValleVo
{
    using System.ComponentModel;

    public class DO_Communication
    {
        public virtual bool Open()
        {
            return false;
        }

        public virtual bool Close()
        {
            return false;
        }

        public virtual void ClearInOutBuffers()
        {
        }

        public virtual int Read(byte[] buffer, int length)
        {
            return 0;
        }
        public virtual int Read(BackgroundWorker bgw, byte[] buffer, int length)
        {
            return 0;
        }


        public virtual int Read(byte[] buffer, int length, byte terminator)
        {
            return 0;
        }

        public virtual int Read(byte[] buffer, int length, byte[] terminators)
        {
            return 0;
        }

        public virtual bool Write(byte[] data, int length)
        {
            return false;
        }

        public virtual bool ChangeConnectionSetting(object obj)
        {
            return false;
        }

        public virtual int BytesToRead()
        {
            return 0;
        }

        public virtual bool IsConnectionTypeVirtual()
        {
            return false;
        }

        public virtual void SetReadTimeOut(int nMiliSeconds)
        {
        }

        public virtual int GetReadTimeOut()
        {
            return 0;
        }
    }
}
