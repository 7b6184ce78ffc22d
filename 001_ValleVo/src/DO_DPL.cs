using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;

namespace ValleVo
{
	public class DO_DPL : DO_Commands
	{
		/// <summary>
		/// This constructor fills the RS232 baud rate dictionary.
		/// </summary>
		/// <param name="CommObj"></param>
		public DO_DPL(DO_Communication CommObj)
			:base(CommObj)
		{
			// Pairs the two arrays by index, so RS232_BaudRateStrs must be at least as long as
			// RS232_BaudRateValues. Because the dictionary is static, each new instance rewrites
			// the same entries.
			for (int nIndex = 0; nIndex < DO_DPL_CommandTypes.RS232_BaudRateValues.Count(); nIndex++)
			{
				RS232_BaudRate_Dict[DO_DPL_CommandTypes.RS232_BaudRateValues[nIndex]] = DO_DPL_CommandTypes.RS232_BaudRateStrs[nIndex];
			}
		}

		/// <summary>
		/// This member function returns inner DO_Communication Object.
		/// </summary>
		/// <returns></returns>
		public DO_Communication GetCommObj()
		{
			return g_CommObj;
		}
		
		/// <summary>
		/// This member function queries the specified un-terminated command 
		/// on the active port until the terminator specified by Terminator arrives.
		/// </summary>
		/// <param name="QueryCmdStr">The command string to be queried.</param>
		/// <param name="Terminator">The terminator to stop reading data</param>
		/// <returns>A string that contains the printer response to the command query.</returns>
		public string QueryByTerminator(string QueryCmdStr, byte Terminator)
		{
			// The buffer is eight times the receive size, so a long reply can be read until the
			// terminator arrives. If the terminator does not arrive, the read is capped at this
			// length.
			byte[] QueryRespBuffer = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE * 8];
			int nRespBufferLen = 0;
			try
			{
				// When the channel fails to open, the method returns an empty string. The finally
				// block still runs, so CloseCommChannel is called on a channel that was never
				// opened.
				if (false == OpenCommChannel())
				{
					return "";
				}
				byte[] bQueryCmdBuffer = (new ASCIIEncoding()).GetBytes(QueryCmdStr);
				if (g_CommObj.Write(bQueryCmdBuffer, bQueryCmdBuffer.Length))
				{
					// Reads only after a successful write. A failed write leaves the length at
					// zero, and the caller gets an empty string.
					nRespBufferLen = g_CommObj.Read(QueryRespBuffer, QueryRespBuffer.Length, Terminator);
				}
			}
			catch (UnauthorizedAccessException e)
			{
				// Access errors, such as a port held by another process, are rethrown with the
				// original as the inner exception. Other exceptions pass out unchanged after the
				// channel is closed.
				throw new UnauthorizedAccessException(e.Message, e);
			}
			finally
			{
				// Closes the channel after every query, so each call opens and closes it again.
				CloseCommChannel();
			}
			if (0 == nRespBufferLen)
			{
				return "";
			}
			return (new ASCIIEncoding()).GetString(QueryRespBuffer, 0, nRespBufferLen);  
		}

