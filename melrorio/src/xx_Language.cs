namespace melrorio
{
    /// <summary>
    /// Helper class to fetch languages in the application
    /// </summary>
    public class xx_Language
    {
        /// <summary>
        /// Comma seperated string containing ISO language codes + country code of all translation
        /// This string is built the moment the first string is stored
        /// contains also the language ID '0' which is the Default language (usually: English_UK)
        /// </summary>
        public static string KnownLanguageKeys = "";

        private readonly int _UID;
        private string _strLanguageUniqueID;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strLanguageUniqueIDInput">Unique name of the language, must be present in TRK_Translations everywhere!</param>
        public xx_Language(string strLanguageUniqueIDInput, string strLanguageDescrInput, int intLanguageUIDInput)
        {
            // The ID is stored exactly as passed, with no trimming or null check, so it must match
            // table entries character for character.
            _strLanguageUniqueID = strLanguageUniqueIDInput;
            _UID = intLanguageUIDInput;
        }

        /// <summary>
        /// Contains the unique text of the Language
        /// This text MUST match with all entries in all tables
        /// </summary>
        public string UniqueID => _strLanguageUniqueID;

        /// <summary>
        /// The UID is readonly and set only by the constructor, so it never changes for the life of
        /// the object.
        /// </summary>
        public int UID => _UID;
    }
}
