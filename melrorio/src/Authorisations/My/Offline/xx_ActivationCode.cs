/*
 * Turns a pasted activation code into offline license entries and checks it before use. The code
 * is an AES-encrypted JSON array wrapped in start and end markers; Convert strips the markers,
 * decrypts with the class's fixed key and IV, and deserializes the entries. Validate requires both
 * markers, at least one entry, the caller's session id on every entry, and at least one entry
 * checked fewer than MAX_CODE_AGE days ago. It throws an Exception with a message on the first
 * failed check and returns true only when all pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace melrorio.Authorisations.My.Offline
{
    class xx_ActivationCode
    {
        private static string ky = xx_Convert.Base64ToString("ACTIVATION_KEY_BASE64_PLACEHOLDER");
        private static string IV = xx_Convert.Base64ToString("ACTIVATION_IV_BASE64_PLACEHOLDER");

        private static string CODE_START_MARKER = "<-----";
        private static string CODE_END_MARKER = "----->";
        private static int MAX_CODE_AGE = 30; //in days

        /// <summary>
        /// Markers are optional here because Replace removes them wherever they occur. Decryption
        /// or JSON errors propagate to the caller as exceptions.
        /// </summary>
        internal static Models.xx_OfflineLicense[] Convert(string activationCode)
        {
            Models.xx_OfflineLicense[] offlineLicenses;

            activationCode = activationCode.Replace(CODE_START_MARKER, string.Empty).Replace(CODE_END_MARKER, string.Empty);
            offlineLicenses = JsonConvert.DeserializeObject<List<Models.xx_OfflineLicense>>(xx_Crypto.DecryptAES(ky, IV, activationCode, 128, 128, System.Security.Cryptography.PaddingMode.PKCS7)).ToArray();

            return offlineLicenses;
        }

        internal static bool Validate(string sessionId, string activationCode)
        {
            if(string.IsNullOrEmpty(activationCode))
            {
                throw new Exception("Request code is empty!");
            }

            if (!activationCode.StartsWith(CODE_START_MARKER) || !activationCode.EndsWith(CODE_END_MARKER))
            {
                throw new Exception("Invalid request code. Code incomplete.");
            }

            activationCode = activationCode.Replace(CODE_START_MARKER, string.Empty).Replace(CODE_END_MARKER, string.Empty);

            Models.xx_OfflineLicense[] licenses = Convert(activationCode);

            if(licenses==null|| licenses.Length==0)
            {
                throw new Exception("Request code does not contain license info");
            }

            bool sessionsMatch = true;

            // One mismatching entry rejects the whole code, not just that entry.
            foreach(Models.xx_OfflineLicense license in licenses)
            {
                if(license.SessionId!=sessionId)
                {
                    sessionsMatch = false;
                }
            }
            if(!sessionsMatch)
            {
                throw new Exception("Request code contains licenses for other user/machine.");
            }

            //check creation date
            bool tooOld = true;
            // One fresh entry is enough. Example: today 31 Mar, an entry checked 2 Mar gives 29
            // days, under 30, so the code passes; checked 1 Mar gives 30 and fails unless another
            // entry is newer.
            foreach(Models.xx_OfflineLicense license in licenses)
            {
                DateTime dateChecked = license.DateChecked.Date;
                DateTime today = DateTime.Now.ToUniversalTime().Date;
                TimeSpan span = today - dateChecked;

                if(span.TotalDays<MAX_CODE_AGE)
                {
                    tooOld = false;
                    break;
                }
            }

            if(tooOld)
            {
                throw new Exception("Request code expired. New request must be < 30 days old!");
            }


            return true;
        }
    }
}
