/*
 * Encrypts and decrypts strings with DES, carrying keys and ciphertext as hex text through Pub's
 * conversions. EncryptString turns UTF-8 text into hex ciphertext and DecryptString reverses it,
 * so both must be given the same hex key, such as one from GenerateKey.
 */
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace RalroRa
{
    internal class DES
    {
        public static string GenerateKey()
        {
            System.Security.Cryptography.DESCryptoServiceProvider desCrypto =
                (System.Security.Cryptography.DESCryptoServiceProvider)System.Security.Cryptography.DESCryptoServiceProvider.Create();

            return Pub.Bytes2HexString(desCrypto.Key);

        }


        /// <summary>
        /// 字符串DES加密
        /// </summary>
        /// <param name="sInputString">输入的源字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns>加密后的字符串(16进制)</returns>
        public static string EncryptString(string sInputString, string sKey)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(sInputString);
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = Pub.HexString2Bytes(sKey);
            // The same decoded bytes serve as key and IV, so the hex key must decode to the 8
            // bytes DES takes for both, or the setter throws.
            DES.IV = Pub.HexString2Bytes(sKey);
            ICryptoTransform desencrypt = DES.CreateEncryptor();

            // With the provider's default padding, output is rounded up to whole 8-byte blocks: a
            // 5-byte input yields 8 bytes, an 8-byte input 16.
            byte[] result = desencrypt.TransformFinalBlock(data, 0, data.Length);

            return Pub.Bytes2HexString(result);
        }

        /// <summary>
        /// 16进制字符DES解密
        /// </summary>
        /// <param name="sInputString">16进制表示的输入字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns>解密后的字符串</returns>
        public static string DecryptString(string sInputString, string sKey)
        {
            byte[] data = Pub.HexString2Bytes(sInputString);
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = Pub.HexString2Bytes(sKey);
            DES.IV = Pub.HexString2Bytes(sKey);
            ICryptoTransform desencrypt = DES.CreateDecryptor();

            // Ciphertext whose length is not a whole number of 8-byte blocks makes this call
            // throw.
            byte[] result = desencrypt.TransformFinalBlock(data, 0, data.Length);

            return System.Text.Encoding.UTF8.GetString(result);
        }
    }
}