		/// <summary>
		/// This member function queries the specified un-terminated command 
		/// on the active port until any of the terminators specified by the Terminators array arrives.
		/// </summary>
		/// <param name="QueryCmdStr">The command string to be queried.</param>
		/// <param name="Terminators">An array of terminators</param>
		/// <returns>A string that contains the printer response to the command query.</returns>
		public string QueryByTerminators(string QueryCmdStr, byte[] Terminators)
		{
			byte[] QueryRespBuffer = new byte[DO_COMMANDS_RECEIVE_BUFFER_SIZE * 8];
			int nRespBufferLen = 0;
			try
			{
				if (false == OpenCommChannel())
				{
					return "";
				}
				byte[] bQueryCmdBuffer = (new ASCIIEncoding()).GetBytes(QueryCmdStr);
				if (g_CommObj.Write(bQueryCmdBuffer, bQueryCmdBuffer.Length))
				{
					nRespBufferLen = g_CommObj.Read(QueryRespBuffer, QueryRespBuffer.Length, Terminators);
				}
			}
			catch (UnauthorizedAccessException e)
			{
				throw new UnauthorizedAccessException(e.Message, e);
			}
			finally
			{
				CloseCommChannel();
			}
			if (0 == nRespBufferLen)
			{
				return "";
			}
			return (new ASCIIEncoding()).GetString(QueryRespBuffer, 0, nRespBufferLen);
		}
		/// <summary>
		/// This member function queries the specified command on the active port.
		/// </summary>
		/// <param name="QueryCmdStr">The command string to be queried.</param>
		/// <returns>A string that contains the printer response to the command query.</returns>
		public override string Query(string QueryCmdStr)
		{
			int nRespBufferLen = 0;
			// This overload has no terminator, so a reply longer than 256 bytes is cut off at 256.
			byte[] QueryRespBuffer = new byte[256];
			try
			{
				if (false == OpenCommChannel())
				{
					return "";
				}
				byte[] bQueryCmdBuffer = System.Text.Encoding.ASCII.GetBytes(QueryCmdStr);
				if (g_CommObj.Write(bQueryCmdBuffer, bQueryCmdBuffer.Length))
				{
					nRespBufferLen = g_CommObj.Read(QueryRespBuffer, QueryRespBuffer.Length);
				}
			}
			catch (UnauthorizedAccessException e)
			{
				throw new UnauthorizedAccessException(e.Message, e);
			}
			finally
			{
				CloseCommChannel();
			}
			if (0 == nRespBufferLen)
			{
				return "";
			}
			return System.Text.Encoding.ASCII.GetString(QueryRespBuffer, 0, nRespBufferLen);
		}
		/// <summary>
		/// This member function returns the actual model of printer, given the text string gathered from the printer in response to a query.
		/// </summary>
		/// <param name="QueryRespStr">The string that contains command response from printer.</param>
		/// <returns>The model class found from the version string, or an empty string if none matches.</returns>
		public override string GetModelStringForPrinter(string QueryRespStr)
		{
			string strModel = "";
			string[] strArray = {
									"VER: A", "VER: E",
									"VER: H", "VER: I",
									"VER: M"
							   };
			
			Dictionary<string, string> strDict = new Dictionary<string, string>();
			
			strDict.Add("VER: A" , "A Class");
			strDict.Add("VER: E" , "E Class");
			strDict.Add("VER: H" , "H Class");
			strDict.Add("VER: I" , "I Class");
			strDict.Add("VER: M" , "M Class");
			
			// Checks the patterns in array order and keeps the first match. A null QueryRespStr
			// throws here. When no pattern matches, the result is an empty string.
			foreach (string strItem in strArray)
			{
				if (QueryRespStr.Contains(strItem))
				{
					// Every entry in strArray must also be a key in strDict, or this lookup throws
					// KeyNotFoundException.
					strModel = strDict[strItem];
					break;
				}
			}
			return strModel;
		}
		/// <summary>
		/// This member function clears the communications channels input/output buffers.
		/// </summary>
		public override void ClearCommmunicationBuffers()
		{
			// Base clearing runs first, then the port buffers are flushed.
			base.ClearCommmunicationBuffers();
			g_CommObj.ClearInOutBuffers();
		}

		public override void SetReadTimeOut(int nMiliSeconds)
		{
			g_CommObj.SetReadTimeOut(nMiliSeconds);
		}
		public override int GetReadTimeOut()
		{
			return g_CommObj.GetReadTimeOut();
		}

		/// <summary>
		/// RS232_BaudRate_Dict
		/// </summary>
		public static Hashtable RS232_BaudRate_Dict = new Hashtable();
	}
}
