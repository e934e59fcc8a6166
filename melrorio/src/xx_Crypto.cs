using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace melrorio {
    /// <summary>
    /// Provides cryptographic methods (i.e. encryption, decryption, ...)
    /// </summary>
    public static class xx_Crypto {
        #region SHA1

        /// <summary>
        /// Generates SHA-1 hash of provided string.
        /// </summary>
        /// <param name="input">Input string</param>
        /// <returns>SHA1 hash</returns>
        public static string SHA1(string input) {
            return SHA1(Encoding.Unicode.GetBytes(input));
        }

        /// <summary>
        /// Genertes SHA-1 hash for supplied data
        /// </summary>
        /// <param name="input">Data</param>
        /// <returns>SHA1 hash</returns>
        public static string SHA1(byte[] input) {
            string hash = "";

            System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();

            if(sha1 != null) {
                hash = Bytes2Hex(sha1.ComputeHash(input));
            } else {
                xx_Debug.Fail("Unable to create SHA1 provider", 14500);
            }

            return hash;
        }

        /// <summary>
        /// Converts bytes to hex string
        /// </summary>
        /// <param name="bytes">Bytes</param>
        /// <returns>Hex string</returns>
        private static string Bytes2Hex(byte[] bytes) {
            StringBuilder sb = new StringBuilder();

            foreach(byte b in bytes) {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Copies the unscrambled file contents to the scrambled file (scambling the unscrambled content)
        /// </summary>
        /// <param name="unscrambledFilename">Unscrambled file</param>
        /// <param name="scrambledFilename">Scrambled file (Will be overwritten)</param>
        /// <param name="scramblekey">Scramble key</param>
        public static void ScrambleFiles(string unscrambledFilename, string scrambledFilename, int scramblekey) {
            if(!File.Exists(unscrambledFilename)) {
                xx_Debug.Fail("Source file " + unscrambledFilename + " does not exist!", 46542);
                return;
            }
            StreamReader sr = new StreamReader(unscrambledFilename);
            StreamWriter sw = new StreamWriter(scrambledFilename);
            try {
                if(sr != null && sw != null) {
                    int pos = 0;
                    while(!sr.EndOfStream) {
                        char sc = ScrambleChar(sr.Read(), pos, scramblekey);
                        sw.Write(sc);
                        pos++;
                    }
                }
            } catch(Exception ex) {
                #if DEBUG
                    xx_Debug.Fail("Error on Scrambling file.", ex);
                #endif
            } finally {
                sr.Close();
            }

            sw.Close();
        }

        /// <summary>
        /// Scrambles the content of a string en returns the scrambled string
        /// </summary>
        /// <param name="fileContent">String with contents to scramble</param>
        /// <param name="scrambleKey">Key</param>
        /// <returns>Scrambled string</returns>
        internal static string Scramble(string fileContent, int scrambleKey) {
            StringBuilder scrambled = new StringBuilder();

            for(int i = 0; i < fileContent.Length; i++) {
                char scrambledChar = ScrambleChar(fileContent[i], i, scrambleKey);
                scrambled.Append(scrambledChar);
            }

            return scrambled.ToString();
        }

        #region LicenseFile Methods

        /// <summary>
        /// Descrambles a string (used to read scrambled license files for example)
        /// </summary>
        /// <param name="sr">Stream reader where to read from</param>
        /// <param name="pos">Position to start descrambling</param>
        /// <param name="scramblekey">Scramble key</param>
        /// <returns>Descrambled string</returns>
        public static string GetDescrambledLine(StreamReader sr, ref int pos, int scramblekey) {
            string sOut = "";

            bool lineRead = false;
            while(!lineRead && !sr.EndOfStream) {
                int descChar = DescrambleChar(sr.Read(), pos, scramblekey);

                if(descChar == '\n') {
                    lineRead = true;
                } else if(descChar == '\r') {
                    //skip chars
                } else {
                    sOut += ((char)descChar).ToString();
                }

                pos++;
            }
            return sOut;
        }

        #endregion

        /// <summary>
        /// Scrambles a single char based on the provided position and scrambling key.
        /// </summary>
        /// <param name="c">Char to scramble/encrypt</param>
        /// <param name="pos">Position of char to scramble/encrypt</param>
        /// <param name="scramblekey">Encryption key</param>
        /// <returns>Scrambled/encrypted char</returns>
        public static char ScrambleChar(int c, int pos, int scramblekey) {
            char sc = 'a';

            //--scra_vers damit das Zeichen in 256er Schritte aufgeteilt wird
            //--fuer z.b. 257 wird dann 0001 errechnet

            switch(pos%4) {
                //--                            Als Basis         Position wo Zeichen sich befindet       Scrambleschluesel        scra_vers
                case 0: {
                        sc = (char)((c + 48 + pos - scramblekey) % 256);
                        break;
                    }
                case 1: {
                        sc = (char)((c + 15 + pos + scramblekey) % 256);
                        break;
                    }
                case 2: {
                        sc = (char)((c + 71 + pos + scramblekey) % 256);
                        break;
                    }
                default: {
                        sc = (char)((c + 128 + pos - scramblekey) % 256);
                        break;
                    }
            }

            return sc;
        }

        /// <summary>
        /// Decrypts scrambled text (opposite of Scramble / ScrambleChar)
        /// </summary>
        /// <param name="text">Text to descramble</param>
        /// <param name="scrambleKey">Key</param>
        /// <returns>Descrambled text</returns>
        internal static string Decrypt(string text, int scrambleKey) {
            var decrypted = new StringBuilder();
            for (int pos = 0; pos < text.Length; pos++) {
                char decryptedChar = DescrambleChar(text[pos], pos, scrambleKey);
                decrypted.Append(decryptedChar);
            }

            return decrypted.ToString();
        }

        /// <summary>
        /// Descrambles a char ( opposite of ScrambleChar() )
        /// </summary>
        /// <param name="c">Char to descramble</param>
        /// <param name="pos">Char position</param>
        /// <param name="scramblekey">Scramble key</param>
        /// <returns>Decrypted char</returns>
        public static char DescrambleChar(int c, int pos, int scramblekey) {
            int sc = 0;

            switch(pos%4) {
                //--                            Als Basis         Position wo Zeichen sich befindet       Scrambleschluesel        scra_vers
                case 0: {
                    sc = (c - 48 - pos + scramblekey)%256;
                    break;
                }
                case 1: {
                    sc = (c - 15 - pos - scramblekey)%256;
                    break;
                }
                case 2: {
                    sc = (c - 71 - pos - scramblekey)%256;
                    break;
                }
                default: {
                    sc = (c - 128 - pos + scramblekey)%256;
                    break;
                }
            }

            while(sc < 0) {
                sc += 256;
            }

            return (char)sc;
        }

        #region AES Crypto

        /// <summary>
        /// Decrypts AES ciphertext.
        /// </summary>
        /// <param name="keyString">Key</param>
        /// <param name="ivString">Initialization vector</param>
        /// <param name="text">Base64-encoded ciphertext</param>
        /// <returns>Decrypted string</returns>
        /// <remarks>Mode of typeCipherMode.CBC and size 256 is used by default</remarks>
        [Obsolete("Deprecated: does not support the openssl, please use DecryptAES(key, iv, text, keySize, blockSize, paddingMode)")]
        public static string DecryptAES(string keyString, string ivString, string text) {
            return DecryptAES(keyString, ivString, text, 256, 256, PaddingMode.Zeros);
        }

        /// <summary>
        /// Decrypts AES ciphertext.
        /// </summary>
        /// <param name="keyString">Key</param>
        /// <param name="ivString">Initialization vector</param>
        /// <param name="text">Base64-encoded ciphertext</param>
        /// <param name="keySize">Size of key</param>
        /// <param name="blockSize">Size of block</param>
        /// <param name="paddingMode">Mode of padding</param>
        /// <returns>Decrypted string</returns>
        public static string DecryptAES(string keyString, string ivString, string text, int keySize, int blockSize, PaddingMode paddingMode) {
            RijndaelManaged rm = new RijndaelManaged();
            rm.Padding = paddingMode;
            rm.Mode = CipherMode.CBC;
            rm.KeySize = keySize;
            rm.BlockSize = blockSize;

            Encoding utf = new UTF8Encoding();
            byte[] keyBytes = utf.GetBytes(keyString);
            byte[] ivBytes = utf.GetBytes(ivString);

            ICryptoTransform transform = rm.CreateDecryptor(keyBytes, ivBytes);

            byte[] textBytes = Convert.FromBase64String(text);
            byte[] bytes = new byte[textBytes.Length];

            CryptoStream csDecrypt = new CryptoStream(new MemoryStream(textBytes), transform, CryptoStreamMode.Read);
            csDecrypt.Read(bytes, 0, bytes.Length);

            return utf.GetString(bytes).TrimEnd(new char[] { '\0' });
        }

        /// <summary>
        /// Encrypts plain text with AES.
        /// </summary>
        /// <param name="keyString">Key</param>
        /// <param name="ivString">Initialization vector</param>
        /// <param name="text">String that should be encrypted</param>
        /// <returns>Encrypted string</returns>
        /// <remarks>Mode of typeCipherMode.CBC and size 256 is used by default</remarks>
        [Obsolete("Deprecated: does not support the openssl, please use EncryptAES(key, iv, text, keySize, blockSize, paddingMode)")]
        public static string EncryptAES(string keyString, string ivString, string text) {
            return EncryptAES(keyString, ivString, text, 256, 256, PaddingMode.Zeros);
        }

        /// <summary>
        /// Encrypts plain text with AES.
        /// </summary>
        /// <param name="keyString">Key</param>
        /// <param name="ivString">Initialization vector</param>
        /// <param name="text">String that should be encrypted</param>
        /// <param name="keySize">Size of key</param>
        /// <param name="blockSize">Size of block</param>
        /// <param name="paddingMode">Mode of padding</param>
        /// <returns>Encrypted base64 string</returns>
        public static string EncryptAES(string keyString, string ivString, string text, int keySize, int blockSize, PaddingMode paddingMode) {
            RijndaelManaged rm = new RijndaelManaged();
            rm.Padding = paddingMode;
            rm.Mode = CipherMode.CBC;
            rm.KeySize = keySize;
            rm.BlockSize = blockSize;

            Encoding utf = new UTF8Encoding();
            byte[] keyBytes = utf.GetBytes(keyString);
            byte[] ivBytes = utf.GetBytes(ivString);

            ICryptoTransform transform = rm.CreateEncryptor(keyBytes, ivBytes);

            byte[] bytes = null;

            using(MemoryStream encryptionStream = new MemoryStream()) {
                using(CryptoStream encrypt = new CryptoStream(encryptionStream, transform, CryptoStreamMode.Write)) {
                    using(StreamWriter writer = new StreamWriter(encrypt)) {
                        writer.Write(text);
                    }
                    bytes = encryptionStream.ToArray();
                }
            }
            return Convert.ToBase64String(bytes);
        }

        #endregion
    }
}
