/*
 * Signs a file by storing a protected SHA-256 hash of its contents beside it, and later checks the
 * file against that signature. EncryptAshEMVFile hashes the file with ComputeHashData, protects
 * the hash through ProtectedData.Protect, encodes it as Base64 and writes it to the path built by
 * DPapiFilePath. CheckAshEMVFile recomputes the hash, reads and decodes that sibling file,
 * unprotects it with the same entropy, and compares the two byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Collections; //Queue 
namespace PelbeRo
{
    public class SecurityUtility
    {
        private static readonly string SecFileName = "s";

        public SecurityUtility()
        { 
        }

        /// <summary>
        /// Inserts "s" before the last '.', so "file.dat" becomes "files.dat". With no '.',
        /// LastIndexOf returns -1 and Insert throws ArgumentOutOfRangeException. If the only '.' is
        /// in a folder name, the "s" lands in that folder name.
        /// </summary>
        private static string DPapiFilePath(string FilePath)
        {
            return FilePath.Insert(FilePath.LastIndexOf('.'), SecFileName);
        }

        /// <summary>
        /// The entropy passed here must be byte-for-byte the same as when protecting, or Unprotect
        /// throws CryptographicException. Nothing here catches it, so it reaches CheckAshEMVFile's
        /// caller.
        /// </summary>
        private static byte[] DecryptData(byte[] Buffer, DataProtectionScope Scope)
        {
            //'Salt' encorporated to add complexity
            if (Buffer == null)
                throw new ArgumentNullException("Buffer");

            if (!(Buffer.Length > 0))
                throw new ArgumentException("Buffer");

            byte[] entropy = new byte[] { 0x00, 0x00, 0x00, 0x00 };

            return ProtectedData.Unprotect(Buffer, entropy, Scope);
        }

        /// <summary>
        /// Returns "" when Protect fails, and callers test for that empty result. The null and
        /// empty checks sit outside the try, so their exceptions propagate.
        /// </summary>
        private static string EncryptDataToStream(byte[] Buffer, DataProtectionScope Scope)
        {
            //'Salt' encorporated to add complexity
            if (Buffer == null)
                throw new ArgumentNullException("Buffer");

            if (!(Buffer.Length > 0))
                throw new ArgumentException("Buffer");

            byte[] entropy = new byte[] { 0x00, 0x00, 0x00, 0x00 };

            try
            {
                byte[] bytearrayinput = ProtectedData.Protect(Buffer, entropy, Scope);

                string base64 = Convert.ToBase64String(bytearrayinput);

                return base64;
            }
            catch (Exception e)
            {
                Helper.WriteLog("EncryptDataToStream function failed with error: " + e.Message);
                return "";
            }
        }


        /// <summary>
        /// Returns the 32-byte SHA-256 of the whole file, or null when the file is absent. Read may
        /// return fewer bytes than asked for, so the loop repeats until Read returns 0.
        /// </summary>
        private static byte[] ComputeHashData(string FilePath)
        {
            byte[] Buffer = null;

            if (!File.Exists(FilePath))
            {
                Helper.WriteLog("File is not exists - " + FilePath);
                return null;
            }

            FileStream fs = null;

            int size, offset, read;
            try
            {
                fs = new FileStream(FilePath, FileMode.Open,
                                            FileAccess.Read);
                //get the size of the seek file (offset)
                size = (int)fs.Length;

                //Temporary buffer is length of the file being read
                Buffer = new byte[size];

                offset = 0;

                //read the entire stream in
                while ((read = fs.Read(Buffer, offset, size - offset)) > 0)
                    offset += read;
            }
            catch (Exception e)
            {
                Helper.WriteLog("Error on read File " + FilePath + " :" + e.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            if (Buffer == null) return null;

            SHA256 sha = new SHA256Managed();

            byte[] hashValue = sha.ComputeHash(Buffer);

            return hashValue;
        }

        /// <summary>
        /// Hashes the file, protects the hash and writes it beside the file as a signature.
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static bool EncryptAshEMVFile(string FilePath, out string Err, int protectionScope = 2)
        {
            Err = "";
            try
            {
                // A protectionScope of 1 selects CurrentUser; the default 2, and every other
                // value, select LocalMachine.
                DataProtectionScope scope = (protectionScope == 1 ?
                    DataProtectionScope.CurrentUser : DataProtectionScope.LocalMachine);

                // For a missing file, hashValue is null and EncryptDataToStream throws
                // ArgumentNullException before its own try. The catch below then passes the
                // message to Helper.WriteLog and returns false, with Err left empty.
                byte[] hashValue = ComputeHashData(FilePath);

                string base64 = EncryptDataToStream(hashValue, scope);
                if (string.IsNullOrEmpty(base64))
                {
                    Err += "ERROR: Signature is not created";
                    return false;
                }

                FileStream msWrite = new FileStream(FilePath.Insert(FilePath.LastIndexOf('.'), SecFileName), FileMode.Create, FileAccess.Write);
                if (msWrite.CanWrite)
                {
                    // ASCII gives one byte per Base64 character, so base64.Length is also the byte
                    // count.
                    msWrite.Write(Encoding.ASCII.GetBytes(base64), 0, base64.Length);
                }
                msWrite.Close();
                return true;
            }
            catch (Exception err)
            {
                Helper.WriteLog("Encrypt failed with error : " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the signature file exists, decodes and unprotects to a value the
        /// length of the file's current hash, and every byte matches. Err is never filled. A
        /// malformed signature raises FormatException, which is not caught here.
        /// </summary>
        public static bool CheckAshEMVFile(string FilePath, out string Err, int protectionScope = 2)
        {
            Err = "";
            //Buffer read will contain stream
            byte[] Buffer = null;

            byte[] currentHash = ComputeHashData(FilePath);

            if (!File.Exists(DPapiFilePath(FilePath)))
                return false;
                
  
                FileStream fs = new FileStream(DPapiFilePath(FilePath), FileMode.Open, FileAccess.Read);

                int size, offset, read;

                try
                {
                    //get the size of the seek file (offset)
                    size = (int)fs.Length;

                    //Temporary buffer is length of the file being read
                    Buffer = new byte[size];

                    offset = 0;

                    //read the entire stream in
                    while ((read = fs.Read(Buffer, offset, size - offset)) > 0)
                        offset += read;
                }
                finally
                {
                    fs.Close();
                }
                //Convert the stream to Decrypted data
                byte[] bytearrayoutput = Convert.FromBase64String(Encoding.ASCII.GetString(Buffer));

                DataProtectionScope scope = (protectionScope == 1 ? DataProtectionScope.CurrentUser : DataProtectionScope.LocalMachine);

                byte[] unsecuredKey = DecryptData(bytearrayoutput, scope);

                // A null currentHash means the data file was missing; the length test also keeps
                // the loop from indexing past either array.
                if (currentHash == null || unsecuredKey.Length != currentHash.Length)
                    return false;

                bool isValid = true;
                // The loop keeps going after a mismatch. Debug.WriteLine uses each current-hash
                // byte as the category for the stored byte, and its calls are dropped outside
                // DEBUG builds.
                for (int i = 0; i < unsecuredKey.Length; i++)
                {
                    Debug.WriteLine(unsecuredKey[i].ToString(), currentHash[i].ToString());
                    if (unsecuredKey[i] != currentHash[i])
                        isValid = false;
                }

                return isValid;
        }
    }
}
