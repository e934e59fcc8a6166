/*
 * Supplies localized user-interface text and image names from the assembly's embedded resources.
 * Hundreds of string constants name the resource entries. The static constructor hands the
 * assembly and the resource base name to xx_Resource once, before any static method or property of
 * the class first runs. GetTranslatedResource looks up any key for a given culture and turns a
 * failed lookup into a reported debug failure plus an empty string. Each named property looks up
 * its own fixed key with no culture argument and no exception handling. Nothing is cached here, so
 * every call goes back to xx_Resource.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace melrorio{
    public partial class xx_Translate{
        /// <summary>
        /// Each constant's string value, not its identifier, is the key handed to the lookup. It
        /// must therefore match the resource entry name exactly. Because these are const, the
        /// values are copied into every calling assembly at compile time, so changing one means
        /// rebuilding the callers too. Reading a constant does not trigger the static constructor
        /// below.
        /// </summary>
        public const string ABORT = "Abort";
        public const string ABOUT = "About";
        public const string ABOUTVALUE = "AboutValue";
        public const string ACCESSORIES = "Accessories";
        public const string ADDMARKINGS = "AddMarkings";
        public const string ADDNEW = "AddNew";
        public const string ADDNODE = "AddNode";
        public const string ADDPOSTALCODE = "AddPostalcode";
        public const string ADDPOSTALCODETODATABASE = "AddPostalcodeToDatabase";
        public const string ADDX = "AddX";
        public const string ADVANCED = "Advanced";
        public const string ADVANCEDPROPERTIES = "AdvancedProperties";
        public const string AFTERTHISUPDATEEACHUSERMUSTINSTALLTHELATESTVERSION = "AfterThisUpdateEachUserMustInstallTheLatestVersion";
        public const string ALIGNMENT = "Alignment";
        public const string ALL = "All";
        public const string APPLICATION = "Application";
        public const string APPLY = "Apply";
        public const string APPLYDEFAULTTRANSLATIONS = "ApplyDefaultTranslations";
        public const string ARRANGEICONS = "ArrangeIcons";
        public const string ASAP = "Asap";
        public const string ASSOONASPOSSIBLE = "AsSoonAsPossible";
        public const string ATTACHMENTS = "Attachments";
        public const string BOTTOM = "Bottom";
        public const string BOX = "Box";
        public const string BROWSE = "Browse";
        public const string CANCEL = "Cancel";
        public const string CANCELFILTER = "CancelFilter";
        public const string CANCELINPUT = "CancelInput";
        /// <summary>
        /// Value casing is mixed, as in "CancelInput_title" here and "_short" in several later
        /// keys, and it has to stay as written. Whether the match ignores case is decided inside
        /// xx_Resource, not in this class.
        /// </summary>
        public const string CANCELINPUT_TITLE = "CancelInput_title";
        public const string CANNOTCHECKVERSION = "CannotCheckVersion";
        public const string CASCADE = "Cascade";
        public const string CHANGES = "Changes";
        public const string CHECKINGVERSION = "CheckingVersion";
        public const string CHOOSEMUNICIPALITY = "ChooseMunicipality";
        public const string CHOOSEYOURPOSTALCODE = "ChooseYourPostalCode";
        public const string CITY = "City";
        public const string CLEARALL = "ClearAll";
        public const string CLICKYESTOPROCEED = "ClickYesToProceed";
        public const string CLOSE = "Close";
        public const string CLOSEALL = "CloseAll";
        public const string CODE = "Code";
        public const string COLUMNS = "Columns";
        public const string COMMA = "Comma";
        public const string COMPANY = "Company";
        public const string CONCRETE = "Concrete";
        public const string CONCRETEQUALITY = "ConcreteQuality";
        public const string CONCURRENCYEXCEPTION = "ConcurrencyException";
        public const string CONCURRENCYEXCEPTIONCAPTION = "ConcurrencyExceptionCaption";
        public const string CONFIGBINDING = "ConfigBinding";
        public const string CONFIRM = "Confirm";
        public const string CONNECTED = "Connected";
        public const string CONNECTION = "Connection";
        public const string CONNECTTOADATABASE = "ConnectToADatabase";
        public const string CONTACTHELPDESK = "ContactHelpdesk";
        public const string CONTACTINFO = "ContactInfo";
        public const string CONTENTS = "Contents";
        public const string CONVERSIONVALUE = "ConversionValue";
        public const string COPY = "Copy";
        public const string COULDNOTREADFILE = "CouldNotReadFile";
        public const string COULDNOTSAVEDATA = "CouldNotSaveData";
        public const string COUNT = "Count";
        public const string COUNTRY = "Country";
        public const string COVER = "Cover";
        public const string CUSTOM = "Custom";
        public const string CUSTOMIZE = "Customize";
        public const string CUT = "Cut";
        public const string DATABASE = "Database";
        public const string DATABASEMAINTENANCECANCELED = "DatabaseMaintenanceCanceled";
        public const string DATABASETONEWFORAPPLICATION = "DatabaseToNewForApplication";
        public const string DATABASETOOOLDFORAPPLICATION = "DatabaseTooOldForApplication";
        public const string DATABASEUPDATEREQUIREDTOINSTALLTHELATESTVERSION = "DatabaseUpdateRequiredToInstallTheLatestVersion";
        public const string DATABASEUPTODATE = "DatabaseUpToDate";
        public const string DATATYPE = "DataType";
        public const string DATE = "Date";
        public const string DATETIMEPICKERINPUTDELAY = "DateTimePickerInputDelay";
        public const string DAYS = "Days";
        public const string DBVERSION = "DbVersion";
        public const string DEFAULT = "Default";
        public const string DEFAULTINPUTDELAY = "DefaultInputDelay";
        public const string DELETE = "Delete";
        public const string DELETECURRENTRECORD = "DeleteCurrentRecord";
        public const string DELETENODE = "DeleteNode";
        public const string DELIMITER = "Delimiter";
        public const string DESCRIPTION = "Description";
        public const string DETACHWINDOW = "DetachWindow";
        public const string DETAIL = "Detail";
        public const string DIRECTORYXNOTFOUND = "DirectoryXNotFound";
        public const string DISPLAYCOLUMNHEADERTEXT = "DisplayColumnHeaderText";
        public const string DONTSHOWTHISMESSAGEAGAIN = "DontShowThisMessageAgain";
        public const string DOWNLOAD = "Download";
        public const string DOWNLOADINGPROGRESS = "DownloadingProgress";
        public const string EACHUSERALSOMUSTEXITTHEAPPLICATIONTOUPDATETHEDATABASESUCCESSFULLY = "EachUserAlsoMustExitTheApplicationToUpdateTheDatabaseSuccessfully";
        public const string EDIT = "Edit";
        public const string EDITSCREENSHOT = "EditScreenshot";
        public const string EMAIL = "Email";
        public const string ERROR = "Error";
        public const string ERRORDURINGPRINTOPERATION = "ErrorDuringPrintOperation";
        public const string ERRORNUMBER = "ErrorNumber";
        public const string ERRORS = "Errors";
        public const string EXCECUTEPACKAGE = "ExcecutePackage";
        public const string EXCEEDSMAXLENGTHOF = "ExceedsMaxLengthOf";
        public const string EXCELFILEEXISTS_ASKOVERWRITE = "ExcelFileExists_AskOverwrite";
        public const string EXCELROW = "ExcelRow";
        public const string EXCELWORKSHEETEXISTS_ASKOVERWRITE = "ExcelWorksheetExists_AskOverwrite";
        public const string EXIT = "Exit";
        public const string EXPORT = "Export";
        public const string EXPORTCOMPLETED = "ExportCompleted";
        public const string EXPORTINGTABLE = "ExportingTable";
        public const string EXPORTWIZ_COLUMNS_ALLCOLUMNS = "ExportWiz_Columns_AllColumns";
        public const string EXPORTWIZ_COLUMNS_DESCRIPTION = "ExportWiz_Columns_Description";
        public const string EXPORTWIZ_COLUMNS_TITLE = "ExportWiz_Columns_Title";
        public const string EXPORTWIZ_COLUMNS_VISIBLECOLUMNS = "ExportWiz_Columns_VisibleColumns";
        public const string EXPORTWIZ_FILEFORMAT_CSV = "ExportWiz_FileFormat_CSV";
        public const string EXPORTWIZ_FILEFORMAT_DESCRIPTION = "ExportWiz_FileFormat_Description";
        public const string EXPORTWIZ_FILEFORMAT_TITLE = "ExportWiz_FileFormat_Title";
        public const string EXPORTWIZ_SAVE_DESCRIPTION = "ExportWiz_Save_Description";
        public const string EXPORTWIZ_SAVE_FILTERALLFILES = "ExportWiz_Save_FilterAllFiles";
        public const string EXPORTWIZ_SAVE_FILTERCSV = "ExportWiz_Save_FilterCSV";
        public const string EXPORTWIZ_SAVE_OPENAFTEREXPORT = "ExportWiz_Save_OpenAfterExport";
        public const string EXPORTWIZ_SAVE_SAVEAS = "ExportWiz_Save_SaveAs";
        public const string EXPORTWIZ_SAVE_TITLE = "ExportWiz_Save_Title";
        public const string EXPRESSIONNOTVALID = "ExpressionNotValid";
        public const string EXTENDEDREINFORCEMENT_SHORT = "ExtendedReinforcement_short";
        public const string FAILEDTOCREATEEXCELFILE = "FailedToCreateExcelFile";
        public const string FAXVIAX = "FaxViaX";
        public const string FIELD = "Field";
        public const string FILE = "File";
        public const string FILEALREADYEXISTS = "FileAlreadyExists";
        public const string FILENAME = "FileName";
        public const string FILENAMENEEDED = "FileNameNeeded";
        public const string FILEXNOTFOUND = "FileXNotFound";
        public const string FILEXNOTFOUNDATLOCATIONY = "FileXNotFoundAtLocationY";
        public const string FILTER = "Filter";
        public const string FILTERDELAY = "FilterDelay";
        public const string FILTEREDON = "FilteredOn";
        public const string FIND = "Find";
        public const string FINDNEXT = "FindNext";
        public const string FINDOPTIONS = "FindOptions";
        public const string FINDWHAT = "FindWhat";
        public const string FINISH = "Finish";
        public const string FIRERESISTANCE = "FireResistance";
        public const string FIRERESISTANCE_SHORT = "FireResistance_short";
        public const string FIRSTNAME = "FirstName";
        public const string FKDELETEMESSAGE = "FkDeleteMessage";
        public const string FLOOR = "Floor";
        public const string FLOORS = "Floors";
        public const string FORTERMINALUSERSTHELATESTVERSIONMUSTBEINSTALLEDONTHETERMINALSERVER = "ForTerminalUsersTheLatestVersionMustBeInstalledOnTheTerminalServer";
        public const string GENERAL = "General";
        public const string GENERALEXCEPTION = "GeneralException";
        public const string GENERALEXCEPTIONCAPTION = "GeneralExceptionCaption";
        public const string HEIGHT = "Height";
        public const string HELP = "Help";
        public const string HIDECOLUMN = "HideColumn";
        public const string HOUR = "Hour";
        public const string HOURS = "Hours";
        public const string ID = "Id";
        public const string IGNORE = "Ignore";
        public const string IMPORTCANCELLED = "ImportCancelled";
        public const string IMPORTCOMPLETED = "ImportCompleted";
        public const string IMPORTFAILED = "ImportFailed";
        public const string IMPORTINGTABLE = "ImportingTable";
        public const string INDEX = "Index";
        public const string INPUTNOTUNIQUE = "InputNotUnique";
        public const string INVALIDDATACANCELINPUT = "InvalidDataCancelInput";
        public const string INVALIDHARDWARELICENSE = "InvalidHardwareLicense";
        public const string INVALIDINPUT = "InvalidInput";
        public const string INVALIDSOFTWARELICENSE = "InvalidSoftwareLicense";
        public const string ISO = "Iso";
        public const string ISOLATION = "Isolation";
        public const string LABEL_MERK = "Label_merk";
        public const string LANGUAGE = "Language";
        public const string LAST = "Last";
        public const string LASTUPDATED = "LastUpdated";
        public const string LEFT = "Left";
        public const string LENGTH = "Length";
        public const string LOAD = "Load";
        public const string LOADINGFILES = "LoadingFiles";
        public const string LOADINGSETTINGS = "LoadingSettings";
        public const string LOADSTRING = "LoadString";
        public const string LOGONTOSERVER = "LogonToServer";
        public const string MAILASPDF = "MailAsPdf";
        public const string MAKEPARTIALSCREENSHOT = "MakePartialScreenshot";
        public const string MESSAGE = "Message";
        public const string MESSAGES = "Messages";
        public const string MINUTES_SHORT = "Minutes_short";
        public const string MONTH = "Month";
        public const string MONTHS = "Months";
        public const string MORE = "More";
        public const string MOVE = "Move";
        public const string MOVEFIRST = "MoveFirst";
        public const string MOVELAST = "MoveLast";
        public const string MOVENEXT = "MoveNext";
        public const string MOVEPREVIOUS = "MovePrevious";
        public const string MULTILANGUAGEEDITOR = "MultiLanguageEditor";
        public const string MULTIPLEMUNICIPALITIESFOUND = "MultipleMunicipalitiesFound";
        public const string MUNICIPALITY = "Municipality";
        public const string MUNICIPALITYNOTEXIST = "MunicipalityNotExist";
        public const string NAME = "Name";
        public const string NEWERVERSIONDETECTED = "NewerVersionDetected";
        public const string NEWNOTIFICATION = "NewNotification";
        public const string NEWSUPPORTREQUEST = "NewSupportRequest";
        public const string NEXT = "Next";
        public const string NO = "No";
        public const string NOARTICLENAMEFOUNDATPOSITION = "NoArticleNameFoundAtPosition";
        public const string NOCONNECTION = "NoConnection";
        public const string NODIRECTORYSPECIFIED = "NoDirectorySpecified";
        public const string NODOWNLOADLINKPROVIDEDMSG = "NoDownloadLinkProvidedMsg";
        public const string NOFILESPECIFIED = "NoFileSpecified";
        public const string NOLANGUAGESELECTED = "NoLanguageSelected";
        public const string NONE = "None";
        public const string NOPATHSPECIFIED = "NoPathSpecified";
        public const string NOTCONNECTED = "NotConnected";
        public const string NOTFOUND = "NotFound";
        /// <summary>
        /// The identifier and value drift apart here: the name reads MESSAGESTORE while the key is
        /// "NotificationMessageStoreLocally". Anything that builds keys from identifiers instead of
        /// using the constant would miss the entry.
        /// </summary>
        public const string NOTIFICATIONMESSAGESTORELOCALLY = "NotificationMessageStoreLocally";
        public const string NOTIFICATIONSENDMETHODTEXT = "NotificationSendMethodText";
        public const string NOTOALL = "NoToAll";
        public const string NUMBER = "Number";
        public const string OK = "Ok";
        public const string ONLYUSERSWITHSUFFICIENTRIGHTSCANUPDATETHEDATABASE = "OnlyUsersWithSufficientRightsCanUpdateTheDatabase";
        public const string OPEN = "Open";
        public const string OPTIONS = "Options";
        public const string OTHER = "Other";
        public const string OVERWRITEFILE = "OverwriteFile";
        public const string PARTFIELD = "PartField";
        public const string PASSWORD = "Password";
        public const string PASTE = "Paste";
        public const string PIECE_SHORT = "Piece_short";
        public const string PLATFORMS = "Platforms";
        public const string POSTALCODE = "PostalCode";
        public const string POSTALCODEFOUND = "PostalCodeFound";
        public const string POSTALCODENOTEXIST = "PostalCodeNotExist";
        public const string PREVIOUS = "Previous";
        public const string PRINT = "Print";
        public const string PRINTERNOTFOUND = "PrinterNotFound";
        public const string PRINTPREVIEW = "PrintPreview";
        public const string PROJECTDATA = "ProjectData";
        public const string QUANTITY = "Quantity";
        public const string QUARTER = "Quarter";
        public const string READINGFILE = "ReadingFile";
        public const string README = "Readme";
        public const string READY = "Ready";
        public const string RECOMMENDED = "Recommended";
        public const string REDO = "Redo";
        public const string REFRESH = "Refresh";
        public const string REINFORCED = "Reinforced";
        public const string REINFORCEMENT_SHORT = "Reinforcement_short";
        public const string RELEASENOTES = "ReleaseNotes";
        public const string REMARK = "Remark";
        public const string REMOTEASSISTANCE = "RemoteAssistance";
        public const string REMOVESPECIALCHARACTERS = "RemoveSpecialCharacters";
        public const string RENAMENODE = "RenameNode";
        public const string REPORT = "Report";
        public const string REPORTOPTIONS = "ReportOptions";
        public const string REQUEST = "Request";
        public const string REQUIREDINPUT = "RequiredInput";
        public const string RETRY = "Retry";
        public const string RIGHT = "Right";
        public const string ROW = "Row";
        public const string ROWCONTAINSERRORS = "RowContainsErrors";
        public const string SAVE = "Save";
        public const string SAVEFILE = "SaveFile";
        public const string SCREENSHOT = "Screenshot";
        public const string SEARCH = "Search";
        public const string SELECT = "Select";
        public const string SELECTALL = "SelectAll";
        public const string SELECTALLCOMBOBOX = "SelectAllCombobox";
        public const string SELECTFILE = "SelectFile";
        public const string SELECTIONFILTER = "SelectionFilter";
        public const string SELECTNONECOMBOBOX = "SelectNoneCombobox";
        public const string SELECTOPTIONS = "SelectOptions";
        public const string SELECTORENTERDATABASENAME = "SelectOrEnterDatabaseName";
        public const string SEMICOLON = "Semicolon";
        public const string SENDBYEMAIL = "SendByEmail";
        public const string SENDMAIL = "SendMail";
        public const string SERVERNAME = "ServerName";
        public const string SHORTNAME = "ShortName";
        public const string SHOWALLCOLUMNS = "ShowAllColumns";
        public const string SHOWDEBUGOUTPUT = "ShowDebugOutput";
        public const string SIZE = "Size";
        public const string SLABDEFINITION = "SlabDefinition";
        public const string SORTASCENDING = "SortAscending";
        public const string SORTDESCENDING = "SortDescending";
        public const string SQLEXCEPTION = "SqlException";
        public const string SQLEXCEPTIONCAPTION = "SqlExceptionCaption";
        public const string STANDARDWIDTH = "StandardWidth";
        public const string STARTINGREMOTEASSISTANCE = "StartingRemoteAssistance";
        public const string STATISTICGENERATEDONNEWTIME = "StatisticGeneratedOnNewTime";
        public const string STATUSBAR = "Statusbar";
        public const string STOCK = "Stock";
        public const string STREET = "Street";
        public const string SUPPORTNOTIFICATIONFILESTOOLARGE = "SupportNotificationFilesTooLarge";
        public const string SYSTEMUNIT = "SystemUnit";
        public const string TABLEEXPORTED = "TableExported";
        public const string TABLEIMPORTED = "TableImported";
        public const string TABPAGE = "TabPage";
        public const string TELEPHONE = "Telephone";
        public const string TESTCONNECTION = "TestConnection";
        public const string TESTCONNECTIONSUCCEEDED = "TestConnectionSucceeded";
        public const string THEAPPLICATIONWILLBECLOSEDTOINSTALLTHESELECTEDVERSION = "TheApplicationWillBeClosedToInstallTheSelectedVersion";
        public const string THICKNESS = "Thickness";
        public const string TILEHORIZONTAL = "TileHorizontal";
        public const string TILEVERTICAL = "TileVertical";
        public const string TOOLBARS = "Toolbars";
        public const string TOOLS = "Tools";
        public const string TOP = "Top";
        public const string TRANSLATE = "Translate";
        public const string TRANSLATION = "Translation";
        public const string TRANSLATIONS = "Translations";
        public const string TYPE = "Type";
        public const string UNABLETOPARSEXMLDATA = "UnableToParseXmlData";
        public const string UNDO = "Undo";
        public const string UNITGROUPS = "UnitGroups";
        public const string UNKNOWNMAINTENANCEEXCEPTIONMSG = "UnknownMaintenanceExceptionMsg";
        public const string UNKOWNAPPLICATIONEXCEPTIONMSG = "UnkownApplicationExceptionMsg";
        public const string UPLOADCOMPLETE = "UploadComplete";
        public const string UPTODATE = "UpToDate";
        public const string USERNAME = "UserName";
        public const string USESQLSERVERAUTHENTICATION = "UseSqlServerAuthentication";
        public const string USEWINDOWSAUTHENTICATION = "UseWindowsAuthentication";
        public const string VALUE = "Value";
        public const string VALUENOTFOUND = "ValueNotFound";
        public const string VERSION = "Version";
        public const string VERSIONNOTCHECKED = "VersionNotChecked";
        public const string VERSIONVALUE = "VersionValue";
        public const string VIEW = "View";
        public const string WARNING = "Warning";
        public const string WARNINGS = "Warnings";
        public const string WEEK = "Week";
        public const string WEEKS = "Weeks";
        public const string WHOLEFIELD = "WholeField";
        public const string WHOLEWORD = "WholeWord";
        public const string WIDTH = "Width";
        public const string WINDOW = "Window";
        public const string WINDOWS = "Windows";
        public const string WIZARD = "Wizard";
        public const string WORKINGWIDTH = "WorkingWidth";
        public const string XTRANSLATIONSMODIFIED = "XTranslationsModified";
        public const string YEAR = "Year";
        public const string YEARS = "Years";
        public const string YES = "Yes";
        public const string YESTOALL = "YesToAll";
        /// <summary>
        /// From this entry on, the keys are appended out of alphabetical order. Search the whole
        /// list rather than scanning alphabetically before adding a key, or the same resource name
        /// could end up under two constants.
        /// </summary>
        public const string CURRENTVERSION = "CurrentVersion";
        public const string REQUIREDVERSION = "RequiredVersion";
        public const string UNKNOWN = "Unknown";
        public const string CHECKFORNEWVERSION = "CheckForNewVersion";
        public const string SUCCESS = "Success";
        public const string SECTIONNAMEALREADYEXISTS = "SectionNameAlreadyExists";
        public const string COPYOF = "CopyOf";
        public const string VALUEATLEVELXISNOTACTIVEBECAUSEITSOVERRULEDATHIGHERLEVELY = "ValueAtLevelXIsNotActiveBecauseItsOverruledAtHigherLevelY";
        public const string ENTERASETTINGSNAME = "EnterASettingsName";
        public const string ENTERASECTIONNAME = "EnterASectionName";
        public const string THISSECTIONCANNOTBEDELETEDBECAUSEALLTHEVALUESARESTOREDINAREADONLYDATASOURCE = "ThisSectionCannotBeDeletedBecauseAllTheValuesAreStoredInAReadonlyDataSource";
        public const string SOMEVALUESCANNOTBEDELETEDBECAUSETHEYAREINAREADONLYDATASOURCE = "SomeValuesCanNotBeDeletedBecauseTheyAreInAReadonlyDataSource";
        public const string AREYOUSUREYOUWANTTODELETEALLTHEOTHERVALUESOFTHISSECTION = "AreYouSureYouWantToDeleteAllTheOtherValuesOfThisSection";
        public const string AREYOUSUREYOUWANTTODELETETHEENTIRESECTION = "AreYouSureYouWantToDeleteTheEntireSection";
        public const string LEVELOFEDITING = "LevelOfEditing";
        public const string ALLFILES = "AllFiles";
        public const string DOUBLECLICKTOEDITTHEIMAGE = "DoubleClickToEditTheImage";
        public const string AREYOUSUREYOUWANTTODELETETHISIMAGE = "AreYouSureYouWantToDeleteThisImage";
        public const string FINISHED = "Finished";
        public const string CLICKXTOPROCEED = "ClickXToProceed";
        public const string CLICKCLOSETOCLOSETHEWINDOW = "ClickCloseToCloseTheWindow";
        public const string NOMICROSOFTEXCELCOMAPIISCURRENTLYAVAILABLE = "NoMicrosoftExcelCOMAPIIsCurrentlyAvailable";
        public const string POSSIBLEREASONS = "PossibleReasons";
        public const string NOMICROSOFTEXCELINSTALLEDLOCALLY = "NoMicrosoftExcelInstalledLocally";
        public const string CURRENTINSTALLEDMICROSOFTEXCELINSTALLATIONCORRUPTED = "CurrentInstalledMicrosoftExcelInstallationCorrupted";
        public const string PLEASEDOAREPAIRINSTALLATION = "PleaseDoARepairInstallation";
        public const string CURRENTINSTALLEDMICROSOFTEXCELDOESNTSUPPORTCOMAPI = "CurrentInstalledMicrosoftExcelDoesntSupportCOMApi";
        public const string NOLEVELOFEDITINGSELECTED = "NoLevelOfEditingSelected";
        public const string XSETTINGSEXPORTED = "XSettingsExported";
        public const string XSETTINGSIMPORTED = "XSettingsImported";
        public const string DEFAULTPRINTER = "DefaultPrinter";
        public const string NOVALIDVALUEFORREPORTPARAMETERX = "NoValidValueForReportParameterX";
        public const string DELETEEQUALSETTINGVALUES = "DeleteEqualSettingValues";
        public const string COMPAREAGAINST = "CompareAgainst";
        public const string EXPORTSETTINGS = "ExportSettings";
        public const string IMPORTSETTINGS = "ImportSettings";
        public const string SECTIONONLY = "SectionOnly";
        public const string DELETESECTION = "DeleteSection";
        public const string ADDSECTION = "AddSection";
        public const string ADDSETTING = "AddSetting";
        /// <summary>
        /// The image constants carry keys that often differ from their identifiers. For example,
        /// IMAGEADDNEW is "AddNewHS" and IMAGECOPY is "Copy16x16", so the constant is the only
        /// reliable way to reach the right entry.
        /// </summary>
        public const string IMAGEADDNEW = "AddNewHS";
        public const string IMAGECANCELFILTER = "ImageCancelFilter";
        /// <summary>
        /// This key, "ConnectToDatabase", differs by a single letter from CONNECTTOADATABASE's
        /// "ConnectToADatabase", so the two constants address different entries.
        /// </summary>
        public const string IMAGECONNECTTODATABASE = "ConnectToDatabase";
        public const string IMAGECOPY = "Copy16x16";
        public const string IMAGECUT = "CutHS";
        public const string IMAGEPASTE = "PasteHS";
        public const string IMAGEDATABASECONNECTED = "DatabaseConnected";
        public const string IMAGEDATABASENOTCONNECTED = "DatabaseNotConnected";
        public const string IMAGEMOVEFIRST = "DataContainer_MoveFirstHS";
        public const string IMAGEMOVELAST = "DataContainer_MoveLastHS";
        public const string IMAGEMOVENEXT = "DataContainer_MoveNextHS";
        public const string IMAGEMOVEPREVIOUS = "DataContainer_MovePreviousHS";
        public const string IMAGEDELETE = "DeleteHSRed";
        public const string IMAGEREDO = "Edit_RedoHS";
        public const string IMAGEUNDO = "Edit_UndoHS";
        /// <summary>
        /// Unlike its neighbours, this key includes a file extension, ".ico". Any lookup has to use
        /// it with that suffix intact.
        /// </summary>
        public const string IMAGEFILTER = "FilterHS.ico";
        public const string IMAGEFIND = "FindHS";
        public const string IMAGEFINDNEXT = "FindNextHS";
        public const string IMAGEMAIL = "MailHS";
        public const string IMAGEPOSTCODE = "Postcode";
        public const string IMAGEPRINT = "PrintHS";
        public const string IMAGEPRINTBLUE = "ImagePrintBlue";
        public const string IMAGEPRINTGREY = "ImagePrintGrey";
        public const string IMAGEPRINTGREEN = "ImagePrintGreen";
        public const string IMAGEPRINTPURPLE = "ImagePrintPurple";
        public const string IMAGEPRINTRED = "ImagePrintRed";
        public const string IMAGEPRINTYELLOW = "ImagePrintYellow";
        public const string IMAGEPRINTPREVIEUW = "PrintPreviewHS";
        public const string IMAGEPRINTSETUP = "PrintSetupHS";
        public const string IMAGEREFRESHDOC = "RefreshDocViewHS";
        public const string IMAGESAVE = "saveHS";
        public const string IMAGESELECTIONFILTER = "ImageSelectionFilter";
        public const string IMAGESORTASCENDING = "SortDownHS";
        public const string IMAGESORTDESCENDING = "SortHS";
        public const string IMAGETABLE = "TableHS";
        public const string IMAGEBELNONIXICON16 = "BelnonixIcon16x16";
        public const string IMAGEBELNONIXICON32 = "BelnonixIcon32x32";
        public const string IMAGEBELNONIXICON48 = "BelnonixIcon48x48";
        public const string IMAGETILEHORIZONTAL16X16 = "TileHorizontal16x16";
        public const string IMAGESPLASHLOGO = "VolledigLogo_SplashScreen";
        public const string IMAGEOPTIONS = "optionsHS";
        public const string IMAGESHOWDEBUGOUTPUT = "ShowDebugOutput16x16";
        public const string IMAGETILEVERTICAL16X16 = "ImageTileVertical16x16";
        public const string IMAGETILECASCADE16X16 = "ImageTileCascade16x16";
        public const string IMAGEORDERUP_SMALL = "ImageOrderUp_Small";
        public const string IMAGEORDERDOWN_SMALL = "ImageOrderDown_Small";
        public const string IMAGEERROR = "ImageError";
        public const string IMAGEBROOM16X16 = "ImageBroom16x16";
        public const string IMAGEWARNING = "ImageWarning";
        public const string IMAGEMESSAGE = "ImageMessage";
        public const string IMAGECATEGORIZED16X16 = "ImageCategorized16x16";
        public const string IMAGECLEARALL16X16 = "ImageClearAll16x16";
        public const string IMAGESTARSEL_16X16 = "StarSel_16x16";
        public const string IMAGESTARUNSEL_16X16 = "StarUnSel_16x16";
        public const string IMAGESTARHIGH_16X16 = "StarHigh_16x16";
        public const string IMAGEHIDECOLUMN = "ImageHideColumn";
        public const string IMAGESHOWCOLUMN = "ImageShowColumn";
        public const string IMAGEREADME16X16 = "ImageReadme16x16";
        public const string IMAGECLOSEALL16X16 = "ImageCloseAll16x16";
        public const string IMAGESELECTALL16X16 = "ImageSelectAll16x16";
        public const string IMAGEACCEPT = "ImageAccept";
        public const string IMAGECANCEL = "ImageCancel";
        public const string IMAGEFONTADD = "ImageFontAdd";
        public const string IMAGEFONTADDLIGHT = "ImageFontAddLight";
        public const string IMAGETICK = "ImageTick";
        public const string IMAGECROSS = "ImageCross";
        public const string IMAGEHOURGLASS = "ImageHourglass";
        public const string IMAGERENAME16x16 = "ImageRename16x16";
        public const string IMAGEEXIT16x16 = "ImageExit16x16";
        /// <summary>
        /// These image keys are private. Only code inside xx_Translate can reference them,
        /// including any other partial declaration of the class.
        /// </summary>
        private const string IMAGEVALUEUP16x16 = "ImageValueUp16x16";
        private const string IMAGEVALUEDOWN16x16 = "ImageValueDown16x16";
        private const string IMAGEVALUEEQUAL16x16 = "ImageValueEqual16x16";
        private const string IMAGEDWG16X16 = "ImageDwg16x16";
        private const string IMAGEBOX16X16 = "ImageBox16x16";
        private const string IMAGECRANE16X16 = "ImageCrane16x16";
        public const string IMAGETHUMBSUPGREEN16X16 = "ImageThumbsUpGreen16x16";
        public const string IMAGETHUMBSDOWNRED16X16 = "ImageThumbsDownRed16x16";
        public const string IMAGEQUESTIONYELLOW16X16 = "ImageQuestionYellow16x16";
        private const string INPUTDELAYTIMER16X16 = "ImageInputDelayTimer16x16";
        /// <summary>
        /// The icon constants follow the same pattern, with keys such as "xx_Ts" used exactly as
        /// they stand.
        /// </summary>
        public const string ICONTS = "xx_Ts";
        public const string ICONFILTER = "IconFilter";
        public const string ICONSUPPORTREQUEST = "SupportRequest";
        /// <summary>
        /// The runtime runs this once, before the first call to any static method or property of
        /// the class. If Init throws, the runtime raises TypeInitializationException, and every
        /// later use of xx_Translate fails for the life of the application domain.
        /// </summary>
        static xx_Translate(){
				// Passes this assembly together with "melrorio.Properties.Resources", which
				// follows the .NET convention of default namespace, folder and file name for an
				// embedded resource file. Every later GetString call in the class relies on this
				// setup having happened first.
				xx_Resource.Init(typeof(xx_Translate).Assembly, "melrorio.Properties.Resources");
        }
        /// <summary>
        /// Looks up an arbitrary key for an explicit culture, in contrast to the fixed-key
        /// properties below. For example, GetTranslatedResource(xx_Translate.ABOUT, new
        /// CultureInfo("fr-FR")) passes the key "About" and the French culture to xx_Resource. A
        /// null ci or a key with no entry is handled however xx_Resource handles it.
        /// </summary>
        public static string GetTranslatedResource(string key, CultureInfo ci){
            // Starting from the empty string means a caught exception still returns a non-null
            // value. On failure the caller receives "" and cannot tell it apart from an entry that
            // is genuinely empty.
            string result = string.Empty;

				// Every exception type is caught, so a failed lookup never propagates out of this
				// method.
				try{
					result = xx_Resource.GetString(key, ci, typeof(xx_Translate).Assembly);// -> GETRESOURCE(key, [Thread.CurrentThread.CurrentUICulture -> OverRule by given ci])
				} catch (Exception ex) {
					// Reports the failure with a message, the number 78021 and the exception, all
					// passed through unchanged. Execution then continues to the return below with
					// result still empty.
					xx_Debug.Fail("Could not get translated resource", 78021, ex);
				}

            // Returns either the looked-up text or the initial empty string if the lookup threw.
            return result;
        }
        

        /// <summary>
        /// 	Translates a single string.
        /// 	Usage: LabelTest.Text = xx_Translate.Test;
        /// </summary>
        public static string Abort{
            // getter
            get{
                // Every property getter follows this pattern: its own constant key and the
                // assembly, with no culture argument and no try/catch. An exception from
                // xx_Resource therefore reaches the caller, unlike in GetTranslatedResource. Which
                // culture applies is decided inside xx_Resource; to force one, call
                // GetTranslatedResource(ABORT, ci) instead.
                return xx_Resource.GetString(ABORT, typeof(xx_Translate).Assembly);
            }
        }
        public static string About{
            // getter
            get{
                // Reads the key "About" on every access. Nothing is stored, so a culture change
                // made elsewhere takes effect on the next read.
                return xx_Resource.GetString(ABOUT, typeof(xx_Translate).Assembly);
            }
        }
        public static string AboutValue{
            // getter
            get{
                // "AboutValue" is a separate entry from "About", and the two are looked up
                // independently of each other.
                return xx_Resource.GetString(ABOUTVALUE, typeof(xx_Translate).Assembly);
            }
        }
        public static string Accessories{
            // getter
            get{
                // The property name, the constant and the key value all line up here
                // ("Accessories"). Keep them matched when adding properties so a getter and its
                // key can be found by name.
                return xx_Resource.GetString(ACCESSORIES, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddMarkings{
            // getter
            get{
                // Same lookup as the other getters, using the key "AddMarkings".
                return xx_Resource.GetString(ADDMARKINGS, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddNew{
            // getter
            get{
                // Reads "AddNew", which is a text entry. The image for the same action is the
                // separate key held by IMAGEADDNEW, "AddNewHS".
                return xx_Resource.GetString(ADDNEW, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddNode{
            // getter
            get{
                // Reads "AddNode". DELETENODE and RENAMENODE have constants but no property in
                // this listing, so their text is reachable through GetTranslatedResource.
                return xx_Resource.GetString(ADDNODE, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddPostalcode{
            // getter
            get{
                // The key is "AddPostalcode" with a lowercase c, while POSTALCODE holds
                // "PostalCode". The spelling must match the resource entry exactly as each
                // constant stores it.
                return xx_Resource.GetString(ADDPOSTALCODE, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddPostalcodeToDatabase{
            // getter
            get{
                // "AddPostalcodeToDatabase" is its own entry and is not built from
                // "AddPostalcode"; each of the two is fetched separately.
                return xx_Resource.GetString(ADDPOSTALCODETODATABASE, typeof(xx_Translate).Assembly);
            }
        }
        public static string AddX{
            // getter
            get{
                // Returns the stored text for "AddX" as is. This getter performs no formatting or
                // substitution, so any further composition of the string is up to the caller.
                return xx_Resource.GetString(ADDX, typeof(xx_Translate).Assembly);
            }
        }
        public static string Advanced{
            // getter
            get{
                // Reads "Advanced", which is independent of "AdvancedProperties" below. Changing
                // one resource entry does not affect the other.
                return xx_Resource.GetString(ADVANCED, typeof(xx_Translate).Assembly);
            }
        }
        public static string AdvancedProperties{
            // getter
            get{
                // Reads "AdvancedProperties". To add another translated property, declare its
                // constant above, add a getter following this same pattern, and make sure the
                // resource file has an entry with exactly that key.
                return xx_Resource.GetString(ADVANCEDPROPERTIES, typeof(xx_Translate).Assembly);
            }
        }
    }
}
