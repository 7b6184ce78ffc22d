using System;

namespace ValleVo
{
    class DO_Exception : System.Exception
    {
        public DO_Exception()
        {
        }       

    }


    /// <summary>
    /// General application specific exceptions thrown by DO related classes/methods.
    /// </summary>
    public class DO_StatusException : System.Exception
    {
        public enum DO_StatusException_Code
        {
            DO_SE_INVALID_PORT = 0,
            DO_SE_WRITE_TIMEOUT = 1,
            CommunicationError = 2,
            DLP_TIME_OUT = 3,
            DO_SE_UNKNOWN = 65535
        }

        private string Status;
        public string StatusStr
        {
            set { Status = value; }
            get { return Status; }
        }

        private DO_StatusException_Code Status_code;
        public DO_StatusException_Code Status_code_value
        {
            set { Status_code = value; }
            get { return Status_code; }
        }

        /// <summary>
        /// Exception with custom message - 
        /// Assumes DO_SE_INVALID_PORT as the Status_code
        /// </summary>
        public DO_StatusException(string MsgStr)
        {
            // The text is stored only in StatusStr and is not passed to the base constructor, so
            // Exception.Message keeps its default text.
            StatusStr = MsgStr;
            Status_code_value = DO_StatusException_Code.DO_SE_INVALID_PORT;
        }
  
        /// <summary>
        /// Constructor with custom exception message and status code
        /// </summary>
        public DO_StatusException(string MsgStr, DO_StatusException_Code code)
        {
            StatusStr = MsgStr;
            // Callers should read StatusStr and Status_code_value rather than Message.
            Status_code_value = code;
        }
    }
}
