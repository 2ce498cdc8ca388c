/*
 * Gathers three separate encryption tools that share only their settings. The first is RSA, either
 * with a key held in a machine-store key container and stored as XML files in the working
 * directory, or with a certificate's public key. The second is Rijndael in CBC mode, with a key
 * read raw from the file at _pathKey and a fixed IV. The third is PBKDF2 password hashing, whose
 * check also accepts values made by RijndaelEncrypt. Each RSA method rebuilds or replaces the
 * shared rsa field before loading a key into it. Ciphertext goes in and out as Base64 text.
 */
namespace UtilityLib
{
    public class Encryption
    {
        private const int PROVIDER_RSA_FULL = 1;
        /// <summary>
        /// Opened by every AssignRSAParameter call; with the machine key store flag it names one
        /// container shared by every instance of this class on the machine.
        /// </summary>
        private const string CONTAINER_NAME = "SendMedContainer";

        private string _passPhrase = "<PASS_PHRASE>";
        /// <summary>
        /// Sixteen ASCII characters give the 16-byte IV that Rijndael's default 128-bit block
        /// needs; the same IV serves every encryption and decryption.
        /// </summary>
        private string _initVector = "@1B2c3D4e5F6g7H8";
        private int _passwordIterations = 3;
        private string _hashAlgorithm = "SHA1";
        private string _saltValue = "<SALT_VALUE>";
        private int _keySize = 256;

        /// <summary>
        /// Path of the file whose full contents are the Rijndael key, relative to the current
        /// directory unless the constructor gives another.
        /// </summary>
        private string _pathKey = "kpsms_";


        private System.Security.Cryptography.CspParameters cspParams = null;
        /// <summary>
        /// Each RSA method replaces this before use, so it holds whatever key the last RSA call
        /// loaded.
        /// </summary>
        private System.Security.Cryptography.RSACryptoServiceProvider rsa = null;
        /// <summary>
        /// Relative paths: AssignNewKeyRSA writes both files, RSAEncrypt reads the public one and
        /// RSADecrypt the private one, all in the current directory.
        /// </summary>
        private string privateKeyPath = "privatekey.xml";
        private string publicKeyPath = "publickey.xml";


        public Encryption()
        {

        }

        public Encryption(string pathKey)
        {
            _pathKey = pathKey;
        }

        /// <summary>
        /// Derives _keySize / 8 = 32 bytes from the pass phrase and the salt's ASCII bytes with the
        /// configured hash and 3 iterations; the same settings always give the same bytes.
        /// </summary>
        private byte[] CreatePassword()
        {
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(_saltValue);


            System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(_passPhrase, saltValueBytes, _hashAlgorithm, _passwordIterations);


            byte[] keyBytes = password.GetBytes(_keySize / 8);
            return keyBytes;
        }

        /// <summary>
        /// Builds a new provider over the named container, dropping any earlier one in rsa;
        /// failures are rethrown with only their message.
        /// </summary>
        private void AssignRSAParameter()
        {
            try
            {
                cspParams = new System.Security.Cryptography.CspParameters(PROVIDER_RSA_FULL);
                cspParams.KeyContainerName = CONTAINER_NAME;
                cspParams.Flags = System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore;
                cspParams.ProviderName = "Microsoft Strong Cryptographic Provider";
                rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Encryption.AssignRSAParameter: " + ex.Message);
            }
        }

        /// <summary>
        /// ToXmlString(true) includes the private parameters, ToXmlString(false) only the public
        /// ones; each StreamWriter overwrites an existing file of that name.
        /// </summary>
        private void AssignNewKeyRSA()
        {
            System.IO.StreamWriter writer = null;
            string strPrivateKey = string.Empty;
            string strPublicKey = string.Empty;
            AssignRSAParameter();

            try
            {
                writer = new System.IO.StreamWriter(privateKeyPath);
                strPrivateKey = rsa.ToXmlString(true);
                writer.Write(strPrivateKey);
                writer.Close();

                writer = new System.IO.StreamWriter(publicKeyPath);
                strPublicKey = rsa.ToXmlString(false);
                writer.Write(strPublicKey);
                writer.Close();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Encryption.AssignNewKeyRSA: " + ex.Message);
            }
        }

        /// <summary>
        /// The cast fails, and is rethrown, if the certificate's key is not an
        /// RSACryptoServiceProvider. The false argument selects PKCS#1 v1.5 padding, which limits
        /// the UTF-8 input to the key length in bytes minus 11, e.g. 256 - 11 = 245 bytes for a
        /// 2048-bit key.
        /// </summary>
        public string RSAEncryptCert(string plainText, string certificatePath)
        {
            byte[] plainByte;
            byte[] cipherByte;
            System.Security.Cryptography.X509Certificates.X509Certificate2 certKey = null;

            try
            {
                certKey = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificatePath);
                rsa = (System.Security.Cryptography.RSACryptoServiceProvider)certKey.PublicKey.Key;
                plainByte = System.Text.Encoding.UTF8.GetBytes(plainText);
                cipherByte = rsa.Encrypt(plainByte, false);

            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Encryption.RSAEncryptCert: " + ex.Message);
            }
            return System.Convert.ToBase64String(cipherByte);
        }


