/*
 * Pairs a client private key file name with its password, each labelled by a
 * CLIENT_PRIVATE_KEY_ID. The default constructor starts with empty strings and the first key and
 * password IDs, and the other constructor stores all four arguments as given without checking
 * them.
 */
namespace ValleVo
{
    public class DO_ClientPrivateKeyContext
    {
        /// <summary>
        /// Values start at 5, and each key ID is followed by its password ID one higher.
        /// </summary>
        public enum CLIENT_PRIVATE_KEY_ID
        {
            WIFI_PRIVATE_KEY_1 = 5,
            WIFI_PRIVATE_KEY_1_PASSWORD = 6,
            WIFI_PRIVATE_KEY_2 = 7,
            WIFI_PRIVATE_KEY_2_PASSWORD = 8
        }

        public CLIENT_PRIVATE_KEY_ID PrivateKeyID;
        public CLIENT_PRIVATE_KEY_ID PrivateKeyPaswordID;
        public string ClientPrivateKeyFileNameStr;
        public string ClientPrivateKeyPasswordStr;

        public DO_ClientPrivateKeyContext()
        {
            ClientPrivateKeyFileNameStr = "";
            ClientPrivateKeyPasswordStr = "";
            PrivateKeyID = CLIENT_PRIVATE_KEY_ID.WIFI_PRIVATE_KEY_1;
            PrivateKeyPaswordID = CLIENT_PRIVATE_KEY_ID.WIFI_PRIVATE_KEY_1_PASSWORD;
        }

        public DO_ClientPrivateKeyContext(string ClientPrivateKeyFilename, CLIENT_PRIVATE_KEY_ID id, string PrivateKeyPassword, CLIENT_PRIVATE_KEY_ID pwid)
        {
            ClientPrivateKeyFileNameStr = ClientPrivateKeyFilename;
            PrivateKeyID = id;
            PrivateKeyPaswordID = pwid;
            ClientPrivateKeyPasswordStr = PrivateKeyPassword;
        }
    }
}
