/*
 * Desktop licensing context that asks the license server for a license using stored or prompted
 * credentials. GetCredentials reads the username and password from the registry and decrypts them
 * with the fixed registry key and IV; if none are stored or decryption fails, it shows a login
 * dialog. AcquireLicense sends the credentials through xx_LicenseAPI, shows any server message in
 * a message box via OnMessage, saves the credentials encrypted after a success, and on an
 * INVALID_CREDENTIALS reply clears them and loops so the user is prompted again. The session id
 * comes from xx_SessionId.GetId.
 */
using System;
using System.Security.Cryptography;
using melrorio.Authorisations.My.Core;
using melrorio.Authorisations.My.Core.Context.Desktop;
using melrorio.Authorisations.My.Online.API;

namespace melrorio.Authorisations.My.Online.Context.Desktop
{
    public class xx_DesktopContext : xx_BaseContext
    {
        private const string REGISTRYDIR = "Authorisation";
        private const string CREDENTIALS = "Credentials";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string REGISTRY_KY = "REGISTRY_KEY_BASE64_PLACEHOLDER";
        private const string REGISTRY_IV = "REGISTRY_IV_BASE64_PLACEHOLDER";
        private const string INVALID_CREDENTIALS = "INVALID_CREDENTIALS";

        public xx_DesktopContext(Core.Models.xx_ApplicationInfo applicationInfo)
            : base(applicationInfo, xx_SessionId.GetId())
        {
        }

        /// <summary>
        /// Returns null when the user cancels the login dialog. Decryption errors are swallowed so
        /// a corrupt registry entry leads to the prompt; other errors are logged and rethrown.
        /// </summary>
        internal Models.xx_Credentials GetCredentials()
        {
            Models.xx_Credentials credentials = null;
            try
            {
                xx_Registry registry = new xx_Registry(REGISTRYDIR, CREDENTIALS);
                string username = registry.ReadString(USERNAME, null);
                string password = registry.ReadString(PASSWORD, null);

                // Both values must be present; a half-stored pair is ignored and the user is
                // prompted instead.
                if(!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                {
                    try
                    {
                        string key = xx_Convert.Base64ToString(REGISTRY_KY);
                        string iv = xx_Convert.Base64ToString(REGISTRY_IV);

                        string dusername = xx_Crypto.DecryptAES(key, iv, username, 128, 128, PaddingMode.PKCS7);
                        string dpassword = xx_Crypto.DecryptAES(key, iv, password, 128, 128, PaddingMode.PKCS7);
                        credentials = new Models.xx_Credentials(dusername, dpassword);
                    }
                    catch (Exception e)
                    {
                        xx_Debug.Fail("Invalid credentials in registry. Ignore credentials.", 894652, e);
                    }
                    
                }

                    //show login prompt
                if(credentials==null)
                { 
                    Forms.xx_Login login = new Forms.xx_Login();
                    if (login.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        credentials = new Models.xx_Credentials(login.Username, login.Password);
                    }
                }
            }
            catch(Exception e)
            {
                xx_Debug.Fail("Could not get credentials", 894651, e);
                throw e;
            }
            return credentials;
        }

        /// <summary>
        /// Both values are encrypted before anything is written, so an encryption failure leaves
        /// the registry as it was; an empty ciphertext counts as a failure.
        /// </summary>
        private static void SaveCredentials(Models.xx_Credentials credentials)
        {
            string encryptedUsername = string.Empty;
            string encryptedPassword = string.Empty;
            try
            {
                string key = xx_Convert.Base64ToString(REGISTRY_KY);
                string iv = xx_Convert.Base64ToString(REGISTRY_IV);

                encryptedUsername = xx_Crypto.EncryptAES(key, iv, credentials.Username, 128, 128, PaddingMode.PKCS7);

                if (string.IsNullOrEmpty(encryptedUsername))
                {
                    throw new NullReferenceException("Encrypted username cannot be null or empty");
                }

                encryptedPassword = xx_Crypto.EncryptAES(key, iv, credentials.Password, 128, 128, PaddingMode.PKCS7);

                if (string.IsNullOrEmpty(encryptedPassword))
                {
                    throw new NullReferenceException("Encrypted password cannot be null or empty");
                }
            }
            catch(Exception e)
            {
                xx_Debug.Fail("Could not encrypt credentials", 6846518, e);
                throw e;
            }

            xx_Registry registry = new xx_Registry(REGISTRYDIR, CREDENTIALS);
            registry.WriteString(USERNAME, encryptedUsername);
            registry.WriteString(PASSWORD, encryptedPassword);
        }

        private static void ClearRegistry()
        {
            xx_Registry registry = new xx_Registry(REGISTRYDIR, CREDENTIALS);
            registry.RemoveKey(USERNAME);
            registry.RemoveKey(PASSWORD);
        }

        /// <summary>
        /// Keys the dictionary has no text for show nothing.
        /// </summary>
        internal override void OnMessage(string messageKey)
        {
            My.Core.xx_MessageDictionary dictionary = new Core.xx_MessageDictionary();
            string message = dictionary.GetMessage(messageKey);
            if (!string.IsNullOrEmpty(message))
            {
                System.Windows.Forms.MessageBox.Show(message, xx_Translate.Warning, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns false without contacting the server when the user cancels the login prompt. A
        /// null response or result throws.
        /// </summary>
        internal override bool AcquireLicense()
        {
            bool success = false;
            string errorMessage = null;
            bool tryAgain = false;

            // Repeats only on INVALID_CREDENTIALS. Because ClearRegistry has removed the stored
            // pair, the next GetCredentials goes straight to the login dialog, and cancelling it
            // yields null credentials and ends the loop.
            do {
                tryAgain = false;
                xx_LicenseAPI licenseAPI = new xx_LicenseAPI(this);
                Models.xx_Credentials credentials = GetCredentials();

                if (credentials != null)
                {
                    Models.xx_WebAuthResponse response = licenseAPI.Acquire(credentials);
                    if (response == null || response.Result == null)
                    {
                        throw new Exception("Result was null!");
                    }
                    success = response.Result.Success;
                    errorMessage = response.Result.Message;

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        OnMessage(errorMessage);
                    }

                    // Compares the raw message key from the server, not the translated text.
                    if (errorMessage == INVALID_CREDENTIALS)
                    {
                        ClearRegistry();
                        tryAgain = true;
                    }

                    // Credentials are saved only after a successful reply, so typed credentials
                    // the server rejects are never stored.
                    if (success)
                    {
                        SaveCredentials(credentials);
                    }
                }
            } while (tryAgain == true);

            return success;
        }
    }
}
