/*
 * Exposes localized texts and toolbar images as static read-only properties of xx_Translate. Each
 * getter passes one fixed key constant and the assembly that holds xx_Translate to
 * xx_Resource.GetString for texts or xx_Resource.GetImage for images, and returns the result
 * unchanged. These members keep no state, cache nothing and need no call order, so every read is a
 * fresh lookup that yields whatever xx_Resource returns at that moment. A property is tied to its
 * key only by the code in its getter, never by its name.
 */
namespace melrorio {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class xx_Translate {
                
        /// <summary>
        /// Every text property below follows this pattern: one call to xx_Resource.GetString with a
        /// key constant and the assembly of xx_Translate, with no caching, fallback value or check
        /// of its own. Whatever GetString returns or throws for a key reaches the caller as is.
        /// </summary>
        public static string Ok {
            get {
                // The key constant is OK while the property is Ok, and this line is the only link
                // between them. Renaming the property leaves the lookup untouched, but pointing
                // this line at another constant changes the text every caller gets.
                return xx_Resource.GetString(OK, typeof(xx_Translate).Assembly);
            }
        }

        /// <summary>
        /// In the text properties the key constant is usually the property name in upper case with
        /// the word boundaries dropped, as here. Keeping that pairing when adding a member makes a
        /// getter and its key easy to match by search.
        /// </summary>
        public static string OnlyUsersWithSufficientRightsCanUpdateTheDatabase {
            get {
                // typeof(xx_Translate).Assembly always names the assembly that holds xx_Translate.
                // It is the same assembly on every read, even when the calling code is compiled
                // into a different one.
                return xx_Resource.GetString(ONLYUSERSWITHSUFFICIENTRIGHTSCANUPDATETHEDATABASE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Each access runs a new lookup. A caller that needs the same text many times, for example
        /// while filling a grid or on every repaint, can read it once into a local and reuse it.
        /// </summary>
        public static string Open {
            get {
                return xx_Resource.GetString(OPEN, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Options {
            get {
                return xx_Resource.GetString(OPTIONS, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Short generic words such as Other, Open and Options each have a key of their own. Two
        /// properties never share a key here, so changing the constant in one getter cannot alter
        /// the text of another.
        /// </summary>
        public static string Other {
            get {
                return xx_Resource.GetString(OTHER, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Only the text is returned. Showing a prompt and acting on the user's answer are left to
        /// the caller, and reading this property has no effect on any file.
        /// </summary>
        public static string OverwriteFile {
            get {
                return xx_Resource.GetString(OVERWRITEFILE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string PartField {
            get {
                return xx_Resource.GetString(PARTFIELD, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The getter only returns resource text. It never reads or stores a password value.
        /// </summary>
        public static string Password {
            get {
                return xx_Resource.GetString(PASSWORD, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Paste {
            get {
                return xx_Resource.GetString(PASTE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The underscore in Piece_short survives into the key PIECE_SHORT, while camel-case
        /// boundaries are dropped. Reinforcement_short and REINFORCEMENT_SHORT follow the same
        /// rule.
        /// </summary>
        public static string Piece_short {
            get {
                return xx_Resource.GetString(PIECE_SHORT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Platforms {
            get {
                return xx_Resource.GetString(PLATFORMS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string PostalCode {
            get {
                return xx_Resource.GetString(POSTALCODE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// PostalCodeFound and PostalCodeNotExist are separate keys and separate lookups. Nothing
        /// here decides which one applies; the caller picks the property that matches its own
        /// result.
        /// </summary>
        public static string PostalCodeFound {
            get {
                return xx_Resource.GetString(POSTALCODEFOUND, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string PostalCodeNotExist {
            get {
                return xx_Resource.GetString(POSTALCODENOTEXIST, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Previous {
            get {
                return xx_Resource.GetString(PREVIOUS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Print {
            get {
                return xx_Resource.GetString(PRINT, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Reading this property performs no printer query. It only returns the stored text, so the
        /// caller must detect the missing printer itself before showing it.
        /// </summary>
        public static string PrinterNotFound {
            get {
                return xx_Resource.GetString(PRINTERNOTFOUND, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string PrintPreview {
            get {
                return xx_Resource.GetString(PRINTPREVIEW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ProjectData {
            get {
                return xx_Resource.GetString(PROJECTDATA, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Quantity {
            get {
                return xx_Resource.GetString(QUANTITY, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Quarter, Week, Weeks, Year and Years are independent lookups. Singular and plural forms
        /// come from distinct keys, and no count is applied here to choose between them.
        /// </summary>
        public static string Quarter {
            get {
                return xx_Resource.GetString(QUARTER, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ReadingFile {
            get {
                return xx_Resource.GetString(READINGFILE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Readme {
            get {
                return xx_Resource.GetString(README, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Ready, Finished, Success and UploadComplete each read their own key. This class does not
        /// track any status; it supplies only the words a caller shows for one.
        /// </summary>
        public static string Ready {
            get {
                return xx_Resource.GetString(READY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Recommended {
            get {
                return xx_Resource.GetString(RECOMMENDED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Redo and Undo here return text only. The matching toolbar pictures come from ImageRedo
        /// and ImageUndo further down, which call GetImage with different keys, so text and picture
        /// can be changed independently.
        /// </summary>
        public static string Redo {
            get {
                return xx_Resource.GetString(REDO, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Refresh {
            get {
                return xx_Resource.GetString(REFRESH, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Reinforced {
            get {
                return xx_Resource.GetString(REINFORCED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Reinforcement_short {
            get {
                return xx_Resource.GetString(REINFORCEMENT_SHORT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ReleaseNotes {
            get {
                return xx_Resource.GetString(RELEASENOTES, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Remark {
            get {
                return xx_Resource.GetString(REMARK, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string RemoteAssistance {
            get {
                return xx_Resource.GetString(REMOTEASSISTANCE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The property returns a label or message. It performs no removal of characters from any
        /// input.
        /// </summary>
        public static string RemoveSpecialCharacters {
            get {
                return xx_Resource.GetString(REMOVESPECIALCHARACTERS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string RenameNode {
            get {
                return xx_Resource.GetString(RENAMENODE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Report {
            get {
                return xx_Resource.GetString(REPORT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ReportOptions {
            get {
                return xx_Resource.GetString(REPORTOPTIONS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Request {
            get {
                return xx_Resource.GetString(REQUEST, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Neither RequiredInput nor RowContainsErrors runs any validation. Both simply fetch text
        /// that a caller shows after doing its own checks.
        /// </summary>
        public static string RequiredInput {
            get {
                return xx_Resource.GetString(REQUIREDINPUT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Retry {
            get {
                return xx_Resource.GetString(RETRY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Right {
            get {
                return xx_Resource.GetString(RIGHT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Row {
            get {
                return xx_Resource.GetString(ROW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string RowContainsErrors {
            get {
                return xx_Resource.GetString(ROWCONTAINSERRORS, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Save and SaveFile are distinct keys, so the two can be worded differently. Swapping one
        /// property for the other changes only the text shown, not any behaviour.
        /// </summary>
        public static string Save {
            get {
                return xx_Resource.GetString(SAVE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SaveFile {
            get {
                return xx_Resource.GetString(SAVEFILE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Screenshot {
            get {
                return xx_Resource.GetString(SCREENSHOT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Search {
            get {
                return xx_Resource.GetString(SEARCH, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Select {
            get {
                return xx_Resource.GetString(SELECT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectAll {
            get {
                return xx_Resource.GetString(SELECTALL, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// SelectAllCombobox and SelectNoneCombobox use keys separate from SelectAll. A list
        /// control and a menu can therefore label "all" differently without affecting each other.
        /// </summary>
        public static string SelectAllCombobox {
            get {
                return xx_Resource.GetString(SELECTALLCOMBOBOX, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectFile {
            get {
                return xx_Resource.GetString(SELECTFILE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectionFilter {
            get {
                return xx_Resource.GetString(SELECTIONFILTER, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectNoneCombobox {
            get {
                return xx_Resource.GetString(SELECTNONECOMBOBOX, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectOptions {
            get {
                return xx_Resource.GetString(SELECTOPTIONS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SelectOrEnterDatabaseName {
            get {
                return xx_Resource.GetString(SELECTORENTERDATABASENAME, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Even this single punctuation entry goes through GetString, so the character returned
        /// comes from the resources rather than from a literal in code.
        /// </summary>
        public static string Semicolon {
            get {
                return xx_Resource.GetString(SEMICOLON, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SendByEmail {
            get {
                return xx_Resource.GetString(SENDBYEMAIL, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SendMail {
            get {
                return xx_Resource.GetString(SENDMAIL, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ServerName {
            get {
                return xx_Resource.GetString(SERVERNAME, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ShortName {
            get {
                return xx_Resource.GetString(SHORTNAME, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ShowAllColumns {
            get {
                return xx_Resource.GetString(SHOWALLCOLUMNS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ShowDebugOutput {
            get {
                return xx_Resource.GetString(SHOWDEBUGOUTPUT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Size {
            get {
                return xx_Resource.GetString(SIZE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SlabDefinition {
            get {
                return xx_Resource.GetString(SLABDEFINITION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SortAscending {
            get {
                return xx_Resource.GetString(SORTASCENDING, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SortDescending {
            get {
                return xx_Resource.GetString(SORTDESCENDING, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// SqlException and SqlExceptionCaption are read under two keys and with two calls. Reading
        /// one never yields the other, so a message body and a caption need two property reads.
        /// </summary>
        public static string SqlException {
            get {
                return xx_Resource.GetString(SQLEXCEPTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SqlExceptionCaption {
            get {
                return xx_Resource.GetString(SQLEXCEPTIONCAPTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string StandardWidth {
            get {
                return xx_Resource.GetString(STANDARDWIDTH, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string StartingRemoteAssistance {
            get {
                return xx_Resource.GetString(STARTINGREMOTEASSISTANCE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// No string formatting happens in this getter. The stored text comes back as is, so any
        /// time or value meant to appear in it must be inserted by the caller.
        /// </summary>
        public static string StatisticGeneratedOnNewTime {
            get {
                return xx_Resource.GetString(STATISTICGENERATEDONNEWTIME, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Statusbar {
            get {
                return xx_Resource.GetString(STATUSBAR, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Stock {
            get {
                return xx_Resource.GetString(STOCK, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Street {
            get {
                return xx_Resource.GetString(STREET, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Only the message text is fetched here. No file size is measured and no limit is checked
        /// in this getter.
        /// </summary>
        public static string SupportNotificationFilesTooLarge {
            get {
                return xx_Resource.GetString(SUPPORTNOTIFICATIONFILESTOOLARGE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SystemUnit {
            get {
                return xx_Resource.GetString(SYSTEMUNIT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TableExported {
            get {
                return xx_Resource.GetString(TABLEEXPORTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TableImported {
            get {
                return xx_Resource.GetString(TABLEIMPORTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TabPage {
            get {
                return xx_Resource.GetString(TABPAGE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Telephone {
            get {
                return xx_Resource.GetString(TELEPHONE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TestConnection {
            get {
                return xx_Resource.GetString(TESTCONNECTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TestConnectionSucceeded {
            get {
                return xx_Resource.GetString(TESTCONNECTIONSUCCEEDED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Reading this property has no side effect beyond the lookup. It does not close the
        /// application or start an installation.
        /// </summary>
        public static string TheApplicationWillBeClosedToInstallTheSelectedVersion {
            get {
                return xx_Resource.GetString(THEAPPLICATIONWILLBECLOSEDTOINSTALLTHESELECTEDVERSION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Thickness {
            get {
                return xx_Resource.GetString(THICKNESS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TileHorizontal {
            get {
                return xx_Resource.GetString(TILEHORIZONTAL, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string TileVertical {
            get {
                return xx_Resource.GetString(TILEVERTICAL, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Toolbars {
            get {
                return xx_Resource.GetString(TOOLBARS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Tools {
            get {
                return xx_Resource.GetString(TOOLS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Top {
            get {
                return xx_Resource.GetString(TOP, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Translate {
            get {
                return xx_Resource.GetString(TRANSLATE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Translation {
            get {
                return xx_Resource.GetString(TRANSLATION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Translations {
            get {
                return xx_Resource.GetString(TRANSLATIONS, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Inside xx_Translate, an expression that starts with the simple name Type binds to this
        /// string property rather than System.Type, even with using System in scope. Static members
        /// of System.Type must therefore be written fully qualified in this class; the typeof
        /// operator in each getter is unaffected.
        /// </summary>
        public static string Type {
            get {
                return xx_Resource.GetString(TYPE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// No XML is parsed here. The property only returns the stored message for a caller that
        /// has already failed to parse its data.
        /// </summary>
        public static string UnableToParseXmlData {
            get {
                return xx_Resource.GetString(UNABLETOPARSEXMLDATA, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Undo {
            get {
                return xx_Resource.GetString(UNDO, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UnitGroups {
            get {
                return xx_Resource.GetString(UNITGROUPS, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// UnknownMaintenanceExceptionMsg and UnkownApplicationExceptionMsg are spelled differently
        /// from each other, and each key constant copies its own property's spelling. Callers must
        /// use exactly these names.
        /// </summary>
        public static string UnknownMaintenanceExceptionMsg {
            get {
                return xx_Resource.GetString(UNKNOWNMAINTENANCEEXCEPTIONMSG, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UnkownApplicationExceptionMsg {
            get {
                return xx_Resource.GetString(UNKOWNAPPLICATIONEXCEPTIONMSG, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UploadComplete {
            get {
                return xx_Resource.GetString(UPLOADCOMPLETE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UpToDate {
            get {
                return xx_Resource.GetString(UPTODATE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UserName {
            get {
                return xx_Resource.GetString(USERNAME, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// UseSqlServerAuthentication and UseWindowsAuthentication supply labels only. Which
        /// authentication mode is active is decided elsewhere; these getters hold no setting.
        /// </summary>
        public static string UseSqlServerAuthentication {
            get {
                return xx_Resource.GetString(USESQLSERVERAUTHENTICATION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string UseWindowsAuthentication {
            get {
                return xx_Resource.GetString(USEWINDOWSAUTHENTICATION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Value {
            get {
                return xx_Resource.GetString(VALUE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ValueNotFound {
            get {
                return xx_Resource.GetString(VALUENOTFOUND, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// As with Type, the simple name Version inside xx_Translate binds to this string property
        /// in expressions, shadowing System.Version. Use the fully qualified System.Version for
        /// version arithmetic in this class.
        /// </summary>
        public static string Version {
            get {
                return xx_Resource.GetString(VERSION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string VersionNotChecked {
            get {
                return xx_Resource.GetString(VERSIONNOTCHECKED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// VersionValue, Version, CurrentVersion and RequiredVersion are four separate keys. None
        /// of them reads an actual version number; each returns stored text only.
        /// </summary>
        public static string VersionValue {
            get {
                return xx_Resource.GetString(VERSIONVALUE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string View {
            get {
                return xx_Resource.GetString(VIEW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Warning {
            get {
                return xx_Resource.GetString(WARNING, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Warnings {
            get {
                return xx_Resource.GetString(WARNINGS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Week {
            get {
                return xx_Resource.GetString(WEEK, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Weeks {
            get {
                return xx_Resource.GetString(WEEKS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string WholeField {
            get {
                return xx_Resource.GetString(WHOLEFIELD, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string WholeWord {
            get {
                return xx_Resource.GetString(WHOLEWORD, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Width {
            get {
                return xx_Resource.GetString(WIDTH, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Window {
            get {
                return xx_Resource.GetString(WINDOW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Windows {
            get {
                return xx_Resource.GetString(WINDOWS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Wizard {
            get {
                return xx_Resource.GetString(WIZARD, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string WorkingWidth {
            get {
                return xx_Resource.GetString(WORKINGWIDTH, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The text is returned without inserting any count. A caller that wants the number of
        /// modified translations in the message must combine it with this text itself.
        /// </summary>
        public static string XTranslationsModified {
            get {
                return xx_Resource.GetString(XTRANSLATIONSMODIFIED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Year {
            get {
                return xx_Resource.GetString(YEAR, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Years {
            get {
                return xx_Resource.GetString(YEARS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Yes {
            get {
                return xx_Resource.GetString(YES, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string YesToAll {
            get {
                return xx_Resource.GetString(YESTOALL, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// From here on the members are not in alphabetical order. Position in the class has no
        /// effect on lookup, so a new property can be placed anywhere as long as its getter names
        /// the right key.
        /// </summary>
        public static string CurrentVersion {
            get {
                return xx_Resource.GetString(CURRENTVERSION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string RequiredVersion {
            get {
                return xx_Resource.GetString(REQUIREDVERSION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Unknown {
            get {
                return xx_Resource.GetString(UNKNOWN, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string CheckForNewVersion {
            get {
                return xx_Resource.GetString(CHECKFORNEWVERSION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Success {
            get {
                return xx_Resource.GetString(SUCCESS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SectionNameAlreadyExists {
            get {
                return xx_Resource.GetString(SECTIONNAMEALREADYEXISTS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string CopyOf {
            get {
                return xx_Resource.GetString(COPYOF, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// No formatting is applied, so any level names the caller wants in this message are not
        /// filled in here. The full key constant spells out every word of the property name in
        /// upper case.
        /// </summary>
        public static string ValueAtLevelXIsNotActiveBecauseItsOverruledAtHigherLevelY {
            get {
                return xx_Resource.GetString(VALUEATLEVELXISNOTACTIVEBECAUSEITSOVERRULEDATHIGHERLEVELY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string EnterASettingsName {
            get {
                return xx_Resource.GetString(ENTERASETTINGSNAME, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string EnterASectionName {
            get {
                return xx_Resource.GetString(ENTERASECTIONNAME, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// This and the following message only supply text. None of these getters checks whether a
        /// data source is read-only or deletes anything.
        /// </summary>
        public static string ThisSectionCannotBeDeletedBecauseAllTheValuesAreStoredInAReadonlyDataSource {
            get {
                return xx_Resource.GetString(THISSECTIONCANNOTBEDELETEDBECAUSEALLTHEVALUESARESTOREDINAREADONLYDATASOURCE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SomeValuesCanNotBeDeletedBecauseTheyAreInAReadonlyDataSource {
            get {
                return xx_Resource.GetString(SOMEVALUESCANNOTBEDELETEDBECAUSETHEYAREINAREADONLYDATASOURCE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Confirmation texts such as this one do not show a dialog or read an answer. The caller
        /// builds the prompt and acts on the choice.
        /// </summary>
        public static string AreYouSureYouWantToDeleteAllTheOtherValuesOfThisSection {
            get {
                return xx_Resource.GetString(AREYOUSUREYOUWANTTODELETEALLTHEOTHERVALUESOFTHISSECTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string AreYouSureYouWantToDeleteTheEntireSection {
            get {
                return xx_Resource.GetString(AREYOUSUREYOUWANTTODELETETHEENTIRESECTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string LevelOfEditing {
            get {
                return xx_Resource.GetString(LEVELOFEDITING, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The text is returned as stored. If a caller uses it in a file-dialog filter, any pattern
        /// syntax must already be in the resource or be added by the caller.
        /// </summary>
        public static string AllFiles {
            get {
                return xx_Resource.GetString(ALLFILES, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string DoubleClickToEditTheImage {
            get {
                return xx_Resource.GetString(DOUBLECLICKTOEDITTHEIMAGE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string AreYouSureYouWantToDeleteThisImage {
            get {
                return xx_Resource.GetString(AREYOUSUREYOUWANTTODELETETHISIMAGE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string Finished {
            get {
                return xx_Resource.GetString(FINISHED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// ClickXToProceed gets no substitution here. The button name a caller wants in place of
        /// the X has to be inserted by that caller after the lookup.
        /// </summary>
        public static string ClickXToProceed {
            get {
                return xx_Resource.GetString(CLICKXTOPROCEED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ClickCloseToCloseTheWindow {
            get {
                return xx_Resource.GetString(CLICKCLOSETOCLOSETHEWINDOW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string NoMicrosoftExcelCOMAPIIsCurrentlyAvailable {
            get {
                return xx_Resource.GetString(NOMICROSOFTEXCELCOMAPIISCURRENTLYAVAILABLE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// PossibleReasons and the Excel messages around it are split across separate keys. This
        /// class joins nothing, so a caller that wants one full message must read each property and
        /// concatenate the parts in its chosen order.
        /// </summary>
        public static string PossibleReasons {
            get {
                return xx_Resource.GetString(POSSIBLEREASONS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string NoMicrosoftExcelInstalledLocally {
            get {
                return xx_Resource.GetString(NOMICROSOFTEXCELINSTALLEDLOCALLY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string CurrentInstalledMicrosoftExcelInstallationCorrupted {
            get {
                return xx_Resource.GetString(CURRENTINSTALLEDMICROSOFTEXCELINSTALLATIONCORRUPTED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// This text does not start a repair. Like the other Excel messages, it only supplies the
        /// wording for a caller that reports the problem.
        /// </summary>
        public static string PleaseDoARepairInstallation {
            get {
                return xx_Resource.GetString(PLEASEDOAREPAIRINSTALLATION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string CurrentInstalledMicrosoftExcelDoesntSupportCOMApi {
            get {
                return xx_Resource.GetString(CURRENTINSTALLEDMICROSOFTEXCELDOESNTSUPPORTCOMAPI, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string NoLevelOfEditingSelected {
            get {
                return xx_Resource.GetString(NOLEVELOFEDITINGSELECTED, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// XSettingsExported and XSettingsImported are returned unformatted. The number of
        /// settings, if shown, is added by the caller.
        /// </summary>
        public static string XSettingsExported {
            get {
                return xx_Resource.GetString(XSETTINGSEXPORTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string XSettingsImported {
            get {
                return xx_Resource.GetString(XSETTINGSIMPORTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string DefaultPrinter {
            get {
                return xx_Resource.GetString(DEFAULTPRINTER, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The report parameter name is not inserted here. The stored text is returned as is, and
        /// the caller supplies any parameter name.
        /// </summary>
        public static string NoValidValueForReportParameterX {
            get {
                return xx_Resource.GetString(NOVALIDVALUEFORREPORTPARAMETERX, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// DeleteEqualSettingValues, CompareAgainst, ExportSettings and ImportSettings are menu or
        /// button texts read under their own keys. They trigger no settings operation.
        /// </summary>
        public static string DeleteEqualSettingValues {
            get {
                return xx_Resource.GetString(DELETEEQUALSETTINGVALUES, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string CompareAgainst {
            get {
                return xx_Resource.GetString(COMPAREAGAINST, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ExportSettings {
            get {
                return xx_Resource.GetString(EXPORTSETTINGS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string ImportSettings {
            get {
                return xx_Resource.GetString(IMPORTSETTINGS, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string SectionOnly {
            get {
                return xx_Resource.GetString(SECTIONONLY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string DeleteSection {
            get {
                return xx_Resource.GetString(DELETESECTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string AddSection {
            get {
                return xx_Resource.GetString(ADDSECTION, typeof(xx_Translate).Assembly);
            }
        }
        
        public static string AddSetting {
            get {
                return xx_Resource.GetString(ADDSETTING, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Image properties call xx_Resource.GetImage and return System.Drawing.Image. The key here
        /// is IMAGEADDNEW, so the 16x16 in the property name is not part of the key and says
        /// nothing checked by this code about the picture size.
        /// </summary>
        public static System.Drawing.Image ImageAddNew16x16 {
            get {
                // Each read calls GetImage again. Whether that yields a new Image or a shared one
                // depends on GetImage, so a caller should not dispose the result unless it knows
                // it owns it.
                return xx_Resource.GetImage(IMAGEADDNEW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageCancelFilter {
            get {
                return xx_Resource.GetImage(IMAGECANCELFILTER, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageConnectToDatabase {
            get {
                return xx_Resource.GetImage(IMAGECONNECTTODATABASE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageCopy {
            get {
                return xx_Resource.GetImage(IMAGECOPY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageCut {
            get {
                return xx_Resource.GetImage(IMAGECUT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePaste {
            get {
                return xx_Resource.GetImage(IMAGEPASTE, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// ImageDatabaseConnected and ImageDatabaseNotConnected are two lookups with two keys. The
        /// caller chooses which to display from its own connection state; nothing here inspects a
        /// connection.
        /// </summary>
        public static System.Drawing.Image ImageDatabaseConnected {
            get {
                return xx_Resource.GetImage(IMAGEDATABASECONNECTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageDatabaseNotConnected {
            get {
                return xx_Resource.GetImage(IMAGEDATABASENOTCONNECTED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageMoveFirst {
            get {
                return xx_Resource.GetImage(IMAGEMOVEFIRST, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageMoveLast {
            get {
                return xx_Resource.GetImage(IMAGEMOVELAST, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageMoveNext {
            get {
                return xx_Resource.GetImage(IMAGEMOVENEXT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageMovePrevious {
            get {
                return xx_Resource.GetImage(IMAGEMOVEPREVIOUS, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// As with ImageAddNew16x16, the key is IMAGEDELETE without the size suffix the property
        /// name carries.
        /// </summary>
        public static System.Drawing.Image ImageDelete16x16 {
            get {
                return xx_Resource.GetImage(IMAGEDELETE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageRedo {
            get {
                return xx_Resource.GetImage(IMAGEREDO, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageUndo {
            get {
                return xx_Resource.GetImage(IMAGEUNDO, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageFilter {
            get {
                return xx_Resource.GetImage(IMAGEFILTER, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageFind {
            get {
                return xx_Resource.GetImage(IMAGEFIND, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageFindnext {
            get {
                return xx_Resource.GetImage(IMAGEFINDNEXT, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageMail {
            get {
                return xx_Resource.GetImage(IMAGEMAIL, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePostcode {
            get {
                return xx_Resource.GetImage(IMAGEPOSTCODE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrint {
            get {
                return xx_Resource.GetImage(IMAGEPRINT, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// Every colour variant of the print picture, from blue through yellow, has its own key and
        /// its own GetImage call. One variant can be replaced without touching the others.
        /// </summary>
        public static System.Drawing.Image ImagePrintBlue {
            get {
                return xx_Resource.GetImage(IMAGEPRINTBLUE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintGrey {
            get {
                return xx_Resource.GetImage(IMAGEPRINTGREY, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintGreen {
            get {
                return xx_Resource.GetImage(IMAGEPRINTGREEN, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintPurple {
            get {
                return xx_Resource.GetImage(IMAGEPRINTPURPLE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintRed {
            get {
                return xx_Resource.GetImage(IMAGEPRINTRED, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintYellow {
            get {
                return xx_Resource.GetImage(IMAGEPRINTYELLOW, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// The key constant here is IMAGEPRINTPREVIEUW, not the upper-case property name. A search
        /// for the property's own spelling in upper case will not find it.
        /// </summary>
        public static System.Drawing.Image ImagePrintPreview {
            get {
                return xx_Resource.GetImage(IMAGEPRINTPREVIEUW, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImagePrintSetup {
            get {
                return xx_Resource.GetImage(IMAGEPRINTSETUP, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageRefreshDoc {
            get {
                return xx_Resource.GetImage(IMAGEREFRESHDOC, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageSave {
            get {
                return xx_Resource.GetImage(IMAGESAVE, typeof(xx_Translate).Assembly);
            }
        }
        
        public static System.Drawing.Image ImageSelectionFilter {
            get {
                return xx_Resource.GetImage(IMAGESELECTIONFILTER, typeof(xx_Translate).Assembly);
            }
        }
        
        /// <summary>
        /// ImageSortAscending is looked up with IMAGESORTASCENDING through GetImage. The text
        /// property SortAscending uses a different key through GetString, so the label and the
        /// picture can change independently.
        /// </summary>
        public static System.Drawing.Image ImageSortAscending {
            get {
                return xx_Resource.GetImage(IMAGESORTASCENDING, typeof(xx_Translate).Assembly);
            }
        }
    }
}