        public string RSAEncrypt(string plainText)
        {
            byte[] plainByte;
            System.IO.StreamReader reader = null;
            string strPublicKey = string.Empty;
            System.IO.FileStream fs = null;

            byte[] cipherByte;

            try
            {
                // The provider must exist before FromXmlString; loading only the public XML leaves
                // it able to encrypt but not to decrypt.
                AssignRSAParameter();
                fs = new System.IO.FileStream(publicKeyPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                reader = new System.IO.StreamReader(fs);


                strPublicKey = reader.ReadToEnd();
                rsa.FromXmlString(strPublicKey);
                reader.Close();

                plainByte = System.Text.Encoding.UTF8.GetBytes(plainText);
                cipherByte = rsa.Encrypt(plainByte, false);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Encryption.RSAEncrypt: " + ex.Message);
            }

            return System.Convert.ToBase64String(cipherByte);
        }


        public string RSADecrypt(string cipherText)
        {
            // Runs outside the try block, so its own wrapped exception reaches the caller without
            // the RSADecrypt prefix.
            AssignRSAParameter();
            byte[] cipherByte;
            byte[] plainByte;
            string strPrivateKey = string.Empty;
            System.IO.StreamReader reader = null;
            System.IO.FileStream fs = null;

            try
            {
                // Text that is not valid Base64 fails here, before any file is opened.
                cipherByte = System.Convert.FromBase64String(cipherText);
                fs = new System.IO.FileStream(privateKeyPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                reader = new System.IO.StreamReader(fs);
                strPrivateKey = reader.ReadToEnd();

                // The private XML gives the provider the full key that Decrypt needs; the
                // ciphertext must come from the matching public key with the same padding.
                rsa.FromXmlString(strPrivateKey);
                reader.Close();

                plainByte = rsa.Decrypt(cipherByte, false);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Encryption.RSADecrypt: " + ex.Message);
            }

            return System.Text.Encoding.UTF8.GetString(plainByte);
        }

        /// <summary>
        /// CBC with the default PKCS7 padding rounds output up to whole 16-byte blocks: 5 bytes of
        /// text give 16 bytes and 24 Base64 characters, 16 bytes give 32 and 44. With a fixed key
        /// and IV the same text always gives the same result, which VerifyPassword depends on.
        /// </summary>
        public string RijndaelEncrypt(string plainText)
        {

            System.IO.FileStream fs = null;
                      
            byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(_initVector);
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);


            fs = new System.IO.FileStream(_pathKey, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            // The whole file is the key, so it must be 16, 24 or 32 bytes long or CreateEncryptor
            // throws; exceptions in this method are not wrapped.
            byte[] keyBytes = new byte[fs.Length];
            fs.Read(keyBytes, 0, keyBytes.Length);
            fs.Close();


            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;



            System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);



            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();



            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Writes the final padded block; without it the last block never reaches memoryStream.
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();
            //this applies the Base64 encoding to the encrypted output
            string cipherText = System.Convert.ToBase64String(cipherTextBytes);

            return cipherText;
        }

        public string RijndaelDecrypt(string inputCipher)
        {
            string cipherText = string.Empty;
            byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(_initVector);


            // Restores '+' characters that arrived as spaces, e.g. 'ab c=' becomes 'ab+c='; Base64
            // itself never contains spaces.
            if (inputCipher.Contains(" "))
            {
                cipherText = inputCipher.Replace(" ", "+");
            }
            else
            {
                cipherText = inputCipher;
            }

            byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);


            System.IO.FileStream fs = new System.IO.FileStream(_pathKey, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            byte[] keyBytes = new byte[fs.Length];
            fs.Read(keyBytes, 0, keyBytes.Length);
            fs.Close();

            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;


            System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);


            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);

            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            // Padding makes the ciphertext at least as long as the plaintext, so this buffer is
            // large enough; the count from Read trims it to the real text.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];


            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            memoryStream.Close();
            cryptoStream.Close();

            string plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

            return plainText;
        }

        /// <summary>
        /// A password as it is stored: a random salt and the PBKDF2 hash of the password, both in
        /// Base64, joined by ':'.
        /// </summary>
        public string HashPassword(string password)
        {
            // Each call draws a new 16-byte salt and runs 10000 iterations to a 32-byte hash, so
            // the result is 24 + 1 + 44 = 69 characters and two calls with one password differ.
            using (System.Security.Cryptography.Rfc2898DeriveBytes pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(password, 16, 10000))
            {
                return System.Convert.ToBase64String(pbkdf2.Salt) + ":" + System.Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// True when the password gives the stored value: a HashPassword value, or the
        /// RijndaelEncrypt value that was stored before.
        /// </summary>
        public bool VerifyPassword(string password, string stored)
        {
            // Base64 has no ':', so a HashPassword value splits into exactly two parts and a
            // RijndaelEncrypt value stays whole.
            string[] parts = stored.Split(':');
            if (parts.Length != 2)
            {
                // Older values are checked by encrypting again and comparing, which matches only
                // while the key file and IV are unchanged.
                return RijndaelEncrypt(password).Equals(stored);
            }
            // Salt, iterations and hash length must match HashPassword or earlier hashes stop
            // matching; a first part that is not Base64 throws here.
            using (System.Security.Cryptography.Rfc2898DeriveBytes pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(password, System.Convert.FromBase64String(parts[0]), 10000))
            {
                return System.Convert.ToBase64String(pbkdf2.GetBytes(32)).Equals(parts[1]);
            }
        }
    }
}
