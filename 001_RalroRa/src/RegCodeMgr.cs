/*
 * Provides machine-bound and cryptographic helpers plus a table of localized message strings.
 * RegCodeMgr reads the processor ID through WMI, hashes text with MD5, and transforms data with
 * DES in two setups: an ECB, unpadded transform with a fixed key for raw blocks and hex strings,
 * and a CBC transform with a fixed key and IV whose output carries padding. Its RSA helpers work
 * against a named key container. Failures are handled per method: some log through FormMain.logger
 * and return a fallback or null, DESDecrypt prints to the console and returns null, and the rest
 * let exceptions reach the caller. StrConst holds static text that stays null until LoadStr has
 * run, which needs FormStartup.lc to exist first.
 */
using System;
using System.IO;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// Static helpers that keep no fields; each call builds its own crypto provider, so calls share
    /// no state except the RSA key container, which persists in the system's key store.
    /// </summary>
    class RegCodeMgr
    {
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        public static string GetCpuID()
        {
            try
            {
                // Queries WMI for Win32_Processor instances; on a machine with several processors
                // only the first instance enumerated is used, since the loop returns on its first
                // pass.
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // A missing ProcessorId value makes ToString throw NullReferenceException,
                    // which the catch below logs before control falls through to the fallback.
                    return mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch (Exception ex) { FormMain.logger.AddErr(ex); }
            // Reached when the query yields no instances or any step throws, so callers get the
            // same fixed string on every machine that takes this path, rather than an exception.
            return "1234567890ABCDEF";
        }
        /// <summary>
        /// MD5 摘要编码
        /// </summary>
        public static string getMD5(string strIn)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The text is encoded as ASCII, so each character outside that range becomes '?'
            // before hashing; the 16-byte digest is then turned into text by Pub.Bytes2HexString.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(strIn);
            return Pub.Bytes2HexString(md5.ComputeHash(data));
        }
        /// <summary>
        /// DES加密编码
        /// </summary>
        public static string EncryptDES(string strIn)
        {
            try
            {
                DESCryptoServiceProvider encrypt = new DESCryptoServiceProvider();
                encrypt.Key = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
                // ECB with PaddingMode.None encrypts each 8-byte block on its own and adds no
                // padding, so the bytes produced from strIn must be a multiple of 8 long;
                // otherwise TransformFinalBlock throws, the error is logged and null is returned.
                encrypt.Mode = CipherMode.ECB;
                encrypt.Padding = PaddingMode.None;
                ICryptoTransform desEncrypt = encrypt.CreateEncryptor();
                // strIn goes through Pub.HexString2Bytes and the result back through
                // Pub.Bytes2HexString, so the output string is derived from exactly as many
                // encrypted bytes as the input produced.
                byte[] tdata = Pub.HexString2Bytes(strIn);
                return Pub.Bytes2HexString(desEncrypt.TransformFinalBlock(tdata, 0, tdata.Length));
            }
            catch (Exception ex) { FormMain.logger.AddErr(ex); }
            return null;
        }
        /// <summary>
        /// 使用 DES 对数据进行加密，返回加密后的结果
        /// </summary>
        public static byte[] EncryptByDES(byte[] data)
        {
            try
            {
                // Same key, mode and padding as EncryptDES but without the hex conversion; the
                // output length equals the input length, which must be a multiple of 8.
                DESCryptoServiceProvider encrypt = new DESCryptoServiceProvider();
                encrypt.Key = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
                encrypt.Mode = CipherMode.ECB;
                encrypt.Padding = PaddingMode.None;
                ICryptoTransform desEncrypt = encrypt.CreateEncryptor();
                return desEncrypt.TransformFinalBlock(data, 0, data.Length);
            }
            catch (Exception ex) { FormMain.logger.AddErr(ex); }
            return null;
        }
        /// <summary>
        /// 使用 DES 对数据进行解密，返回解密后的结果
        /// </summary>
        public static byte[] DecryptByDES(byte[] data)
        {
            try
            {
                // Mirrors EncryptByDES with the same key, mode and padding, so
                // DecryptByDES(EncryptByDES(x)) gives back x for any x whose length is a multiple
                // of 8; with no padding to strip, the caller must already know the true data
                // length.
                DESCryptoServiceProvider encrypt = new DESCryptoServiceProvider();
                encrypt.Key = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
                encrypt.Mode = CipherMode.ECB;
                encrypt.Padding = PaddingMode.None;
                ICryptoTransform desEncrypt = encrypt.CreateDecryptor();
                return desEncrypt.TransformFinalBlock(data, 0, data.Length);
            }
            catch (Exception ex) { FormMain.logger.AddErr(ex); }
            return null;
        }
        /// <summary>
        /// RSA非对称加密密钥交换：RSA加密函数
        /// 加密思想：用公钥加密，私钥解密。
        /// </summary>
        public static byte[] RSAEncrypt(byte[] plaindata)
        {
            // A named CspParameters container makes RSACryptoServiceProvider load the key pair
            // stored under that name, creating and persisting one if none exists, so encryption
            // and decryption only match when both use the same stored container.
            CspParameters param = new CspParameters();
            param.KeyContainerName = "DVIEW";
            using (RSACryptoServiceProvider rsaEncrypt = new RSACryptoServiceProvider(param))
            {
                // false selects PKCS#1 v1.5 padding instead of OAEP, which limits plaindata to the
                // key's modulus size in bytes minus 11; longer input throws a
                // CryptographicException that is not caught here.
                return rsaEncrypt.Encrypt(plaindata, false);
            }
        }
        /// <summary>
        /// RSA非对称加密密钥交换：RSA解密函数
        /// 加密思想：用公钥加密，私钥解密。
        /// </summary>
        public static byte[] RSADecrypt(byte[] encryptdata)
        {
            CspParameters param = new CspParameters();
            param.KeyContainerName = "DVIEW";
            using (RSACryptoServiceProvider rsaDecrypt = new RSACryptoServiceProvider(param))
            {
                // Needs the private key from the same container and the same padding flag as
                // RSAEncrypt; any mismatch throws to the caller.
                return rsaDecrypt.Decrypt(encryptdata, false);
            }
        }
        /// <summary>
        /// DES对称秘钥加密：加密函数
        /// </summary>
        public static byte[] DESEncrypt(byte[] inData)
        {
            // Each string is 8 single-byte characters, giving the 8 bytes DES requires; the
            // provider's default CBC mode and PKCS7 padding apply, so output is input rounded up
            // to the next multiple of 8 with at least one padding byte: 5 bytes in give 8 out, 8
            // bytes in give 16.
            string Key = "12345678";
            string IV = "87654321";
            byte[] btKey = Encoding.UTF8.GetBytes(Key);
            byte[] btIV = Encoding.UTF8.GetBytes(IV);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(btKey, btIV), CryptoStreamMode.Write);
            cs.Write(inData, 0, inData.Length);
            // Writes the padded last block into ms; reading ms before this call would miss that
            // block.
            cs.FlushFinalBlock();
            byte[] rs = ms.ToArray();
            cs.Close();
            ms.Close();
            return rs;
        }
        /// <summary>
        /// DES对称秘钥加密：解密函数
        /// </summary>
        public static byte[] DESDecrypt(byte[] inData)
        {
            // Key and IV must stay identical to DESEncrypt's, or valid ciphertext decrypts to
            // wrong bytes or fails the padding check below.
            string Key = "12345678";
            string IV = "87654321";
            byte[] btKey = Encoding.UTF8.GetBytes(Key);
            byte[] btIV = Encoding.UTF8.GetBytes(IV);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(btKey, btIV), CryptoStreamMode.Write);
            cs.Write(inData, 0, inData.Length);
            // FlushFinalBlock decrypts the last block and strips PKCS7 padding; a different key,
            // altered data or a length that is not a multiple of 8 makes it throw, and the method
            // then prints the exception and returns null instead of propagating.
            try { cs.FlushFinalBlock(); }
            catch (Exception ex) { System.Console.WriteLine(ex.ToString()); ms.Close(); return null; }
            byte[] rs = ms.ToArray();
            cs.Close();
            ms.Close();
            return rs;
        }        
    }
    /// <summary>
    /// Holds localized UI message text in static fields so any form can read it without a resource
    /// lookup.
    /// </summary>
    class StrConst
    {
        /// <summary>
        /// Each field is null until LoadStr assigns it, so a read before LoadStr runs yields null.
        /// </summary>
        public static string TITLE_MSG;
        public static string TITLE_WARN;
        public static string STATUS_NOT_LOGIN;
        public static string CONN_HAS_CONN;
        public static string CONN_ERR_HOST;
        public static string CONN_DOWN;
        public static string CONN_VERSION_LOW;
        public static string CONN_LOGIN_FAIL;
        public static string INFO_ACCOUNT_ADD_OK;
        public static string INFO_ACCOUNT_ADD_FAIL;
        public static string INFO_ACCOUNT_MOD_OK;
        public static string INFO_ACCOUNT_MOD_FAIL;
        public static string INFO_ACCOUNT_DEL_OK;
        public static string INFO_ACCOUNT_DEL_FAIL;
        
        public static string INFO_TEAM_ADD_OK;
        public static string INFO_TEAM_ADD_FAIL;
        public static string INFO_TEAM_MOD_OK;
        public static string INFO_TEAM_MOD_FAIL;
        public static string INFO_TEAM_DEL_OK;
        public static string INFO_TEAM_DEL_FAIL;

        public static string INFO_CAR_ADD_OK;
        public static string INFO_CAR_ADD_FAIL;
        public static string INFO_CAR_MOVE_OK;
        public static string INFO_CAR_MOVE_FAIL;
        public static string INFO_CAR_MOD_OK;
        public static string INFO_CAR_MOD_FAIL;
        public static string INFO_CAR_DEL_OK;
        public static string INFO_CAR_DEL_FAIL;
        public static string SET_STOPED_FAIL;
        public static string SET_SERVICE_TIME_FAIL;

        public static string S_MSG_MESSAGE;
        public static string S_MSG_WARN;
        public static string S_MSG_ERR;
        public static string POS_WATCH;
        public static string POS_POINT_OK;
        public static string POS_POINT_FAIL;
        public static string INFO_ACCOUNT_LIST_OK;
        public static string INFO_ACCOUNT_LIST_FAIL;
        public static string CHAT;
                  
        public static string S_INFO_TEAM_ADD;
        public static string S_INFO_TEAM_MOD;
        public static string S_INFO_TEAM_DEL;
                     
        public static string S_INFO_CAR_ADD;
        public static string S_INFO_CAR_MOD;
        public static string S_INFO_CAR_DEL;
        public static string S_INFO_USER_INFO;

        public static string S_INFO_ALARM;
        public static string S_INFO_ALARM_ERR_POS_1;
        public static string S_INFO_FREE_ALARM;
  
        public static string S_INFO_SET_STOPED;
        public static string S_INFO_SET_SERVICE_TIME;
        public static string MSG_EMPTY_INFO;
        public static string ALARM_FREE_FAIL;
        public static string ALARM_FREE_OTHER;
        public static string ALARM_FREE_OK;
        public static string S_INFO_CAR_FIRST_ONLINE;
        public static string S_INFO_ALARM_ERR_POS_2;
        public static string COMMA;

        /// <summary>
        /// Fills every field from FormStartup.lc.GetStringRes by resource key, except COMMA and
        /// S_INFO_ALARM_ERR_POS_2, which are literals; it must run after FormStartup.lc is set up
        /// and before any field is shown, and calling it again overwrites every field with freshly
        /// read text.
        /// </summary>
        public static void LoadStr()
        {
            TITLE_MSG = FormStartup.lc.GetStringRes("str_tip_const_1");
            TITLE_WARN = FormStartup.lc.GetStringRes("str_tip_const_2");
            STATUS_NOT_LOGIN = FormStartup.lc.GetStringRes("str_tip_const_3");
            CONN_HAS_CONN = FormStartup.lc.GetStringRes("str_tip_const_4");
            CONN_ERR_HOST = FormStartup.lc.GetStringRes("str_tip_const_5");
            CONN_DOWN = FormStartup.lc.GetStringRes("str_tip_const_6");
            CONN_VERSION_LOW = FormStartup.lc.GetStringRes("str_tip_const_7");
            CONN_LOGIN_FAIL = FormStartup.lc.GetStringRes("str_tip_const_8");
            INFO_ACCOUNT_ADD_OK = FormStartup.lc.GetStringRes("str_tip_const_9");
            // Failure messages get a trailing colon so a caller can append the specific detail
            // directly after it.
            INFO_ACCOUNT_ADD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_10") + ":";
            INFO_ACCOUNT_MOD_OK = FormStartup.lc.GetStringRes("str_tip_const_11");
            INFO_ACCOUNT_MOD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_12") + ":";
            INFO_ACCOUNT_DEL_OK = FormStartup.lc.GetStringRes("str_tip_const_13");
            INFO_ACCOUNT_DEL_FAIL = FormStartup.lc.GetStringRes("str_tip_const_14") + ":";
            INFO_TEAM_ADD_OK = FormStartup.lc.GetStringRes("str_tip_const_15");
            INFO_TEAM_ADD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_16") + ":";
            INFO_TEAM_MOD_OK = FormStartup.lc.GetStringRes("str_tip_const_17");
            INFO_TEAM_MOD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_18") + ":";
            INFO_TEAM_DEL_OK = FormStartup.lc.GetStringRes("str_tip_const_19");
            INFO_TEAM_DEL_FAIL = FormStartup.lc.GetStringRes("str_tip_const_20") + ":";
            INFO_CAR_ADD_OK = FormStartup.lc.GetStringRes("str_tip_const_21");
            INFO_CAR_ADD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_22") + ":";
            // These two read keys outside the numbered str_tip_const series, and unlike
            // INFO_CAR_ADD_OK and INFO_CAR_MOD_OK the move success text also ends with a colon.
            INFO_CAR_MOVE_OK = FormStartup.lc.GetStringRes("str_tip_bat_add_mvoe_ok") + ":";
            INFO_CAR_MOVE_FAIL = FormStartup.lc.GetStringRes("str_tip_bat_add_move_fail") + ":";
            INFO_CAR_MOD_OK = FormStartup.lc.GetStringRes("str_tip_const_23");
            INFO_CAR_MOD_FAIL = FormStartup.lc.GetStringRes("str_tip_const_24") + ":";
            INFO_CAR_DEL_OK = FormStartup.lc.GetStringRes("str_tip_const_25");
            INFO_CAR_DEL_FAIL = FormStartup.lc.GetStringRes("str_tip_const_26") + ":";
            SET_STOPED_FAIL = FormStartup.lc.GetStringRes("str_tip_const_27") + ":";
            SET_SERVICE_TIME_FAIL = FormStartup.lc.GetStringRes("str_tip_const_28") + ":";
            S_MSG_MESSAGE = FormStartup.lc.GetStringRes("str_tip_const_29") + ":";
            S_MSG_WARN = FormStartup.lc.GetStringRes("str_tip_const_30") + ":";
            S_MSG_ERR = FormStartup.lc.GetStringRes("str_tip_const_31") + ":";
            POS_WATCH = FormStartup.lc.GetStringRes("str_tip_const_32") + ":";
            POS_POINT_OK = FormStartup.lc.GetStringRes("str_tip_const_33") + ":";
            POS_POINT_FAIL = FormStartup.lc.GetStringRes("str_tip_const_34") + ":";
            INFO_ACCOUNT_LIST_OK = FormStartup.lc.GetStringRes("str_tip_const_35");
            INFO_ACCOUNT_LIST_FAIL = FormStartup.lc.GetStringRes("str_tip_const_36") + ":";
            CHAT = FormStartup.lc.GetStringRes("str_tip_const_37");
            S_INFO_TEAM_ADD = FormStartup.lc.GetStringRes("str_tip_const_38") + ":";
            S_INFO_TEAM_MOD = FormStartup.lc.GetStringRes("str_tip_const_39") + ":";
            S_INFO_TEAM_DEL = FormStartup.lc.GetStringRes("str_tip_const_40") + ":";
            S_INFO_CAR_ADD = FormStartup.lc.GetStringRes("str_tip_const_41") + ":";
            S_INFO_CAR_MOD = FormStartup.lc.GetStringRes("str_tip_const_42") + ":";
            S_INFO_CAR_DEL = FormStartup.lc.GetStringRes("str_tip_const_43") + ":";
            S_INFO_USER_INFO = FormStartup.lc.GetStringRes("str_tip_const_44") ;
            S_INFO_ALARM = FormStartup.lc.GetStringRes("str_tip_const_45") + ":";
            // Ends with "[" and pairs with S_INFO_ALARM_ERR_POS_2, set to "]" below, so a value
            // placed between the two appears in brackets.
            S_INFO_ALARM_ERR_POS_1 = FormStartup.lc.GetStringRes("str_tip_const_46") + "[";
            S_INFO_FREE_ALARM = FormStartup.lc.GetStringRes("str_tip_const_47") + ":";
            S_INFO_SET_STOPED = FormStartup.lc.GetStringRes("str_tip_const_48") + ":";
            S_INFO_SET_SERVICE_TIME = FormStartup.lc.GetStringRes("str_tip_const_49") + ":";
            MSG_EMPTY_INFO = FormStartup.lc.GetStringRes("str_tip_const_50");
            ALARM_FREE_FAIL = FormStartup.lc.GetStringRes("str_tip_const_51") + ":";
            ALARM_FREE_OTHER = FormStartup.lc.GetStringRes("str_tip_const_52") + ":";
            ALARM_FREE_OK = FormStartup.lc.GetStringRes("str_tip_const_53") + ":";
            S_INFO_CAR_FIRST_ONLINE = FormStartup.lc.GetStringRes("str_tip_const_54") + ":";
            // A full-width comma, matching the punctuation of the localized text around it rather
            // than the ASCII comma.
            COMMA = "，";
            S_INFO_ALARM_ERR_POS_2 = "]";
        }
    }
}
