using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ValleVo
{
	/// <summary>
	/// One item for the printer's Wi-Fi module: a certificate, private key or key password sent
	/// as a download payload, or the use-client-certificate or common-name setting sent as a Kc
	/// command.
	/// </summary>
	public class DO_WIFISecurityCertificateContext
	{
		/// <summary>
		/// The number of a payload type is the ID sent with it. The private key and its password
		/// use the first pair of IDs of DO_ClientPrivateKeyContext.
		/// </summary>
		public enum WIFI_SC_TYPE
		{
			CA_CERT = 1,
			CLIENT_CERT = 3,
			CLIENT_PRIVATE_KEY_FILE = (int)DO_ClientPrivateKeyContext.CLIENT_PRIVATE_KEY_ID.WIFI_PRIVATE_KEY_1,
			CLIENT_PRIVATE_KEY_PASSWORD = (int)DO_ClientPrivateKeyContext.CLIENT_PRIVATE_KEY_ID.WIFI_PRIVATE_KEY_1_PASSWORD,
			USE_CLIENT_CERT,
			COMMON_NAME
		}

		public WIFI_SC_TYPE CertificateType;
		public string FileNameStr;
		public byte[] PayLoad;
		public bool UseClientCertificate;
		public string SetCommonNameCmd;
		public string SetUseClientCertificateCmd;

		public DO_WIFISecurityCertificateContext()
		{
		}

		/// <summary>
		/// Wi-Fi setting 67, Use Client Certificate, Y or N.
		/// </summary>
		public DO_WIFISecurityCertificateContext(bool UseClientCertificate)
		{
			CertificateType = WIFI_SC_TYPE.USE_CLIENT_CERT;
			FileNameStr = CertificateType.ToString();
			this.UseClientCertificate = UseClientCertificate;
			SetUseClientCertificateCmd = DO_DPL_CommandTypes.STX_STR + "KcNE[WIFI[DO1[67," + (UseClientCertificate ? "Y" : "N")
										+ ":]]];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
		}

		/// <summary>
		/// The client private key password, sent as its ASCII bytes. It is not shown in the log.
		/// </summary>
		public DO_WIFISecurityCertificateContext(string PrivateKeyPassword)
		{
			CertificateType = WIFI_SC_TYPE.CLIENT_PRIVATE_KEY_PASSWORD;
			FileNameStr = CertificateType.ToString();
			PayLoad = Encoding.ASCII.GetBytes(PrivateKeyPassword);
		}

		/// <summary>
		/// PayLoad is the file's bytes as they are, or null when the file does not exist.
		/// </summary>
		public DO_WIFISecurityCertificateContext(string FileName, WIFI_SC_TYPE Type)
		{
			CertificateType = Type;
			FileNameStr = FileName;
			if (File.Exists(FileName))
			{
				PayLoad = File.ReadAllBytes(FileName);
			}
		}

		/// <summary>
		/// The common name is the Wi-Fi user name, setting 45, quoted, with \ ' [ ] ; escaped.
		/// </summary>
		public void SetCommonNameObj(string CommonName)
		{
			CertificateType = WIFI_SC_TYPE.COMMON_NAME;
			FileNameStr = CommonName;
			SetCommonNameCmd = DO_DPL_CommandTypes.STX_STR + "KcNE[WIFI[DO1[45,'" + Regex.Replace(CommonName, @"[\\'\[\];]", @"\$0")
								+ "':]]];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
		}
	}
}
