/*
 * Encrypts strings in two ways: AES with a key and IV kept in the registry, and Windows DPAPI
 * scoped to the local machine. The default constructor fetches the key and then the IV from HKLM,
 * creating and storing each one on first use. The stored values are hex text protected by DPAPI,
 * so they can only be recovered on the same machine. EncryptStr and DecryptStr wrap AES with
 * UTF-16 text and base64, while EncryptFileString and DecryptFileString use DPAPI directly.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
namespace LMANHelper
{
    public class Security
    {

        /// <summary>
        /// Both transforms are created once per instance and reused for every Encrypt and Decrypt
        /// call.
        /// </summary>
        ICryptoTransform encryptor, decryptor;

        String Root = @"HKEY_LOCAL_MACHINE\";
        String LMANRegKeyName = @"SOFTWARE\Calvenex\LMAN";
        String KeyRegValueName = "Key";
        String IVRegValueName = "IV";
        AesManaged rm = new AesManaged();
      
        public Security()

        {
            // On first run the key and IV are created under HKEY_LOCAL_MACHINE, which needs
            // administrative rights.
            rm.Key = Helper.GetStringToBytes(ReadKeyFromRegedit());
            rm.IV = Helper.GetStringToBytes(ReadIVFromRegedit());
            encryptor = rm.CreateEncryptor();
            decryptor = rm.CreateDecryptor();
        }

        /// <summary>
        /// Takes key and IV as hex text, e.g. 64 hex characters for a 256-bit key and 32 for the
        /// 128-bit IV.
        /// </summary>
        public Security(string key,string iv)

        {
            rm.Key = Helper.GetStringToBytes(key);
            rm.IV = Helper.GetStringToBytes(iv);
            encryptor = rm.CreateEncryptor();
            decryptor = rm.CreateDecryptor();
        }

        public string EncryptStr(String unencrypted)
        {
            // Null or whitespace input gives "" instead of ciphertext, and DecryptStr maps blank
            // input back to "" in the same way.
            if (!String.IsNullOrWhiteSpace(unencrypted))
                return Convert.ToBase64String(Encrypt(Encoding.Unicode.GetBytes(unencrypted)));
            else
            return "";
        }

        public string DecryptStr(String encrypted)
        {
            if (!String.IsNullOrWhiteSpace(encrypted))
                return Encoding.Unicode.GetString(Decrypt(Convert.FromBase64String(encrypted)));
            else
                return "";
        }

        public byte[] Encrypt(byte[] buffer)
        {
            return Transform(buffer, encryptor);
        }

        public byte[] Decrypt(byte[] buffer)
        {
            return Transform(buffer, decryptor);
        }

        /// <summary>
        /// The CryptoStream must be disposed before ToArray, because disposal writes the final
        /// padded block; ToArray still works on the closed MemoryStream. On failure, e.g.
        /// decrypting with the wrong key, it logs and returns null.
        /// </summary>
        protected byte[] Transform(byte[] buffer, ICryptoTransform transform)
        {
            try
            {

                MemoryStream stream = new MemoryStream();

                using (CryptoStream cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                {
                    cs.Write(buffer, 0, buffer.Length);
                }
                return stream.ToArray();

            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// If the value exists, it is unprotected with DPAPI and returned as hex; otherwise a new
        /// random key is generated, stored in protected form and returned.
        /// </summary>
        public string ReadKeyFromRegedit()
        {


            if (Registry.GetValue(Root + LMANRegKeyName, KeyRegValueName, null) != null)
            {
                var key = Registry.LocalMachine.OpenSubKey(LMANRegKeyName).GetValue(KeyRegValueName).ToString();
                return DecryptFileString(key);
            }
            else
            {
                RegistryKey rk = Registry.LocalMachine.CreateSubKey(LMANRegKeyName);

                rm.GenerateKey();
                var key = Helper.GetBytesToString(rm.Key);
                rk.SetValue(KeyRegValueName, EncryptFileString(key));
                return key;

            }
        }


        /// <summary>
        /// Follows the same read-or-create steps as ReadKeyFromRegedit, applied to the IV value.
        /// </summary>
        public string ReadIVFromRegedit()
        {


            if (Registry.GetValue(Root + LMANRegKeyName, IVRegValueName, null) != null)
            {
                var iv = Registry.LocalMachine.OpenSubKey(LMANRegKeyName).GetValue(IVRegValueName).ToString();
                return DecryptFileString(iv);
            }
            else
            {

                RegistryKey rk = Registry.LocalMachine.CreateSubKey(LMANRegKeyName);

                rm.GenerateIV();
                var iv = Helper.GetBytesToString(rm.IV);
                rk.SetValue(IVRegValueName, EncryptFileString(iv));
                return iv;

            }
        }
        public string EncryptFileString(string text)
        {
            // The text is converted to UTF-16 bytes, protected with no extra entropy and
            // base64-encoded; with machine scope, any account on this machine can unprotect it.
            byte[] data = Encoding.Unicode.GetBytes(text);
            return Convert.ToBase64String(
                  ProtectedData.Protect(data, null, DataProtectionScope.LocalMachine));

        }
        public string DecryptFileString(string text)
        {
            // Throws on text that is not base64, or on data that was protected on another machine.
            byte[] bytes = Convert.FromBase64String(text);
            byte[] unprotectedData = ProtectedData.Unprotect(
                                bytes, null, DataProtectionScope.LocalMachine);
            return Encoding.Unicode.GetString(unprotectedData);
        }
    }
}
