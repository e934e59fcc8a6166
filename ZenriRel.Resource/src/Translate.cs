/*
 * Supplies localized interface text and embedded images from the resources of its own assembly,
 * keyed by the string constants it declares. The constructor records the thread's UI culture and
 * calls SetLanguage, which initializes the resource helper and asks GetLanguage to read the
 * "Language" settings entry, map a one-letter legacy code to a culture name and build the
 * CultureInfo kept in m_cultureInfoUi. Each text property hands its constant to GetString, which
 * looks the key up in that culture or, while none is chosen, in the thread's UI culture. The image
 * properties fetch bitmaps and icons by key with no culture.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using melrorio.Settings.Legacy;

namespace ZenriRel.Resource
{
    /// <summary>
    /// Exposed to COM with an automatically generated dual interface, so the instance properties
    /// and methods are reachable from late-bound callers as well. Each instance reads the settings
    /// itself when constructed, so two instances created before and after a change to the stored
    /// language hold different cultures.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Translate
    {
        /// <summary>
        /// Culture used by GetString and GetTranslation and reported by ApplicationLanguage and
        /// IntApplicationLanguage. It stays null when the settings store cannot be opened, because
        /// GetLanguage then returns null. In that state lookups follow the thread's UI culture, the
        /// two language properties report "en" and 9, and every SetLanguage() call reads the
        /// settings again.
        /// </summary>
        private CultureInfo m_cultureInfoUi;
        /// <summary>
        /// UI culture of the constructing thread, captured before SetLanguage runs so ResetLanguage
        /// has a value to put back. No method here assigns any other culture to a thread;
        /// ResetLanguage is the only writer of CurrentUICulture.
        /// </summary>
        private CultureInfo m_prevCulture;

        /// <summary>
        /// Resource keys. Each value is the exact entry name passed to the resource helper, and the
        /// matching property further down passes it to GetString. Because they are public, callers
        /// can also pass a key straight to GetString or GetTranslation. Changing a value changes
        /// which resource entry is read, so it must match the entry name character for character.
        /// </summary>
        public const string ABORT = "Abort";
        public const string ABOVE = "Above";
        public const string ABSSTRAIGHT = "AbsStraight";
        public const string ACCESSORIES = "Accessories";
        public const string ACCESSORIESADDED = "AccessoriesAdded";
        public const string ACCESSORY = "Accessory";
        public const string ACCNORM = "AccNorm";
        public const string ACCORDINGPILE = "AccordingPile";
        public const string ACTIVEFLOOR = "ActiveFloor";
        public const string ADD = "Add";
        public const string ADDED = "Added";
        public const string ADDITIONALWARNINGS = "AdditionalWarnings";
        public const string ADDPREFABSTACK = "AddPrefabStack";
        public const string ADDREGION = "AddRegion";
        public const string ADDRESS = "Address";
        public const string ADJUSTPILELENGTHBYCONTENTS = "AdjustPileLengthByContents";
        public const string ADJUSTPILELENGTHTOPLATELENGTH = "AdjustPileLengthToPlateLength";
        public const string ADJUSTPOSITIONS = "AdjustPositions";
        public const string ADJUSTPOSITIONSTYPE = "AdjustPositionsType";
        public const string ALERTINNERHOLES = "AlertInnerHoles";
        public const string ALERTNUMBERDATABASENODRAWID = "AlertNumberDatabaseNoDrawId";
        public const string ALERTNUMBERDATABASENOTOPENED = "AlertNumberDatabaseNotOpened";
        public const string ALERTNUMBERDATABASENOTSUFFIC = "AlertNumberDatabaseNotSuffic";
        public const string ALERTNUMBERDATABASENOTUPDATED = "AlertNumberDatabaseNotUpdated";
        public const string ALL = "All";
        public const string ALLFILES = "AllFiles";
        public const string ALTERNATINGWIDTHS = "AlternatingWidths";
        public const string ALWAYS = "Always";
        public const string ANGLE = "Angle";
        public const string ARC = "Arc";
        public const string AREA = "Area";
        public const string AREACONTOUR = "AreaContour";
        public const string AREANONPLANAR = "AreaNonPlanar";
        public const string AREYOUSUREYOUWANTTOCLEARCARGO = "AreYouSureYouWantToClearCargo";
        public const string AREYOUSUREYOUWANTTOCLEARPILEX = "AreYouSureYouWantToClearPileX";
        public const string AREYOUSUREYOUWANTTOCONTINUE = "AreYouSureYouWantToContinue";
        public const string AREYOUSUREYOUWANTTOOPTIMIZECARGO_NOASSEMLBYORDER = "AreYouSureYouWantToOptimizeCargo_NoAssemlbyOrder";
        public const string ARTICLES = "Articles";
        public const string ASSEMBLY = "Assembly";
        public const string ASSEMBLYGROUP = "AssemblyGroup";
        public const string ASSEMBLYGROUPORDER = "AssemblyGroupOrder";
        public const string ASSEMBLYGROUPS = "AssemblyGroups";
        /// <summary>
        /// These five keys share the "AssemblyGroupType_" prefix that GetAssemlbyGroupTypeName puts
        /// in front of a class name. A class name of "TSB_Slab" therefore reaches the same entry as
        /// ASSEMBLYGROUPTYPE_TSB_SLAB, though through a helper overload that takes no culture.
        /// </summary>
        public const string ASSEMBLYGROUPTYPE_ACDBPOLYLINE = "AssemblyGroupType_AcDbPolyLine";
        public const string ASSEMBLYGROUPTYPE_TSB_HOLE = "AssemblyGroupType_TSB_Hole";
        public const string ASSEMBLYGROUPTYPE_TSB_PLATE = "AssemblyGroupType_TSB_Plate";
        public const string ASSEMBLYGROUPTYPE_TSB_SLAB = "AssemblyGroupType_TSB_Slab";
        public const string ASSEMBLYGROUPTYPE_TSB_SUPPORT = "AssemblyGroupType_TSB_Support";
        public const string ASSEMBLYORDER = "AssemblyOrder";
        public const string AUTOMATIC = "Automatic";
        public const string AVAILABLEBLOCKS = "AvailableBlocks";
        public const string AXLE = "Axle";
        public const string AXLELOADS = "AxleLoads";
        public const string AXLES = "Axles";
        public const string BARFORCE = "BarForce";
        public const string BEAM = "Beam";
        public const string BEARING = "Bearing";
        public const string BEGIN = "Begin";
        public const string BELOW = "Below";
        public const string BLOCK = "Block";
        public const string BLOCKFROMCURRENTDRAWING = "BlockFromCurrentDrawing";
        public const string BLOCKHEIGHT = "BlockHeight";
        public const string BLOCKNAME = "BlockName";
        public const string BLOCKSIZE = "BlockSize";
        public const string BLOCKTYPE = "BlockType";
        public const string BOTTOM = "Bottom";
        public const string BOTTOMTOTOP = "BottomToTop";
        public const string BRACKETLENGTH = "BracketLength";
        public const string BYANGLE = "ByAngle";
        public const string BYAREA = "ByArea";
        public const string BYCARGO = "ByCargo";
        public const string BYENDSOL = "ByEndSol";
        public const string BYFLOOR = "ByFloor";
        public const string BYPROJECT = "ByProject";
        public const string BYSETTING = "BySetting";
        public const string BYUSER = "ByUser";
        public const string CALCTYPE = "CalcType";
        public const string CALCULATETARGETWEIGHT = "CalculateTargetWeight";
        public const string CALCULATION = "Calculation";
        public const string CALENDAR = "Calendar";
        public const string CANCEL = "Cancel";
        public const string CAPS = "Caps";
        public const string CARGO = "Cargo";
        public const string CARGOES = "Cargoes";
        public const string CARGONRFOUND = "CargoNrFound";
        public const string CARGOPLANNER = "CargoPlanner";
        public const string CARGOTREEVIEW = "CargoTreeview";
        public const string CARRYING = "Carrying";
        public const string CASTEDREGION = "CastedRegion";
        public const string CATALOG = "Catalog";
        public const string CHANNELS = "Channels";
        public const string CHECKREINFORCEMENT = "CheckReinforcement";
        public const string CHOOSEPROJ = "ChooseProj";
        public const string CIBELCOR = "Cibelcor";
        public const string CITY = "City";
        public const string CLASHESDETECTEDOF = "ClashesDetectedOf";
        public const string CLEAR = "Clear";
        public const string CLOSE = "Close";
        public const string COLOR = "Color";
        public const string COMMENT = "Comment";
        public const string COMPLETED = "Completed";
        public const string CONCRETE = "Concrete";
        public const string CONCRETEQUALITY = "ConcreteQuality";
        public const string CONTOUR = "Contour";
        public const string CONTRACTOR = "Contractor";
        public const string COPYTO = "CopyTo";
        public const string COUNT = "Count";
        public const string COVER = "Cover";
        public const string COVERALONG = "CoverAlong";
        public const string COVERSTEEL = "CoverSteel";
        public const string COVERUP = "CoverUp";
        public const string CREATE = "Create";
        public const string CURRENT = "Current";
        public const string CURRENTFLOOR = "CurrentFloor";
        public const string CUSTOM = "Custom";
        public const string CUSTOMER = "Customer";
        public const string CUT = "Cut";
        public const string CUTOFF = "CutOff";
        public const string CUTOFFTYPE = "CutOffType";
        public const string DATE = "Date";
        public const string DEADLINE = "Deadline";
        public const string DEADLINETYPE = "DeadlineType";
        public const string DEFINEFLOOR = "DefineFloor";
        public const string DEFLECTION = "Deflection";
        public const string DEFSUPPORT = "DefSupport";
        public const string DESCRIPTION = "Description";
        public const string DETAILS = "Details";
        public const string DIAMETER = "Diameter";
        public const string DIRECTION = "Direction";
        public const string DISPATCHREINFORCEMENT = "DispatchReinforcement";
        public const string DISTANCEBETWEEN = "DistanceBetween";
        public const string DISTANCEFROM = "DistanceFrom";
        public const string DOSSIER = "Dossier";
        public const string DOWN = "Down";
        public const string DOYOUALSOWANTTODELETETHESTACKS = "DoYouAlsoWantToDeleteTheStacks";
        public const string DOYOUWANTTODELETEPILEX = "DoYouWantToDeletePileX";
        public const string DOYOUWANTTOSELECTATHENEWLOCATIONOFTHEFILE = "DoYouWantToSelectATheNewLocationOfTheFile";
        public const string DOYOUWANTTOSTACKTHEMAGAIN = "DoYouWantToStackThemAgain";
        public const string DOYOUWANTTOUPDATETHEBLOCKDEFINITIONFROMTHEREFERENCEDRAWINGLOCATEDAT = "DoYouWantToUpdateTheBlockDefinitionFromTheReferenceDrawingLocatedAt";
        public const string DRAWAREA = "DrawArea";
        /// <summary>
        /// Two-letter culture names such as this one have three uses. GetLanguage and the
        /// drawing-language methods assign them when they translate a one-letter legacy code,
        /// CultureInfo accepts them as neutral culture names, and the lower-case property of the
        /// same name uses them as a resource key. The others are EN, RU, ES, FR, PL and PT, and
        /// they sit at their alphabetical places in this list.
        /// </summary>
        public const string NL = "nl";
        public const string EDIT = "Edit";
        public const string EDITAREA = "EditArea";
        public const string EDITASSEMBLYGROUPORDER = "EditAssemblyGroupOrder";
        public const string EDITCARGO = "EditCargo";
        public const string EDITPILE = "EditPile";
        public const string EDITSEGMENT = "EditSegment";
        public const string EDITTYPES = "EditTypes";
        public const string ELECTRBOX = "ElectrBox";
        public const string ELEMENTPLANNED = "ElementPlanned";
        public const string ELEMENTSDELIVERED = "ElementsDelivered";
        public const string ELEMENTSNOCARGO = "ElementsNoCargo";
        public const string ELEMENTSPRODUCED = "ElementsProduced";
        public const string ELEVATION = "Elevation";
        public const string END = "End";
        public const string ENDPOINT = "EndPoint";
        public const string ENDSOLS = "EndSols";
        /// <summary>
        /// Fallback culture name. GetLanguage presets its result to it before reading the settings.
        /// Every catch that cannot build a requested culture substitutes new CultureInfo(EN), and
        /// ApplicationLanguage returns it while no culture is chosen.
        /// </summary>
        public const string EN = "en";
        public const string ENTERDIAMETER = "EnterDiameter";
        public const string ENTITIESTOSTACK = "EntitiesToStack";
        public const string ENVIRONCLASS = "EnvironClass";
        /// <summary>
        /// A resource key only; "Er" is not among the culture names assigned by the language
        /// mapping.
        /// </summary>
        public const string ER = "Er";
        public const string ERROR = "Error";
        public const string ERRORADDING = "ErrorAdding";
        public const string ERRORCHECKNUMBERING = "ErrorCheckNumbering";
        public const string ERRORCHOOSEAREA = "ErrorChooseArea";
        public const string ERRORCHOOSEFLOOR = "ErrorChooseFloor";
        public const string ERRORCOPYRECESSAREA = "ErrorCopyRecessArea";
        public const string ERRORDWGFILE = "ErrorDwgFile";
        public const string ERRORMAXREINF = "ErrorMaxReinf";
        public const string ERRORMERGING = "ErrorMerging";
        public const string ERRORMINREINF = "ErrorMinReinf";
        public const string ERRORNUMBERING = "ErrorNumbering";
        public const string ERRORNUMBERINGNEGATIVE = "ErrorNumberingNegative";
        public const string ERRORREINF = "ErrorReinf";
        public const string ERRORTHICKNESS = "ErrorThickness";
        public const string ERRORVALIDFLOOR = "ErrorValidFloor";
        public const string ERRORXMLNUMBERING = "ErrorXmlNumbering";
        public const string EXACT = "Exact";
        public const string EXCEEDS = "Exceeds";
        public const string EXCLUSIVE = "Exclusive";
        public const string EXPLODE = "Explode";
        public const string EXPORTCARGOS = "ExportCargos";
        public const string EXPORTINGCARGO = "ExportingCargo";
        public const string EXPOSURE = "Exposure";
        public const string EXTRAINFO = "ExtraInfo";
        public const string EXTREINF = "ExtReinf";
        public const string EXTREINFLENGTH = "ExtReinfLength";
        public const string FASE = "Fase";
        public const string FASETYPE = "FaseType";
        public const string FILES = "Files";
        public const string FILEXNOTFOUNDATLOCATION = "FileXNotFoundAtLocation";
        public const string FILLCARGO = "FillCargo";
        public const string FILLCARGOES = "FillCargoes";
        public const string FILLCARGOWITHSIMILARPILES = "FillCargoWithSimilarPiles";
        public const string FINISHING = "Finishing";
        public const string FIRECLASS = "FireClass";
        public const string FITPLATE = "FitPlate";
        public const string FIXED = "Fixed";
        public const string FLOOR = "Floor";
        public const string FLOORDATA = "FloorData";
        public const string FLOORTHICK = "FloorThick";
        public const string FLOORTYPE = "FloorType";
        public const string FRACTIONTYPE = "FractionType";
        /// <summary>
        /// Resource key for a piece of text; the culture for French comes from FR ("fr"), not from
        /// this value.
        /// </summary>
        public const string FRENCH = "French";
        public const string FROM = "From";
        public const string FRONT = "Front";
        public const string FRONTAXLE = "FrontAxle";
        public const string FRONTAXLELOAD = "FrontAxleLoad";
        public const string FULLPLATEWIDTH = "FullPlateWidth";
        public const string GENERAL = "General";
        public const string GENERALLY = "Generally";
        public const string GEOMRECESSFOUND = "GeomRecessFound";
        /// <summary>
        /// Resource key only; the language mapping has no letter that produces a German culture,
        /// although GetDrawingLanguage accepts "de" as a culture name.
        /// </summary>
        public const string GERMAN = "German";
        public const string GIRDER = "Girder";
        public const string GIRDERS = "Girders";
        public const string GLOBAL = "Global";
        public const string GRAVITYPOINTS = "GravityPoints";
        public const string GROSSAREA = "GrossArea";
        public const string HAMMERHEADS = "HammerHeads";
        public const string HANGERS = "Hangers";
        public const string HASBRACKET = "HasBracket";
        public const string HEIGHT = "Height";
        public const string HOH = "Hoh";
        public const string HORIZONTAL = "Horizontal";
        public const string HYDROFUGE = "Hydrofuge";
        public const string IGNORE = "Ignore";
        public const string INCLUSIVE = "Inclusive";
        public const string INDEX = "Index";
        public const string INDIVIDUAL = "Individual";
        public const string INSERT = "Insert";
        public const string INSERTAFTER = "InsertAfter";
        public const string INSERTBEAMAFTER = "InsertBeamAfter";
        public const string INSERTBEAMBEFORE = "InsertBeamBefore";
        public const string INSERTBLOCKAFTER = "InsertBlockAfter";
        public const string INSERTBLOCKBEFORE = "InsertBlockBefore";
        public const string INSERTCOPIEDITEMS = "InsertCopiedItems";
        public const string INSERTPOINTS = "InsertPoints";
        public const string INSERTSIMILARBEAM = "InsertSimilarBeam";
        public const string INSERTSIMILARBLOCK = "InsertSimilarBlock";
        public const string INSERTSLAB = "InsertSlab";
        public const string INTERDISTANCE = "Interdistance";
        public const string INVALIDPOINT = "InvalidPoint";
        public const string INVERT = "Invert";
        public const string ISOLATION = "Isolation";
        public const string LABEL = "Label";
        /// <summary>
        /// Used in two places. SetLanguage passes it to GetLanguage as the name of the settings
        /// entry that holds the chosen language, and the Language property passes it to GetString
        /// as a resource key. Changing the value affects both, and settings stored under the old
        /// entry name would no longer be read.
        /// </summary>
        public const string LANGUAGE = "Language";
        public const string LARGEGEOMRECESSFOUND = "LargeGeomRecessFound";
        public const string LATIT = "Latit";
        public const string LATITUDINAL = "Latitudinal";
        public const string LAYERFILTER = "LayerFilter";
        public const string LAYORDER = "LayOrder";
        public const string LAYOUTDIRECTION = "LayoutDirection";
        public const string LAYOUTPLAN = "Layoutplan";
        public const string LEFT = "Left";
        public const string LEFTBRACKET = "LeftBracket";
        public const string LEFTOVERLAY = "LeftOverlay";
        public const string LEFTSTAY = "LeftStay";
        public const string LEFTTORIGHT = "LeftToRight";
        public const string LENGTH = "Length";
        public const string LENGTH_SHORT = "Length_short";
        public const string LENGTHDIFFERENCEFORBOTTOM = "LengthDifferenceForBottom";
        public const string LENGTHOFSTACKTOSHORT = "LengthOfStackToShort";
        public const string LENGTHTOT = "LengthTot";
        public const string LEVELSINNEIGHBORGSTACKS = "LevelsInNeighborgStacks";
        public const string LIBFILEEMPTY = "LibFileEmpty";
        public const string LIFTERS = "Lifters";
        public const string LINE = "Line";
        public const string LINEFORCE = "LineForce";
        public const string LOAD = "Load";
        public const string LOADMOBILE = "LoadMobile";
        public const string LOADOUTSIDEAREA = "LoadOutsideArea";
        public const string LOADPERAXLE = "LoadPerAxle";
        public const string LOADPERM = "LoadPerm";
        public const string LOADPOINTOUTSIDE = "LoadPointOutside";
        public const string LOCKED = "Locked";
        public const string LONGCUT = "LongCut";
        public const string LONGESTSEGMENT = "LongestSegment";
        public const string LONGIT = "Longit";
        public const string LONGITUDINAL = "Longitudinal";
        public const string LOWER = "Lower";
        public const string LVLNR = "LvlNr";
        public const string MANUAL = "Manual";
        public const string MANUALENTITYSELECTION = "ManualEntitySelection";
        public const string MANUALPATHSELECTION = "ManualPathSelection";
        public const string MARK = "Mark";
        public const string MATERIAL = "Material";
        public const string MAX = "Max";
        public const string MAXANGLEBEARING = "MaxAngleBearing";
        public const string MAXAXLELOAD = "MaxAxleLoad";
        public const string MAXAXLELOAD_INFO = "MaxAxleLoad_info";
        public const string MAXCARGOWEIGHT = "MaxCargoWeight";
        public const string MAXDIFFERENCEWITHBOTTOMPLATE = "MaxDifferenceWithBottomPlate";
        public const string MAXDIFFERENCEWITHPLATEBELOW = "MaxDifferenceWithPlateBelow";
        public const string MAXFRACTION = "MaxFraction";
        public const string MAXHEIGHT = "MaxHeight";
        public const string MAXIMUMDIMENSIONSANDWEIGHT = "MaximumDimensionsAndWeight";
        public const string MAXLENGTH = "MaxLength";
        public const string MAXLENGTHDIFFERENCEWITHBOTTOMPLATE = "MaxLengthDifferenceWithBottomPlate";
        public const string MAXWEIGHT = "MaxWeight";
        public const string MAXWIDTH = "MaxWidth";
        public const string MAXWIDTHDIFFERENCEWITHPLATEBELOW = "MaxWidthDifferenceWithPlateBelow";
        /// <summary>
        /// Menu captions use the "MENU_" prefix in both constant name and value. Two later entries,
        /// MENU_REPORT and MENU_SPLITAREA, use the value prefix "Menu_" instead.
        /// </summary>
        public const string MENU_ACCESSORIES = "MENU_Accessories";
        public const string MENU_ACTIVATE = "MENU_Activate";
        public const string MENU_ACTIVATEFLOOR = "MENU_ActivateFloor";
        public const string MENU_ACTIVE = "MENU_Active";
        public const string MENU_ADD = "MENU_Add";
        public const string MENU_ADDACCESSORY = "MENU_AddAccessory";
        public const string MENU_ADDBEAM = "MENU_AddBeam";
        public const string MENU_ADDBEAMINFRONT = "MENU_AddBeamInFront";
        public const string MENU_ADDBLOCK = "MENU_AddBlock";
        public const string MENU_ADDLOAD = "MENU_AddLoad";
        public const string MENU_ADDMOUNTPART = "MENU_AddMountpart";
        public const string MENU_ADDREBAR = "MENU_AddRebar";
        public const string MENU_ADDRECESS = "MENU_AddRecess";
        public const string MENU_ADDREGION = "MENU_AddRegion";
        public const string MENU_ADDSEGMENT = "MENU_AddSegment";
        public const string MENU_ADDTRANSVERSALREBAR = "MENU_AddTransversalRebar";
        public const string MENU_AREA = "MENU_Area";
        public const string MENU_BEAM = "MENU_Beam";
        public const string MENU_BLOCK = "MENU_Block";
        public const string MENU_BLOCKSBEAMS = "MENU_BlocksBeams";
        public const string MENU_CALCCALCZONE = "MENU_CalcCalcZone";
        public const string MENU_CALCULATEREINFTYPE = "MENU_CalculateReinfType";
        public const string MENU_CALCULATIONREPORT = "MENU_CalculationReport";
        public const string MENU_CALCULATIONSAVE = "MENU_CalculationSave";
        public const string MENU_CALCULATIONSETTINGS = "MENU_CalculationSettings";
        public const string MENU_CARGOSCHEDULE = "MENU_CargoSchedule";
        public const string MENU_CASTEDREGION = "MENU_CastedRegion";
        public const string MENU_CHECKREINFTYPE = "MENU_CheckReinfType";
        public const string MENU_CLASHDETECTION = "MENU_ClashDetection";
        public const string MENU_CLEARSETTINGS = "MENU_ClearSettings";
        public const string MENU_COPYCHARACTERISTICS = "MENU_CopyCharacteristics";
        public const string MENU_DEFINECALCZONE = "MENU_DefineCalcZone";
        public const string MENU_DEFINEFLOOR = "MENU_DefineFloor";
        public const string MENU_DELETECALCZONE = "MENU_DeleteCalcZone";
        public const string MENU_DETAILCALCULATIONREINFTYPE = "MENU_DetailCalculationReinfType";
        public const string MENU_DISPATCHCALCULATEDREINFORCEMENTTYPE = "MENU_DispatchCalculatedReinforcementType";
        public const string MENU_DRAW = "MENU_Draw";
        public const string MENU_EDIT = "MENU_Edit";
        public const string MENU_EDITCALCZONE = "MENU_EditCalcZone";
        public const string MENU_EDITCONFIG = "MENU_EditConfig";
        public const string MENU_EDITLOAD = "MENU_EditLoad";
        public const string MENU_EDITPLACE = "MENU_EditPlace";
        public const string MENU_EDITRECESS = "MENU_EditRecess";
        public const string MENU_EDITSEGMENT = "MENU_EditSegment";
        public const string MENU_ENDSOLUTIONS = "MENU_EndSolutions";
        public const string MENU_ENDSOLUTIONSCASTEDCONCRETE = "MENU_EndSolutionsCastedConcrete";
        public const string MENU_EXPORT = "MENU_Export";
        public const string MENU_EXPORTUNITECHNIK = "MENU_ExportUniTechnik";
        public const string MENU_EXTRA = "MENU_Extra";
        public const string MENU_FABRICATIONDRAWINGS = "MENU_FabricationDrawings";
        public const string MENU_FITPLATE = "MENU_FitPlate";
        public const string MENU_FLOOR = "MENU_Floor";
        public const string MENU_HELP = "MENU_Help";
        public const string MENU_IMPORT = "MENU_Import";
        public const string MENU_LEFT = "MENU_Left";
        public const string MENU_LOADS = "MENU_Loads";
        public const string MENU_LOCKALL = "MENU_LockAll";
        public const string MENU_MANAGE = "MENU_Manage";
        public const string MENU_MATCHPROPERTY = "MENU_MatchProperty";
        public const string MENU_MIDDLE = "MENU_Middle";
        public const string MENU_MIDDLEPLATE = "MENU_MiddlePlate";
        public const string MENU_MOUNTPARTS = "MENU_Mountparts";
        public const string MENU_NOPLATE = "MENU_NoPlate";
        public const string MENU_NOPLATECASTEDREGION = "MENU_NoPlateCastedRegion";
        public const string MENU_NOPLATES = "MENU_NoPlates";
        public const string MENU_NUMBERING = "MENU_Numbering";
        public const string MENU_NUMBERRESERVATION = "MENU_NumberReservation";
        public const string MENU_OUTPUT = "MENU_Output";
        public const string MENU_OVERVIEW = "MENU_Overview";
        public const string MENU_OVERVIEWPLACE = "MENU_OverviewPlace";
        public const string MENU_PARTLIST = "MENU_Partlist";
        public const string MENU_PILELIST = "MENU_PileList";
        public const string MENU_PLATE = "MENU_Plate";
        public const string MENU_PLOTUTILITY = "MENU_PlotUtility";
        public const string MENU_PROJECTDATA = "MENU_ProjectData";
        public const string MENU_RECESS = "MENU_Recess";
        public const string MENU_RECESSES = "MENU_Recesses";
        public const string MENU_RECOVERFILE = "MENU_RecoverFile";
        public const string MENU_REGEN = "MENU_Regen";
        public const string MENU_REGIONEND = "MENU_RegionEnd";
        public const string MENU_REGIONS = "MENU_Regions";
        public const string MENU_REMOTEASSISTANCE = "MENU_RemoteAssistance";
        public const string MENU_REMOVE = "MENU_Remove";
        public const string MENU_REMOVEBEAM = "MENU_RemoveBeam";
        public const string MENU_REMOVEPOINT = "MENU_RemovePoint";
        public const string MENU_REMOVERECESS = "MENU_RemoveRecess";
        public const string MENU_REMOVEREGION = "MENU_RemoveRegion";
        public const string MENU_REMOVESEGMENT = "MENU_RemoveSegment";
        public const string MENU_REMOVESEGMENTPOINT = "MENU_RemoveSegmentPoint";
        public const string MENU_REPORTSETTINGS = "MENU_ReportSettings";
        public const string MENU_RIGHT = "MENU_Right";
        public const string MENU_SCHEDULE = "MENU_Schedule";
        public const string MENU_SEGMENTS = "MENU_Segments";
        public const string MENU_SELECTCALCMASTER = "MENU_SelectCalcMaster";
        public const string MENU_SETSTATUS = "MENU_SetStatus";
        public const string MENU_SETUCSFROMAREA = "MENU_SetUCSFromArea";
        public const string MENU_SPECIALBLOCKS = "MENU_SpecialBlocks";
        public const string MENU_START = "MENU_Start";
        public const string MENU_STARTFROM = "MENU_StartFrom";
        public const string MENU_STARTWITH = "MENU_StartWith";
        public const string MENU_STARTWITHBEAM = "MENU_StartWithBeam";
        public const string MENU_STARTWITHBLOCK = "MENU_StartWithBlock";
        public const string MENU_SUPPORTREQUEST = "MENU_SupportRequest";
        public const string MENU_SWITCHAREAUCSNORMAL = "MENU_SwitchAreaUCSNormal";
        public const string MENU_SWITCHEXPLODE = "MENU_SwitchExplode";
        public const string MENU_SWITCHUCS = "MENU_SwitchUCS";
        public const string MENU_TOOLS2 = "MENU_Tools2";
        public const string MENU_UNLOCKALL = "MENU_UnLockAll";
        public const string MENU_UTILS = "MENU_Utils";
        public const string MENU_UTILS2 = "MENU_Utils2";
        public const string MENU_VISUALISATIONLOADS = "MENU_VisualisationLoads";
        public const string MENU_VISUALIZATION = "MENU_Visualization";
        public const string MIDDLE = "Middle";
        public const string MIDDLEBEAM = "MiddleBeam";
        public const string MIDDLEBLOCK = "MiddleBlock";
        public const string MIDDLEPLATE = "MiddlePlate";
        public const string MIN = "Min";
        public const string MINANGLEBEARING = "MinAngleBearing";
        public const string MINLENGTH = "MinLength";
        /// <summary>
        /// A resource key written in lower case like the culture-name constants. It is not a
        /// culture name and the language mapping never assigns it.
        /// </summary>
        public const string MM = "mm";
        /// <summary>
        /// Keys with the "Mnu" prefix form a separate family from the "MENU_" keys above; the two
        /// prefixes reach different resource entries.
        /// </summary>
        public const string MNUADDCARGO = "MnuAddCargo";
        public const string MNUADDPILE = "MnuAddPile";
        public const string MNUGENPILELIST = "MnuGenPileList";
        public const string MNUPLOTPILELIST = "MnuPlotPileList";
        public const string MNUPROPERTIES = "MnuProperties";
        public const string MNUREMCARGO = "MnuRemCargo";
        public const string MNUREMPILE = "MnuRemPile";
        public const string MNUUNLOADPROJ = "MnuUnloadProj";
        public const string MOBILE = "Mobile";
        public const string MOVE = "Move";
        /// <summary>
        /// Message-box texts. They are plain lookups, and nothing in this class formats them or
        /// inserts values into them.
        /// </summary>
        public const string MSGBOXACCESSORYALREADYADDED = "MsgBoxAccessoryAlreadyAdded";
        public const string MSGBOXACCESSORYNOTPOSSIBLE = "MsgBoxAccessoryNotPossible";
        public const string MSGBOXAREALOCKED = "MsgBoxAreaLocked";
        public const string MSGBOXAREANOTENOUGHPOINTS = "MsgBoxAreaNotEnoughPoints";
        public const string MSGBOXCHOOSEAREA = "MsgBoxChooseArea";
        public const string MSGBOXCHOOSEFLOOR = "MsgBoxChooseFloor";
        public const string MSGBOXCOLINEAR = "MsgBoxColinear";
        public const string MSGBOXCONTINUEANDLOCK = "MsgBoxContinueAndLock";
        public const string MSGBOXCONTINUEANDUNLOCK = "MsgBoxContinueAndUnlock";
        public const string MSGBOXDELETEAREA = "MsgBoxDeleteArea";
        public const string MSGBOXDIRECTIONBAR = "MsgBoxDirectionBar";
        public const string MSGBOXDIRECTIONGIRDER = "MsgBoxDirectionGirder";
        public const string MSGBOXDWGFILE = "MsgBoxDwgFile";
        public const string MSGBOXERASEFLOOR = "MsgBoxEraseFloor";
        public const string MSGBOXERASEFLOORLOCKED = "MsgBoxEraseFloorLocked";
        public const string MSGBOXEXPORTANDLOCK = "MsgBoxExportAndLock";
        public const string MSGBOXHARDLIC = "MsgBoxHardLic";
        public const string MSGBOXHEIGHTGIRDER = "MsgBoxHeightGirder";
        public const string MSGBOXLEAVEPILESCREEN = "MsgBoxLeavePileScreen";
        public const string MSGBOXNOTAREA = "MsgBoxNotArea";
        public const string MSGBOXNOVALIDFLOOR = "MsgBoxNoValidFloor";
        public const string MSGBOXNUMBEREXIST = "MsgBoxNumberExist";
        public const string MSGBOXOBJECTNOTCORRECTTYPE = "MsgBoxObjectNotCorrectType";
        public const string MSGBOXOBJECTNOTRECES = "MsgBoxObjectNotReces";
        public const string MSGBOXOVERWRITEDRAWING = "MsgBoxOverwriteDrawing";
        public const string MSGBOXPLATESLOCKED = "MsgBoxPlatesLocked";
        public const string MSGBOXPLATESNOTLOCKED = "MsgBoxPlatesNotLocked";
        public const string MSGBOXPLOTPILELIST = "MsgBoxPlotPileList";
        public const string MSGBOXREINFTOOLONG = "MsgBoxReinfTooLong";
        public const string MSGBOXREMOVENODE = "MsgBoxRemoveNode";
        public const string MSGBOXSAVEDRAWING = "MsgBoxSaveDrawing";
        public const string MSGBOXSEGMENTNOTVALID = "MsgBoxSegmentNotValid";
        public const string MSGBOXSOFTLIC = "MsgBoxSoftLic";
        public const string MSGBOXTHICKNESS = "MsgBoxThickness";
        public const string MSGBOXZONENOTADDED = "MsgBoxZoneNotAdded";
        public const string MSGBOXZONENOTDELETED = "MsgBoxZoneNotDeleted";
        public const string MULTIPLEPLATESINONELEVEL = "MultiplePlatesInOneLevel";
        public const string NAME = "Name";
        public const string NAMEEXIST = "NameExist";
        public const string NATURE = "Nature";
        public const string NEOPRENE = "Neoprene";
        public const string NETAREA = "NetArea";
        public const string NEVER = "Never";
        public const string NEW = "New";
        public const string NEWASSEMBLYGROUP = "NewAssemblyGroup";
        public const string NEXTPOINT = "NextPoint";
        public const string NO = "No";
        public const string NOASSEMBLYGROUPSFOUND = "NoAssemblyGroupsFound";
        public const string NOCARGOESFOUND = "NoCargoesFound";
        public const string NOEMPTYSPACELEFTFORPOSITIONINGNEWPILES = "NoEmptySpaceLeftForPositioningNewPiles";
        public const string NOENDSOLS = "NoEndSols";
        public const string NONE = "None";
        public const string NOPLATE = "NoPlate";
        public const string NOPLATECASTEDREGION = "NoPlateCastedRegion";
        public const string NOPLATES = "NoPlates";
        public const string NORM = "Norm";
        public const string NORMAL = "Normal";
        public const string NOSTACKSELECTED = "NoStackSelected";
        public const string NOTCALCULATEDREINFORCEMENT = "NotCalculatedReinforcement";
        public const string NOTINASSEMBLYGROUP = "NotInAssemblyGroup";
        public const string NOTINDATABASE = "NotInDatabase";
        public const string NOTPILEDSLABS = "NotPiledSlabs";
        public const string NOTPLANNEDITEMS = "NotPlannedItems";
        public const string NOTSUPPORTING = "NotSupporting";
        public const string NOTVALIDREINFORCEMENT = "NotValidReinforcement";
        public const string NOVALIDCARGOSELECTED = "NoValidCargoSelected";
        public const string NR = "Nr";
        public const string NRLAT = "NrLat";
        public const string NUMBER = "Number";
        public const string NUMBEROFAXLES = "NumberOfAxles";
        public const string NUMBERSELECTED = "NumberSelected";
        public const string OFFSET = "Offset";
        public const string OK = "Ok";
        public const string ONLYNEWANDCHANGEDITEMS = "OnlyNewAndChangedItems";
        public const string ONTOP = "OnTop";
        public const string OPENCORES = "OpenCores";
        public const string OPENDIRECTORY = "OpenDirectory";
        public const string OPENINGS = "Openings";
        public const string OPTIMIZE = "Optimize";
        public const string OPTION = "Option";
        public const string OR = "Or";
        public const string ORDER = "Order";
        public const string OUTSIDEIN = "OutsideIn";
        public const string OVERLAY = "Overlay";
        public const string OVERLENGTH = "OverLength";
        public const string OVERRULEN = "Overrulen";
        public const string OWBEAMS = "OwBeams";
        public const string PARAMETERS = "Parameters";
        public const string PARTLIST = "PartList";
        public const string PATH = "Path";
        public const string PATTERN = "Pattern";
        public const string PERIODS = "Periods";
        public const string PILE = "Pile";
        public const string PILELIST = "PileList";
        public const string PILEMSGBOX = "PileMsgBox";
        public const string PILENOTEMPTY = "PileNotEmpty";
        public const string PILEORDER = "PileOrder";
        public const string PILETREEVIEW = "PileTreeview";
        public const string PLAN = "Plan";
        public const string PLANLENGTH = "PlanLength";
        public const string PLATE = "Plate";
        public const string PLATEBOOK = "Platebook";
        public const string PLATELEVELDOWNBACK = "PlateLevelDownBack";
        public const string PLATELEVELDOWNSIDE = "PlateLevelDownSide";
        public const string PLATEMOVE = "PlateMove";
        public const string PLATEMOVEDOWN = "PlateMoveDown";
        public const string PLATEMOVEUP = "PlateMoveUp";
        public const string PLATENR = "PlateNr";
        public const string PLATESLOCKED = "PlatesLocked";
        public const string PLATETHICKNESS = "PlateThickness";
        public const string PLATEWIDTH = "PlateWidth";
        public const string PLOTNOW = "PlotNow";
        public const string POINTS = "Points";
        public const string POLYSTYREEN = "Polystyreen";
        public const string POSITION = "Position";
        public const string POSITIONING = "Positioning";
        public const string POTSBEAMS = "PotsBeams";
        public const string PREFAB = "Prefab";
        public const string PRESSURE = "Pressure";
        public const string PRINTER = "Printer";
        public const string PROGRESSBARPILE = "ProgressbarPile";
        public const string PROJECTLOADED = "ProjectLoaded";
        public const string PROPERTIES = "Properties";
        public const string QUALITY = "Quality";
        public const string QUANTITY = "Quantity";
        public const string RA = "Ra";
        public const string RANDOM = "Random";
        public const string RANGEANGLESUPPORT = "RangeAngleSupport";
        public const string RB = "Rb";
        public const string RCVALUE = "RcValue";
        public const string REACTIONFORCE = "ReactionForce";
        public const string REAR = "Rear";
        public const string REARAXLE = "RearAxle";
        public const string REARAXLELOAD = "RearAxleLoad";
        public const string REARAXLEPOSITION = "RearAxlePosition";
        public const string REBAR = "Rebar";
        public const string REBARPATH = "RebarPath";
        public const string REBARPATHUPPER = "RebarPathUpper";
        public const string RECESS = "Recess";
        public const string REGIONEND = "RegionEnd";
        public const string REINFGLOBAL = "ReinfGlobal";
        public const string REINFORCEMENT = "Reinforcement";
        public const string REINFORCEMENT_SHORT = "Reinforcement_short";
        public const string REINFORCEMENTNET = "ReinforcementNet";
        public const string REINFTYPE = "ReinfType";
        public const string REMARKS = "Remarks";
        public const string REMARKSTYPE = "RemarksType";
        public const string REMOVE = "Remove";
        public const string REMOVEBEAM = "RemoveBeam";
        public const string REMOVEFROMPILE = "RemoveFromPile";
        public const string REMOVEREGION = "RemoveRegion";
        public const string RESET = "Reset";
        public const string RESTRICTTO = "RestrictTo";
        public const string REVERSEDORDER = "ReversedOrder";
        public const string RIBS = "Ribs";
        public const string RIGHT = "Right";
        public const string RIGHTBRACKET = "RightBracket";
        public const string RIGHTOVERLAY = "RightOverlay";
        public const string RIGHTSTAY = "RightStay";
        public const string RIGHTTOLEFT = "RightToLeft";
        public const string ROTATED = "Rotated";
        public const string ROTATESLABS = "RotateSlabs";
        public const string ROTPLATE = "RotPlate";
        public const string ROUGH = "Rough";
        public const string ROUNDEDLENGTH = "RoundedLength";
        public const string ROUNDEDLENGTHTYPE = "RoundedLengthType";
        /// <summary>
        /// Culture name assigned for the legacy letter "R" in GetLanguage, GetDrawingLanguage and
        /// GetIntDrawingLanguage.
        /// </summary>
        public const string RU = "ru";
        public const string SAVECHANGES = "SaveChanges";
        public const string SECTION = "Section";
        public const string SECTION1 = "Section1";
        public const string SECTION2 = "Section2";
        public const string SECTIONALONG = "SectionAlong";
        public const string SECTIONS = "Sections";
        public const string SECTIONTRANS = "SectionTrans";
        public const string SECTIONTYPE = "SectionType";
        public const string SEGMENT = "Segment";
        public const string SEGMENTSELECTIONUI = "SegmentSelectionUI";
        public const string SELDIR = "SelDir";
        public const string SELECT = "Select";
        public const string SELECTABLOCKFROMTHECURRENTDRAWING = "SelectABlockFromTheCurrentDrawing";
        public const string SELECTAREA = "SelectArea";
        public const string SELECTBEAMBACK = "SelectBeamBack";
        public const string SELECTBEAMFRONT = "SelectBeamFront";
        public const string SELECTDESIREDSEGMENT = "SelectDesiredSegment";
        public const string SELECTEDSEGMENT = "SelectedSegment";
        public const string SELECTFLOOR = "SelectFloor";
        public const string SELECTLOAD = "SelectLoad";
        public const string SELECTPLATE = "SelectPlate";
        public const string SELECTPLATESPATH = "SelectPlatesPath";
        public const string SELECTPOINT = "SelectPoint";
        public const string SELECTPOINTALL = "SelectPointAll";
        public const string SELECTPOINTRANDOMACCESSORY = "SelectPointRandomAccessory";
        public const string SELECTSEGMENT = "SelectSegment";
        public const string SELECTSEGMENTS = "SelectSegments";
        public const string SETWORKINGAREA = "SetWorkingArea";
        public const string SHORING = "Shoring";
        public const string SHOWALL = "ShowAll";
        public const string SHOWLEADERS = "ShowLeaders";
        public const string SHOWLENGTH = "ShowLength";
        public const string SLABS = "Slabs";
        public const string SLABSCARGO = "SlabsCargo";
        public const string SLABSLOCKED = "SlabsLocked";
        public const string SLABSNOCARGO = "SlabsNoCargo";
        public const string SLABSOUTSIDEGROUPSUNIQUENUMBERING = "SlabsOutsideGroupsUniqueNumbering";
        public const string SMOOTH = "Smooth";
        public const string SOMEOFTHESELECTEDENTITIESAREALREADYSTACKED = "SomeOfTheSelectedEntitiesAreAlreadyStacked";
        public const string SPACER = "Spacer";
        /// <summary>
        /// Culture name assigned for the legacy letter "S" in the three mapping switches.
        /// </summary>
        public const string ES = "es";
        public const string SPECBLOCKS = "SpecBlocks";
        public const string SPECIFYNUMBER = "SpecifyNumber";
        public const string SPECIFYREMOVAL = "SpecifyRemoval";
        public const string SPECMASS = "SpecMass";
        public const string SPLAYCUT = "SplayCut";
        public const string SPREADEDARTICLES = "SpreadedArticles";
        public const string STACKINGPARAMETERS = "StackingParameters";
        public const string STACKS = "Stacks";
        public const string STANDARDWIDTH = "StandardWidth";
        public const string START = "Start";
        public const string STARTNEWCARGO = "StartNewCargo";
        public const string STARTNUMBER = "StartNumber";
        public const string STARTPOINT = "StartPoint";
        public const string STARTPOINTSELECT = "StartPointSelect";
        public const string STARTPOINTSELECTUCSOFF = "StartPointSelectUcsOFF";
        public const string STARTPOINTSELECTUCSON = "StartPointSelectUcsON";
        public const string STARTWITH = "StartWith";
        public const string STARTWITHBLOCK = "StartWithBlock";
        public const string STATUS = "Status";
        public const string STATUSTYPE = "StatusType";
        public const string STIFFNESS = "Stiffness";
        public const string STRAIGHT = "Straight";
        public const string SUPPL = "Suppl";
        public const string SUPPORT = "Support";
        public const string SUPPORTING = "Supporting";
        public const string SUPPORTLOWER = "SupportLower";
        public const string SUPPORTUPPER = "SupportUpper";
        public const string SURFACE = "Surface";
        public const string SURRCLASS = "SurrClass";
        public const string SWITCHITEMS = "SwitchItems";
        public const string TARGETWEIGHT = "TargetWeight";
        public const string TEMPEX = "Tempex";
        public const string THEORHOH = "TheorHOH";
        public const string THICKNESS = "Thickness";
        public const string THICKNESS_SHORT = "Thickness_short";
        public const string THICKNESSTYPE = "ThicknessType";
        public const string TO = "To";
        public const string TOP = "Top";
        public const string TOPTOBOTTOM = "TopToBottom";
        public const string TOTAL = "Total";
        public const string TOTALS = "Totals";
        public const string TOTALWEIGHTTOSTACK = "TotalWeightToStack";
        public const string TOTHEIGHT = "TotHeight";
        public const string TOTLENGTH = "TotLength";
        public const string TOTSURFACE = "TotSurface";
        public const string TOTWEIGHT = "TotWeight";
        public const string TOTWIDTH = "TotWidth";
        public const string TYPE = "Type";
        public const string TYPE_SHORT = "Type_short";
        public const string TYPETOTALS = "TypeTotals";
        public const string UNABLETODELETEPILE = "UnableToDeletePile";
        public const string UNABLETOSTACKALLPLATESINCARGOX = "UnableToStackAllPlatesInCargoX";
        public const string UNABLETOSTACKTHENEXTPLATEINTHECURRENTSTACKCONFIGURATION = "UnableToStackTheNextPlateInTheCurrentStackConfiguration";
        public const string UNDO = "Undo";
        public const string UNDOCLOSE = "UndoClose";
        public const string UNDOEXPLODE = "UndoExplode";
        public const string UNIQUENUMBER = "UniqueNumber";
        public const string UNITWEIGHT = "UnitWeight";
        public const string UNKNOWN = "Unknown";
        public const string UNKNOWNCATALOG = "UnknownCatalog";
        public const string UP = "Up";
        public const string UPDATE = "Update";
        public const string UPDATEPREFABPROPERTIES = "UpdatePrefabProperties";
        public const string UPPER = "Upper";
        public const string USER = "User";
        public const string USERCAT = "UserCat";
        public const string USERDEFINED = "UserDefined";
        public const string USERSUBCAT = "UserSubCat";
        public const string VALUE = "Value";
        public const string VALUEREQUIRED = "ValueRequired";
        public const string VALUES = "Values";
        public const string VARIES = "Varies";
        public const string VERTICAL = "Vertical";
        public const string VISARCH = "VisArch";
        public const string VISBEAMS = "VisBeams";
        public const string VISDIMENSION = "VisDimension";
        public const string VISDIRECTION = "VisDirection";
        public const string VISIBLE = "Visible";
        public const string VISPLATES = "VisPlates";
        public const string VISREBARS = "VisRebars";
        public const string VISUALISATION = "Visualisation";
        public const string VISWALLS = "VisWalls";
        public const string VOLUME = "Volume";
        public const string WALKTROUGH = "Walktrough";
        public const string WARNING = "Warning";
        public const string WARNINGHOHLAT = "WarningHohLat";
        public const string WARNINGHOHLONG = "WarningHohLong";
        public const string WEEPHOLES = "WeepHoles";
        public const string WEIGHT = "Weight";
        public const string WEIGHTDISTRIBUTION = "WeightDistribution";
        public const string WEIGHTOFSELECTION = "WeightOfSelection";
        public const string WEIGHTPERSQUAREM = "WeightPerSquareM";
        public const string WHEELBASE = "Wheelbase";
        public const string WHEELBASE_INFO = "Wheelbase_info";
        public const string WIDESLABS = "WideSlabs";
        public const string WIDESLABSNOCARGO = "WideSlabsNoCargo";
        public const string WIDTH = "Width";
        public const string WIDTH_SHORT = "Width_short";
        public const string WIDTHTOSMALL = "WidthToSmall";
        public const string WIDTHTYPE = "WidthType";
        public const string WOODBARS = "WoodBars";
        public const string WOODSIZE = "WoodSize";
        public const string WORKSHEETSNEEDREMAKE = "WorkSheetsNeedRemake";
        public const string WOULDYOULIKETOGENERATETHEFOLLOWINGWORKSHEETS = "WouldYouLikeToGenerateTheFollowingWorksheets";
        public const string XCOORD = "XCoord";
        public const string YARD = "Yard";
        public const string YCOORD = "YCoord";
        public const string YES = "Yes";
        public const string ZCOORD = "ZCoord";
        public const string ZONES = "Zones";
        /// <summary>
        /// From here on the keys follow no alphabetical order, and their properties keep the same
        /// order, so look entries up by name rather than by position.
        /// </summary>
        public const string INSERTSIMILARSLAB = "InsertSimilarSlab";
        public const string INSERTSIMILARGIRDERSLAB = "InsertSimilarGirderSlab";
        /// <summary>
        /// Culture name assigned for the legacy letter "F" in the three mapping switches.
        /// </summary>
        public const string FR = "fr";
        public const string SWITCHAREA = "SwitchArea";
        public const string SWITCHDIRECTION = "SwitchDirection";
        /// <summary>
        /// Culture name assigned for the legacy letter "L" in the three mapping switches.
        /// </summary>
        public const string PL = "pl";
        /// <summary>
        /// Culture name assigned for the legacy letter "P" in the three mapping switches.
        /// </summary>
        public const string PT = "pt";
        public const string CANTILEVER = "Cantilever";
        public const string WALLWIDTH = "WallWidth";
        /// <summary>
        /// INNSERSIDEWALL and INNERSIDEWALL are separate keys with separate properties. Each one
        /// reads only the resource entry spelled exactly like its own value.
        /// </summary>
        public const string INNSERSIDEWALL = "InnsersideWall";
        public const string INNERSIDEWALL = "InnersideWall";
        public const string OUTERSIDEWALL = "OutersideWall";
        public const string CENTERWALL = "CenterWall";
        public const string CANTILEVEROPTIONS = "CantileverOptions";
        public const string VALUENOTGREATERTHAN = "ValueNotGreaterThan";
        public const string VALUENOTSMALLERTHAN = "ValueNotSmallerThan";
        public const string LAYERSPERINTERDISTANCE = "LayersPerInterdistance";
        public const string INHERITPOSITIONS = "InheritPositions";
        public const string SINGLEPLATEPERLEVELANDIFPOSSIBLE = "SinglePlatePerLevelAndIfPossible";
        public const string WHENSLABBELOWISSHORTER = "WhenSlabBelowIsShorter";
        public const string WHENSLABATBOTTOMISSHORTER = "WhenSlabAtBottomIsShorter";
        public const string ALIGNMENTFULLSLABS = "AlignmentFullSlabs";
        public const string ALIGNMENTRIPPEDSLABS = "AlignmentRippedSlabs";
        public const string ALIGNCONTENT = "AlignContent";
        public const string CENTERSTACK = "CenterStack";
        public const string MINIMUMSUPPORT = "MinimumSupport";
        public const string SELECTBASEPOINT = "SelectBasepoint";
        public const string SELECTEXTRAWIDTH = "SelectExtraWidth";
        public const string SELECTWIDTH = "SelectWidth";
        public const string LIMITLESSPOSITIONING = "LimitlessPositioning";
        public const string NOTPOSSIBLETOCENTERSTACKINCARGO = "NotPossibleToCenterStackInCargo";
        public const string ACCESSORYSUPPORTINGSEGMENT = "AccessorySupportingSegment";
        public const string ACCESSORYNONSUPPORTINGSEGMENT = "AccessoryNonSupportingSegment";
        public const string CLASHDETAILS = "ClashDetails";
        public const string WIDTHSHOULDBELARGERTHANANDLESSOREQUALTHAN = "WidthShouldBeLargerThanAndLessOrEqualThan";
        public const string CONCRETELENGTH = "ConcreteLength";
        public const string PERMSTRUCTURAL = "PermStructural";
        public const string PERMNONSTRUCTURAL = "PermNonStructural";
        public const string MENU_CALCULATION = "MENU_Calculation";
        public const string SLABHASACCESSORYTOOCLOSETOARIB = "SlabHasAccessoryTooCloseToARib";
        public const string SLABHASACCESSORYCROSSINGARIB = "SlabHasAccessoryCrossingARib";
        public const string SLABHASRECESSCROSSINGARIB = "SlabHasRecessCrossingARib";
        public const string SLABHASRECESSTOOCLOSETOARIB = "SlabHasRecessTooCloseToARib";
        public const string TOPASCAST = "TopAsCast";
        public const string TOPROUGH = "TopRough";
        public const string TOPBRUSHED = "TopBrushed";
        public const string BOTTOMASCAST = "BottomAsCast";
        public const string BOTTOMFAIRFACED = "BottomFairFaced";
        public const string MATCHPROPERTIES = "MatchProperties";
        public const string MATCHPROPERTY = "MatchProperty";
        public const string SHADED = "Shaded";
        public const string KEY = "Key";
        public const string PRODUCTION = "Production";
        public const string REINFORCED = "Reinforced";
        public const string SELECTNEWWIDTH = "SelectNewWidth";
        public const string INCREASEWIDTHBYSELECTION = "IncreaseWidthBySelection";
        public const string DECREASEWIDTHBYSELECTION = "DecreaseWidthBySelection";
        public const string ROTATEDBLOCK = "RotatedBlock";
        public const string AUTOMATICALLYDECREASEBLOCKWIDTH = "AutomaticallyDecreaseBlockWidth";
        public const string AUTOMATICALLYINCREASEBLOCKWIDTH = "AutomaticallyIncreaseBlockWidth";
        public const string CLASHONBOTTOMSIDEOFBEAM = "ClashOnBottomSideOfBeam";
        public const string CLASHONTOPSIDEOFBEAM = "ClashOnTopSideOfBeam";
        public const string CLASHINFORMATION = "ClashInformation";
        public const string NUMBEROFISSUESFOUND = "NumberOfIssuesFound";
        public const string SELECTEDPOLYLINEISNOTVALIDCHECKPOLYLINEONRECURRINGVERTICES = "SelectedPolylineIsNotValidCheckPolylineOnRecurringVertices";
        public const string ENTITIES = "Entities";
        public const string OPENRESULTINGPDF = "OpenResultingPDF";
        public const string MENU_SETUCSFROMPLATE = "MENU_SetUCSFromPlate";
        public const string USEFLOORCONSTRUCTION = "UseFloorConstruction";
        public const string TOPFINISH = "TopFinish";
        public const string BOTTOMFINISH = "BottomFinish";
        public const string COMPOSITETOPPING = "CompositeTopping";
        public const string DENSITY = "Density";
        public const string MENU_RECESSREGULATIONS = "MENU_RecessRegulations";
        public const string RECESSREGULATIONSNOERROR = "RecessRegulationsNoError";
        public const string SLABHASNOTSUPPORTEDSAWOPERATION = "SlabHasNotSupportedSawOperation";
        public const string SELECTAREAS = "SelectAreas";
        public const string ELEMENTSLOCKED = "ElementsLocked";
        public const string ELEMENTSPLANNED = "ElementsPlanned";
        public const string TYPETYPE = "TypeType";
        public const string CHECKOVERDIMENSIONQUESTION = "CheckOverdimensionQuestion";
        public const string QUESTION = "Question";
        public const string SPLITINTOCARGO = "SplitIntoCargo";
        public const string CREATEMULTIPLESTACKS = "CreateMultipleStacks";
        public const string BASEDONSTACKPROPERTIES = "BasedOnStackProperties";
        public const string PREFERREDSTACK = "PreferredStack";
        public const string RESETANDAPPLY = "ResetAndApply";
        public const string LIMITTOSELECTEDELEMENT = "LimitToSelectedElement";
        public const string REMOVELIMIT = "RemoveLimit";
        public const string OPTIMIZETARGETWEIGHT = "OptimizeTargetWeight";
        public const string LIGHTESTCARGO = "LightestCargo";
        public const string HEAVIESTCARGO = "HeaviestCargo";
        public const string LASTCARGO = "LastCargo";
        public const string EXPECTEDNOCARGOS = "ExpectedNoCargos";
        public const string REALNOCARGOS = "RealNoCargos";
        public const string WEIGHTDIFFERENCE = "WeightDifference";
        public const string CANONLYMOVEFIRSTORLASTELEMENTOFACARGO = "CanOnlyMoveFirstOrLastElementOfACargo";
        public const string CANONLYMOVETOADJACENTCARGO = "CanOnlyMoveToAdjacentCargo";
        public const string ELEMENTWILLEXCEEDMAXWEIGHTOFCARGO = "ElementWillExceedMaxWeightOfCargo";
        public const string NOTHINGTOSPLITINTOCARGOES = "NothingToSplitIntoCargoes";
        public const string NOTHINGFOUNDTOSPLITINTOCARGOES = "NothingFoundToSplitIntoCargoes";
        public const string PLEASEDEFINEASSEMBLYGROUPSFIRST = "PleaseDefineAssemblyGroupsFirst";
        public const string STACKXCANNOTBEUSEDFORSTACKINGTHESPECIFIEDPLATES = "StackXCannotBeUsedForStackingTheSpecifiedPlates";
        public const string DOYOUWANTTODELETETHISSTACKANDCREATEANEWONE = "DoYouWantToDeleteThisStackAndCreateANewOne";
        public const string KEEPNEXTELEMENTSOFSAMEAREATOGETHERIFPOSSIBLE = "KeepNextElementsOfSameAreaTogetherIfPossible";
        public const string SPECIFYFIRSTCORNER = "SpecifyFirstCorner";
        public const string SPECIFYOPPOSITECORNER = "SpecifyOppositeCorner";
        public const string RESETZOOM = "ResetZoom";
        public const string ZOOMEXTENTS = "ZoomExtents";
        public const string ZOOMTOWINDOW = "ZoomToWindow";
        public const string THEREAREXENTITIESWITHOUTANASSEMBLYGROUP = "ThereAreXEntitiesWithoutAnAssemblyGroup";
        public const string THESEENTITIESWILLNOTBESPLITINTOCARGOES = "TheseEntitiesWillNotBeSplitIntoCargoes";
        public const string PROPERTY = "Property";
        public const string MNUADDCRANE = "MnuAddCrane";
        public const string CRANEPLANNER = "CranePlanner";
        public const string CRANES = "Cranes";
        public const string NOTHINGSELECTED = "NothingSelected";
        public const string CARGOCOLORS = "CargoColors";
        public const string CRANECOLORS = "CraneColors";
        public const string SELECTHATCHPATTERN = "SelectHatchPattern";
        public const string ADDSELECTEDCRANETOPLAN = "AddSelectedCraneToPlan";
        public const string ADDSELECTEDCARGOTOPLAN = "AddSelectedCargoToPlan";
        public const string SELECTALL = "SelectAll";
        public const string UPDATECRANES = "UpdateCranes";
        public const string ELEMENTTAKENBECAUSEOFTARGETWEIGHTRULES = "ElementTakenBecauseOfTargetWeightRules";
        public const string NEXTELEMENTTOSTACK = "NextElementToStack";
        public const string STACKED = "Stacked";
        public const string SUPPORTSLOCKED = "SupportsLocked";
        public const string MNUGENPARTLIST = "MnuGenPartList";
        public const string VALUECANNOTBE = "ValueCannotBe";
        public const string SUPPORTSCARGOLOCKED = "SupportsCargoLocked";
        public const string SUPPORTSNOCARGO = "SupportsNoCargo";
        public const string SUPPORTSNOCARGOLOCKED = "SupportsNoCargoLocked";
        public const string INSERTLEFT = "InsertLeft";
        public const string INSERTRIGHT = "InsertRight";
        public const string INSERTREVERSE = "InsertReverse";
        public const string INSERTEMPTY = "InsertEmpty";
        public const string FOLDERNOTFOUND = "FolderNotFound";
        public const string NOVALIDCRANEFOUNDATFOLDER = "NoValidCraneFoundAtFolder";
        public const string SELECTFIRSTPOINTOFDIRECTION = "SelectFirstPointOfDirection";
        public const string SELECTSECONDPOINTOFDIRECTION = "SelectSecondPointOfDirection";
        public const string SELECTFIRSTPOINTOFGENERATIONDIRECTION = "SelectFirstPointOfGenerationDirection";
        public const string SELECTSECONDPOINTOFGENERATIONDIRECTION = "SelectSecondPointOfGenerationDirection";
        public const string CRANE = "Crane";
        public const string INFO = "Info";
        public const string CIRCLES = "Circles";
        public const string PARTITIONLOADSINCLUDED = "PartitionLoadsIncluded";
        public const string DRAWINGCONTAINSPLATESWITHNOTUNIQUEGUIDS = "DrawingContainsPlatesWithNotUniqueGuids";
        public const string ATTEMPTREPAIR = "AttemptRepair";
        public const string DIRCTORYCANNOTBECREATED = "DirctoryCannotBeCreated";
        /// <summary>
        /// The value ends in a space, so the resource entry read through
        /// StoreUnderCurrentDrawingDirectory must carry that trailing space too. Trimming it here
        /// would make the property read a different entry.
        /// </summary>
        public const string STOREUNDERCURRENTDRAWINGDIRECTORY = "StoreUnderCurrentDrawingDirectory ";
        public const string PLEASETRYAGAIN = "PleaseTryAgain";
        public const string DOYOUHAVEADMINRIGHTS = "DoYouHaveAdminRights";
        public const string CANDIRECTORYBEMADEMANUALLY = "CanDirectoryBeMadeManually";
        public const string PLEASEVALIDATEANDREMOVEAREA = "PleaseValidateAndRemoveArea";
        /// <summary>
        /// The value is "Menu_Report" rather than the "MENU_" form of the older menu keys, and the
        /// lookup uses this casing. The property that reads it is named Menu_Report to match.
        /// </summary>
        public const string MENU_REPORT = "Menu_Report";
        public const string EXPORTREPORTS = "ExportReports";
        public const string REPORTPLANNER = "ReportPlanner";
        public const string SELECTEDGEOFPLATE = "SelectEdgeOfPlate";
        public const string PLATELOCKED = "PlateLocked";
        public const string CANNOTSPLITINTHISDIRECTION = "CanNotSplitInThisDirection";
        /// <summary>
        /// Same "Menu_" casing as MENU_REPORT. The value, not the constant name, decides which
        /// resource entry is read.
        /// </summary>
        public const string MENU_SPLITAREA = "Menu_SplitArea";
        public const string WOODBARSNOCARGO = "WoodBarsNoCargo";
        public const string WOODBARSCARGO = "WoodBarsCargo";
        public const string POTSBEAMSNOCARGO = "PotsBeamsNoCargo";
        public const string POTSBEAMSCARGO = "PotsBeamsCargo";
        public const string ELEMENTS = "Elements";
        public const string ELEMENTSCARGO = "ElementsCargo";
        public const string MENU_CALCULATEREMOVE = "MENU_CalculateRemove";
        public const string NONVALIDCALCENT = "NonValidCalcEnt";
        public const string CALCREMOVEMASTERTOSLAVE = "CalcRemoveMasterToSlave";
        public const string CALCSLAVETOMASTER = "CalcSlaveToMaster";
        public const string CALCCOUNTSLAVETOMASTER = "CalcCountSlaveToMaster";
        public const string CONCRETENETS = "ConcreteNets";
        public const string JOINTREINFORCEMENT = "JointReinforcement";
        public const string TOTALOVERLAPLENGTH = "TotalOverlapLength";
        public const string REMAININGOVERLAPLENGTH = "RemainingOverlapLength";
        public const string REMAININGSURFACE = "RemainingSurface";
        public const string NOVALIDLATTICEGIRDERSELECTED = "NoValidLatticeGirderSelected";
        public const string SELECTEDPOLYLINEISAPOLYLINEONARECESSLAYER = "SelectedPolylineIsAPolylineOnARecessLayer";
        public const string LENGTHCONSTRAINTSCANNOTBEMET = "LengthConstraintsCannotBeMet";
        public const string RESULTINGWIDTHLESSTHANENTEREDWIDTH = "ResultingWidthLessThanEnteredWidth";
        public const string REDOSPLITINTOCARGO = "RedoSplitIntoCargo";
        public const string CHANGESMUSTBESAVEDBOFRECONTINUINGTHEREDOSPLIT = "ChangesMustBeSavedBofreContinuingTheRedoSplit";
        public const string DOYOUWANTREMOVETHEERRORFILESFROMYOURSYSTEM = "DoYouWantRemoveTheErrorFilesFromYourSystem";
        public const string CLICKHERETOSHOWDETAILS = "ClickHereToShowDetails";
        public const string ISSUESFOUNDBYPRODUCTIONTESTSERVICE = "IssuesFoundByProductionTestService";
        public const string AREYOUSUREYOUWANTTOCONTINUEUNLOCKING = "AreYouSureYouWantToContinueUnlocking";
        public const string ELEMENTSLOCKEDAF = "ElementsLockedAF";
        public const string SELECTLOADSOR = "SelectLoadsOr";
        public const string CURVE = "Curve";
        public const string GRAPH = "Graph";
        public const string PERCENTAGE = "Percentage";
        public const string INPUTVALUES = "InputValues";
        public const string INDIVIDUALPERCENTAGES = "IndividualPercentages";
        public const string INDIVIDUALCURVES = "IndividualCurves";
        public const string LINESCIRCLES = "LinesCircles";
        public const string NEXT = "Next";
        public const string PREVIOUS = "Previous";
        public const string APPLYSTATUSONPLATES = "ApplyStatusOnPlates";
        public const string SPACING = "Spacing";
        public const string PLATEISLOCKEDMOUNTPARTCANNOTBEADDED = "PlateIsLockedMountpartCannotBeAdded";
        public const string FILLPROJECTDATA = "FillProjectData";
        public const string PRESET = "Preset";
        public const string SAVEPRESET = "SavePreset";
        public const string LOADPRESET = "LoadPreset";
        public const string SECTIONLAYER = "SectionLayer";
        public const string PROJECTDATALAYER = "ProjectDataLayer";
        public const string PROJECTDATANAME = "ProjectDataName";
        public const string SLABLAYER = "SlabLayer";
        public const string SLABDATALAYER = "SlabDataLayer";
        public const string SLABDATANAME = "SlabDataName";
        public const string RECESSLAYER = "RecessLayer";
        public const string ACCESSORYLAYER = "AccessoryLayer";
        public const string ACCESSORYNAME = "AccessoryName";
        public const string ATTRIBUTE = "Attribute";
        public const string PROJECT = "Project";
        public const string DRAWINGNUMBER = "DrawingNumber";
        public const string REVISION = "Revision";
        public const string REINFORCEMENTTYPE = "ReinforcementType";
        public const string SELECTSECTIONS = "SelectSections";
        public const string SELECTSECTIONDATA = "SelectSectionData";
        public const string SELECTPROJECTDATA = "SelectProjectData";
        public const string SELECTSLAB = "SelectSlab";
        public const string SELECTSLABDATA = "SelectSlabData";
        public const string SELECTRECESSDATA = "SelectRecessData";
        public const string PREVIEW = "Preview";
        public const string MSGNOTALLISAPPROVEDCONTINUE = "MsgNotAllIsApprovedContinue";
        public const string MSGAPPROVE = "MsgApprove";
        public const string MENU_AREAWIZARD = "MENU_AreaWizard";
        public const string SELECTACCESSORYDATA = "SelectAccessoryData";
        public const string ACCESSORYLENGTH = "AccessoryLength";
        public const string ACCESSORYWIDTH = "AccessoryWidth";
        public const string DEPTH = "Depth";
        public const string CORERECESSES = "CoreRecesses";
        public const string REFRESHMESHES = "RefreshMeshes";
        public const string SELECTEDBAYISNOTABEAMBLOCKBAY = "SelectedBayIsNotABeamBlockBay";
        public const string WOULDYOULIKETOCALCULATEALLSLAVESWITHINTHISCALCULATIONZONE = "WouldYouLikeToCalculateAllSlavesWithinThisCalculationZone";
        public const string SPANDIRECTIONBAYISCHANGED = "SpanDirectionBayIsChanged";
        public const string POINT = "Point";
        public const string WOULDYOULIKETOPROCEEDWITHSHOWNBOUNDARYASBAYYESNO = "WouldYouLikeToProceedWithShownBoundaryAsBayYesNo";

        /// <summary>
        /// Captures the thread's UI culture and then selects the application language. An exception
        /// is shown in a message box and not propagated, so the caller always receives an instance.
        /// If the failure came from SetLanguage, m_cultureInfoUi may still be null and lookups fall
        /// back to the thread's UI culture.
        /// </summary>
        public Translate()
        {
            try
            {
                // Must run before SetLanguage so that a failure there still leaves a culture for
                // ResetLanguage to restore.
                m_prevCulture = Thread.CurrentThread.CurrentUICulture;
                // On a new instance m_cultureInfoUi is null, so this call always does the full
                // read, the same as SetLanguage(true) would.
                SetLanguage();
            }
            catch (Exception exception)
            {
                // Only the exception message is shown; the exception is not rethrown.
                melrorio.xx_MessageBox.Show(exception.Message);
                return;
            }
        }

        /// <summary>
        /// Calls ResetLanguage when the garbage collector finalizes the instance. That moment is
        /// not fixed, so call ResetLanguage directly when the previous culture must be back at a
        /// known point.
        /// </summary>
        ~Translate()
        {
            this.ResetLanguage();
        }

        /// <summary>
        /// Puts back the UI culture captured by the constructor, assigning it to the thread that
        /// executes this call. It does nothing when no culture was captured. m_cultureInfoUi is
        /// left unchanged, so GetString keeps using the chosen culture after a reset.
        /// </summary>
        public void ResetLanguage()
        {
            if (m_prevCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = m_prevCulture;
            }
        }

        /// <summary>
        /// Non-forcing form: it reads the settings only while no culture is chosen. Once
        /// m_cultureInfoUi is set, later calls do nothing, so a language changed in the settings
        /// after construction is picked up only through SetLanguage(true).
        /// </summary>
        public void SetLanguage()
        {
            SetLanguage(false);
        }

        /// <summary>
        /// Builds the culture named by the settings entry whose name is passed in. It initializes
        /// the resource helper, opens the settings store, reads the entry into a variable preset to
        /// EN, closes the store, rewrites a one-letter legacy code and constructs the CultureInfo.
        /// It returns null when the entry name is null or empty or the store does not open, and the
        /// EN culture when the stored name is rejected. Example: a stored "F" becomes "fr"; a
        /// stored "fr-BE" passes the switch unchanged.
        /// </summary>
        private CultureInfo GetLanguage(string setting)
        {
            // Stays null unless the store opens, and that null reaches m_cultureInfoUi through
            // SetLanguage.
            CultureInfo cultureInfoUi = null;
            if (!string.IsNullOrEmpty(setting))
            {
                // Repeats the initialization SetLanguage performs just before calling this method;
                // this method itself reads no resource entry.
                melrorio.xx_Resource.Init(typeof(Translate).Assembly, "ZenriRel.Resource.Properties.Resources");
                // Passed by reference below, so after the read it holds whatever GetString leaves
                // in it, which is still EN unless the call overwrites it.
                string language = Translate.EN;
                ZenriRel.Common.Settings.Settings iniReader = new Common.Settings.Settings();
                // When Open fails, no culture is built and null is returned; the stored culture is
                // then left null and the store is never closed on this path.
                if (iniReader.Open())
                {
                    // SetLanguage is the only caller and passes LANGUAGE, so the entry read is the
                    // one named "Language".
                    iniReader.GetString(setting, ref language);
                    // Closed right after the single read, before the value is interpreted, so the
                    // store is not held open while the culture is built.
                    iniReader.Close();
                    //backwards compatible with languagecodes
                    if (language != null)
                    {
                        // Only these seven upper-case letters are rewritten. Anything else,
                        // including a lower-case "n" or a full name such as "nl-BE", reaches
                        // CultureInfo as stored.
                        switch (language)
                        {
                            case "N":
                                language = NL;
                                break;
                            case "F":
                                language = FR;
                                break;
                            case "E":
                                language = EN;
                                break;
                            case "R":
                                language = RU;
                                break;
                            case "S":
                                language = ES;
                                break;
                            case "P":
                                language = PT;
                                break;
                            case "L":
                                language = PL;
                                break;
                        }

                    }


                    // A null value, or a name CultureInfo rejects, throws here and is replaced by
                    // the EN culture. Once the store has opened, the method therefore always
                    // returns a non-null culture.
                    try
                    {
                        cultureInfoUi = new CultureInfo(language);
                    }
                    catch (Exception ex)
                    {
                        // Every exception type is caught here, not only a rejected culture name.
                        cultureInfoUi = new CultureInfo(EN);
                    }
                    
                }
            }


            return cultureInfoUi;
        }

        /// <summary>
        /// Chooses the application language when none is set yet or when force is true. The
        /// resource helper is initialized first, then GetLanguage reads the "Language" setting. An
        /// exception from that read installs the EN culture, while a null result (store not opened)
        /// is stored as null. The condition uses the non-short-circuit |, so both operands are
        /// always evaluated; with a bool field and a parameter this has no side effect.
        /// </summary>
        public void SetLanguage(bool force)
        {
            if ((m_cultureInfoUi == null) | force)
            {
                // This call is outside the try, so an exception from it propagates. When called
                // from the constructor, it ends in the message box there.
                melrorio.xx_Resource.Init(typeof(Translate).Assembly, "ZenriRel.Resource.Properties.Resources");

                try
                {
                    // LANGUAGE is used here as the name of a settings entry, not as a resource
                    // key.
                    m_cultureInfoUi = GetLanguage(LANGUAGE);
                }
                catch (Exception ex)
                {
                    // A failure while reading the settings installs English instead of keeping the
                    // previous value. With force true, this replaces a culture that was valid
                    // before the call.
                    m_cultureInfoUi = new CultureInfo(EN);
                }

            }
        }

        /// <summary>
        /// Name of the chosen culture as CultureInfo reports it: "nl" for a stored "N", "fr-BE" for
        /// a stored "fr-BE", and "en" while none is chosen. It only reads the field and never calls
        /// SetLanguage.
        /// </summary>
        public string ApplicationLanguage
        {
            get
            {
                string res = EN;
                if (m_cultureInfoUi != null)
                {
                    res = m_cultureInfoUi.Name;
                }

                return res;
            }
        }

        /// <summary>
        /// LCID of the chosen culture. While none is chosen it returns 9, the LCID .NET gives the
        /// neutral "en" culture, so this fallback agrees with the "en" of ApplicationLanguage.
        /// </summary>
        public int IntApplicationLanguage
        {
            get
            {
                int res = 9;
                if (m_cultureInfoUi != null)
                {
                    res = m_cultureInfoUi.LCID;
                }

                return res;
            }
        }

        /// <summary>
        /// Turns a caller's language value, either a legacy letter or a culture name, into a
        /// normalized culture name without touching the stored culture. Letters map as in
        /// GetLanguage, other input is used as the name, and null or a rejected name yields "en".
        /// The result is culture.Name, so casing is normalized: "E" gives "en", "NL-be" gives
        /// "nl-BE", and an empty string gives the invariant culture's empty name.
        /// </summary>
        public string GetDrawingLanguage(string input)
        {
            CultureInfo culture = null;
            string code;
            // Same seven letters as GetLanguage, in a different order. A value that is not exactly
            // one of them, null included, takes the default branch.
            switch (input)
            {
                case "E":
                    code = EN;
                    break;
                case "F":
                    code = FR;
                    break;
                case "N":
                    code = NL;
                    break;
                case "R":
                    code = RU;
                    break;
                case "S":
                    code = ES;
                    break;
                case "P":
                    code = PT;
                    break;
                case "L":
                    code = PL;
                    break;
                default:
                    code = input;
                    break;
            }
         
            // Performs the same helper initialization as SetLanguage on every call, whether or not
            // the instance already holds a culture.
            melrorio.xx_Resource.Init(typeof(Translate).Assembly, "ZenriRel.Resource.Properties.Resources");
            
            // CultureInfo throws for null, so null input ends up as "en".
            try
            {
                culture = new CultureInfo(code);
            }
            catch (Exception ex)
            {
                culture = new CultureInfo(EN);
            }

            if (culture != null)
            {
                // Returns the culture's own name rather than the input. An unknown name therefore
                // comes back as "en", not as typed.
                code = culture.Name;
            }

            return code;
        }

        /// <summary>
        /// Same mapping and fallback as GetDrawingLanguage, but it returns the culture's LCID.
        /// Example: "N" maps to "nl" and the method returns that culture's LCID; a rejected name
        /// becomes the EN culture and returns its LCID. An empty string builds the invariant
        /// culture and returns the invariant LCID.
        /// </summary>
        public int GetIntDrawingLanguage(string input)
        {
            CultureInfo culture = null;
            string code;
            // Mirrors the switch in GetDrawingLanguage. A letter added to one switch and not the
            // other would make the name form and the LCID form disagree for that letter.
            switch (input)
            {
                case "E":
                    code = EN;
                    break;
                case "F":
                    code = FR;
                    break;
                case "N":
                    code = NL;
                    break;
                case "R":
                    code = RU;
                    break;
                case "S":
                    code = ES;
                    break;
                case "P":
                    code = PT;
                    break;
                case "L":
                    code = PL;
                    break;
                default:
                    code = input;
                    break;
            }

            melrorio.xx_Resource.Init(typeof(Translate).Assembly, "ZenriRel.Resource.Properties.Resources");

            try
            {
                culture = new CultureInfo(code);
            }
            catch (Exception ex)
            {
                culture = new CultureInfo(EN);
            }

            // Overwritten below whenever a culture exists; both the try and the catch assign one.
            int ilanguage = 9;
            if (culture != null)
            {
                ilanguage = culture.LCID;
            }

            return ilanguage;
        }

        /// <summary>
        /// Central lookup for every text property. It asks the resource helper for the key in the
        /// chosen culture, or in the thread's current UI culture while none is chosen. The helper's
        /// result is returned as given; unlike GetTranslation, a result beginning with "[?:" is
        /// passed through unchanged.
        /// </summary>
        public string GetString(string input)
        {
            CultureInfo culture = m_cultureInfoUi;
            if (culture == null)
            {
                // Read on each call, so while no culture is chosen a thread whose UI culture
                // differs from the constructing thread's gets its own language.
                culture = Thread.CurrentThread.CurrentUICulture;
            }

            return melrorio.xx_Resource.GetString(input, culture, typeof(Translate).Assembly);
        }

        /// <summary>
        /// Same lookup as GetString, but a result that begins with "[?:" is replaced by null.
        /// Callers can test for null before using the text, for example when the key is built at
        /// run time rather than taken from a constant.
        /// </summary>
        public string GetTranslation(string input)
        {
            CultureInfo culture = m_cultureInfoUi;
            if (culture == null)
            {
                culture = Thread.CurrentThread.CurrentUICulture;
            }

            string res = melrorio.xx_Resource.GetString(input, culture, typeof(Translate).Assembly);
            if (res.StartsWith("[?:"))
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// Text properties. Each one returns GetString for its constant, so the lookup runs again
        /// on every read with the culture in effect at that moment; nothing is cached. None has a
        /// setter, so COM clients see them as read-only.
        /// </summary>
        public string Abort
        {
            get { return GetString(ABORT); }
        }

        public string Above
        {
            get { return GetString(ABOVE); }
        }

        public string AbsStraight
        {
            get { return GetString(ABSSTRAIGHT); }
        }

        public string Accessories
        {
            get { return GetString(ACCESSORIES); }
        }

        public string AccessoriesAdded
        {
            get { return GetString(ACCESSORIESADDED); }
        }

        public string Accessory
        {
            get { return GetString(ACCESSORY); }
        }

        public string AccNorm
        {
            get { return GetString(ACCNORM); }
        }

        public string AccordingPile
        {
            get { return GetString(ACCORDINGPILE); }
        }

        public string ActiveFloor
        {
            get { return GetString(ACTIVEFLOOR); }
        }

        /// <summary>
        /// Reading Add is the same as calling GetString(Translate.ADD); the property only fixes the
        /// key, and the constant and the property must keep referring to the same entry.
        /// </summary>
        public string Add
        {
            get { return GetString(ADD); }
        }

        public string Added
        {
            get { return GetString(ADDED); }
        }

        public string AdditionalWarnings
        {
            get { return GetString(ADDITIONALWARNINGS); }
        }

        public string AddPrefabStack
        {
            get { return GetString(ADDPREFABSTACK); }
        }

        public string AddRegion
        {
            get { return GetString(ADDREGION); }
        }

        public string Address
        {
            get { return GetString(ADDRESS); }
        }

        public string AdjustPileLengthByContents
        {
            get { return GetString(ADJUSTPILELENGTHBYCONTENTS); }
        }

        public string AdjustPileLengthToPlateLength
        {
            get { return GetString(ADJUSTPILELENGTHTOPLATELENGTH); }
        }

        public string AdjustPositions
        {
            get { return GetString(ADJUSTPOSITIONS); }
        }

        public string AdjustPositionsType
        {
            get { return GetString(ADJUSTPOSITIONSTYPE); }
        }

        public string AlertInnerHoles
        {
            get { return GetString(ALERTINNERHOLES); }
        }

        public string AlertNumberDatabaseNoDrawId
        {
            get { return GetString(ALERTNUMBERDATABASENODRAWID); }
        }

        public string AlertNumberDatabaseNotOpened
        {
            get { return GetString(ALERTNUMBERDATABASENOTOPENED); }
        }

        public string AlertNumberDatabaseNotSuffic
        {
            get { return GetString(ALERTNUMBERDATABASENOTSUFFIC); }
        }

        public string AlertNumberDatabaseNotUpdated
        {
            get { return GetString(ALERTNUMBERDATABASENOTUPDATED); }
        }

        /// <summary>
        /// Property names repeat the key text with its casing, so the property for key "All" is
        /// All. Renaming a property does not change the key, but renaming the constant's value
        /// does.
        /// </summary>
        public string All
        {
            get { return GetString(ALL); }
        }

        public string AllFiles
        {
            get { return GetString(ALLFILES); }
        }

        public string AlternatingWidths
        {
            get { return GetString(ALTERNATINGWIDTHS); }
        }

        public string Always
        {
            get { return GetString(ALWAYS); }
        }

        public string Angle
        {
            get { return GetString(ANGLE); }
        }

        public string Arc
        {
            get { return GetString(ARC); }
        }

        public string Area
        {
            get { return GetString(AREA); }
        }

        public string AreaContour
        {
            get { return GetString(AREACONTOUR); }
        }

        public string AreaNonPlanar
        {
            get { return GetString(AREANONPLANAR); }
        }

        /// <summary>
        /// Same result as GetString("AreYouSureYouWantToClearCargo"). It returns text only and asks
        /// nothing itself.
        /// </summary>
        public string AreYouSureYouWantToClearCargo
        {
            get { return GetString(AREYOUSUREYOUWANTTOCLEARCARGO); }
        }

        public string AreYouSureYouWantToClearPileX
        {
            get { return GetString(AREYOUSUREYOUWANTTOCLEARPILEX); }
        }

        public string AreYouSureYouWantToContinue
        {
            get { return GetString(AREYOUSUREYOUWANTTOCONTINUE); }
        }

        public string AreYouSureYouWantToOptimizeCargo_NoAssemlbyOrder
        {
            get { return GetString(AREYOUSUREYOUWANTTOOPTIMIZECARGO_NOASSEMLBYORDER); }
        }

        public string Articles
        {
            get { return GetString(ARTICLES); }
        }

        /// <summary>
        /// Within this class, typeof(Translate).Assembly is member access on a System.Type, so it
        /// still yields the reflection assembly. This string property only answers the unqualified
        /// name Assembly.
        /// </summary>
        public string Assembly
        {
            get { return GetString(ASSEMBLY); }
        }

        public string AssemblyGroup
        {
            get { return GetString(ASSEMBLYGROUP); }
        }
        public string AssemblyGroupOrder
        {
            get { return GetString(ASSEMBLYGROUPORDER); }
        }

        public string AssemblyGroups
        {
            get { return GetString(ASSEMBLYGROUPS); }
        }

        /// <summary>
        /// Reads the same key that GetAssemlbyGroupTypeName builds for the class name
        /// "AcDbPolyLine", but through GetString, so the culture chosen by SetLanguage is passed
        /// along; the method passes no culture.
        /// </summary>
        public string AssemblyGroupType_AcDbPolyLine
        {
            get { return GetString(ASSEMBLYGROUPTYPE_ACDBPOLYLINE); }
        }

        public string AssemblyGroupType_TSB_Hole
        {
            get { return GetString(ASSEMBLYGROUPTYPE_TSB_HOLE); }
        }

        public string AssemblyGroupType_TSB_Plate
        {
            get { return GetString(ASSEMBLYGROUPTYPE_TSB_PLATE); }
        }

        public string AssemblyGroupType_TSB_Slab
        {
            get { return GetString(ASSEMBLYGROUPTYPE_TSB_SLAB); }
        }

        /// <summary>
        /// Last of the five fixed assembly-group type names. Any other class name can be looked up
        /// only through GetAssemlbyGroupTypeName.
        /// </summary>
        public string AssemblyGroupType_TSB_Support
        {
            get { return GetString(ASSEMBLYGROUPTYPE_TSB_SUPPORT); }
        }

        public string AssemblyOrder
        {
            get { return GetString(ASSEMBLYORDER); }
        }

        public string Automatic
        {
            get { return GetString(AUTOMATIC); }
        }

        public string AvailableBlocks
        {
            get { return GetString(AVAILABLEBLOCKS); }
        }

        public string Axle
        {
            get { return GetString(AXLE); }
        }

        public string AxleLoads
        {
            get { return GetString(AXLELOADS); }
        }

        public string Axles
        {
            get { return GetString(AXLES); }
        }

        public string BarForce
        {
            get { return GetString(BARFORCE); }
        }

        /// <summary>
        /// A lookup runs on every read, so code that reads the same caption many times in a loop
        /// pays for a helper call each time; keep the value in a local if it is used repeatedly.
        /// </summary>
        public string Beam
        {
            get { return GetString(BEAM); }
        }

        public string Bearing
        {
            get { return GetString(BEARING); }
        }

        public string Begin
        {
            get { return GetString(BEGIN); }
        }

        public string Below
        {
            get { return GetString(BELOW); }
        }

        public string Block
        {
            get { return GetString(BLOCK); }
        }

        public string BlockFromCurrentDrawing
        {
            get { return GetString(BLOCKFROMCURRENTDRAWING); }
        }

        public string BlockHeight
        {
            get { return GetString(BLOCKHEIGHT); }
        }

        public string BlockName
        {
            get { return GetString(BLOCKNAME); }
        }

        public string BlockSize
        {
            get { return GetString(BLOCKSIZE); }
        }

        public string BlockType
        {
            get { return GetString(BLOCKTYPE); }
        }

        public string Bottom
        {
            get { return GetString(BOTTOM); }
        }

        public string BottomToTop
        {
            get { return GetString(BOTTOMTOTOP); }
        }

        public string BracketLength
        {
            get { return GetString(BRACKETLENGTH); }
        }

        public string ByAngle
        {
            get { return GetString(BYANGLE); }
        }

        public string ByArea
        {
            get { return GetString(BYAREA); }
        }

        public string ByCargo
        {
            get { return GetString(BYCARGO); }
        }

        public string ByEndSol
        {
            get { return GetString(BYENDSOL); }
        }

        public string ByFloor
        {
            get { return GetString(BYFLOOR); }
        }

        public string ByProject
        {
            get { return GetString(BYPROJECT); }
        }

        public string BySetting
        {
            get { return GetString(BYSETTING); }
        }

        public string ByUser
        {
            get { return GetString(BYUSER); }
        }

        public string CalcType
        {
            get { return GetString(CALCTYPE); }
        }

        public string CalculateTargetWeight
        {
            get { return GetString(CALCULATETARGETWEIGHT); }
        }

        public string Calculation
        {
            get { return GetString(CALCULATION); }
        }

        public string Calendar
        {
            get { return GetString(CALENDAR); }
        }

        /// <summary>
        /// A text caption only. It has no effect on any operation; the caller decides what the
        /// returned word is used for.
        /// </summary>
        public string Cancel
        {
            get { return GetString(CANCEL); }
        }

        public string Caps
        {
            get { return GetString(CAPS); }
        }

        public string Cargo
        {
            get { return GetString(CARGO); }
        }

        public string Cargoes
        {
            get { return GetString(CARGOES); }
        }

        public string CargoNrFound
        {
            get { return GetString(CARGONRFOUND); }
        }

        public string CargoPlanner
        {
            get { return GetString(CARGOPLANNER); }
        }

        public string CargoTreeview
        {
            get { return GetString(CARGOTREEVIEW); }
        }

        public string Carrying
        {
            get { return GetString(CARRYING); }
        }

        public string CastedRegion
        {
            get { return GetString(CASTEDREGION); }
        }

        public string Catalog
        {
            get { return GetString(CATALOG); }
        }

        public string Channels
        {
            get { return GetString(CHANNELS); }
        }

        public string CheckReinforcement
        {
            get { return GetString(CHECKREINFORCEMENT); }
        }

        public string ChooseProj
        {
            get { return GetString(CHOOSEPROJ); }
        }

        public string Cibelcor
        {
            get { return GetString(CIBELCOR); }
        }

        public string City
        {
            get { return GetString(CITY); }
        }

        public string ClashesDetectedOf
        {
            get { return GetString(CLASHESDETECTEDOF); }
        }

        public string Clear
        {
            get { return GetString(CLEAR); }
        }

        /// <summary>
        /// A text property despite the name; reading it closes nothing.
        /// </summary>
        public string Close
        {
            get { return GetString(CLOSE); }
        }

        public string Color
        {
            get { return GetString(COLOR); }
        }

        public string Comment
        {
            get { return GetString(COMMENT); }
        }

        public string Completed
        {
            get { return GetString(COMPLETED); }
        }

        public string Concrete
        {
            get { return GetString(CONCRETE); }
        }

        public string ConcreteQuality
        {
            get { return GetString(CONCRETEQUALITY); }
        }

        public string Contour
        {
            get { return GetString(CONTOUR); }
        }

        public string Contractor
        {
            get { return GetString(CONTRACTOR); }
        }

        public string CopyTo
        {
            get { return GetString(COPYTO); }
        }

        /// <summary>
        /// Text for the key "Count", not a number of entries.
        /// </summary>
        public string Count
        {
            get { return GetString(COUNT); }
        }

        public string Cover
        {
            get { return GetString(COVER); }
        }

        public string CoverAlong
        {
            get { return GetString(COVERALONG); }
        }

        public string CoverSteel
        {
            get { return GetString(COVERSTEEL); }
        }

        public string CoverUp
        {
            get { return GetString(COVERUP); }
        }

        public string Create
        {
            get { return GetString(CREATE); }
        }

        public string Current
        {
            get { return GetString(CURRENT); }
        }

        public string CurrentFloor
        {
            get { return GetString(CURRENTFLOOR); }
        }

        public string Custom
        {
            get { return GetString(CUSTOM); }
        }

        public string Customer
        {
            get { return GetString(CUSTOMER); }
        }

        public string Cut
        {
            get { return GetString(CUT); }
        }

        public string CutOff
        {
            get { return GetString(CUTOFF); }
        }

        public string CutOffType
        {
            get { return GetString(CUTOFFTYPE); }
        }

        /// <summary>
        /// Text for the key "Date"; it does not format any date with the chosen culture.
        /// </summary>
        public string Date
        {
            get { return GetString(DATE); }
        }

        public string Deadline
        {
            get { return GetString(DEADLINE); }
        }

        public string DeadlineType
        {
            get { return GetString(DEADLINETYPE); }
        }

        public string DefineFloor
        {
            get { return GetString(DEFINEFLOOR); }
        }

        public string Deflection
        {
            get { return GetString(DEFLECTION); }
        }

        public string DefSupport
        {
            get { return GetString(DEFSUPPORT); }
        }

        public string Description
        {
            get { return GetString(DESCRIPTION); }
        }

        public string Details
        {
            get { return GetString(DETAILS); }
        }

        public string Diameter
        {
            get { return GetString(DIAMETER); }
        }

        public string Direction
        {
            get { return GetString(DIRECTION); }
        }

        public string DispatchReinforcement
        {
            get { return GetString(DISPATCHREINFORCEMENT); }
        }

        public string DistanceBetween
        {
            get { return GetString(DISTANCEBETWEEN); }
        }

        public string DistanceFrom
        {
            get { return GetString(DISTANCEFROM); }
        }

        public string Dossier
        {
            get { return GetString(DOSSIER); }
        }

        public string Down
        {
            get { return GetString(DOWN); }
        }

        public string DoYouAlsoWantToDeleteTheStacks
        {
            get { return GetString(DOYOUALSOWANTTODELETETHESTACKS); }
        }

        public string DoYouWantToDeletePileX
        {
            get { return GetString(DOYOUWANTTODELETEPILEX); }
        }

        public string DoYouWantToSelectATheNewLocationOfTheFile
        {
            get { return GetString(DOYOUWANTTOSELECTATHENEWLOCATIONOFTHEFILE); }
        }

        public string DoYouWantToStackThemAgain
        {
            get { return GetString(DOYOUWANTTOSTACKTHEMAGAIN); }
        }

        public string DoYouWantToUpdateTheBlockDefinitionFromTheReferenceDrawingLocatedAt
        {
            get { return GetString(DOYOUWANTTOUPDATETHEBLOCKDEFINITIONFROMTHEREFERENCEDRAWINGLOCATEDAT); }
        }

        public string DrawArea
        {
            get { return GetString(DRAWAREA); }
        }


        /// <summary>
        /// Looks up the resource entry whose key is "nl". It is a text lookup, not a language
        /// switch, and it does not change which culture GetString uses.
        /// </summary>
        public string nl
        {
            get { return GetString(NL); }
        }

        public string Edit
        {
            get { return GetString(EDIT); }
        }

        public string EditArea
        {
            get { return GetString(EDITAREA); }
        }

        public string EditAssemblyGroupOrder
        {
            get { return GetString(EDITASSEMBLYGROUPORDER); }
        }

        public string EditCargo
        {
            get { return GetString(EDITCARGO); }
        }

        public string EditPile
        {
            get { return GetString(EDITPILE); }
        }

        public string EditSegment
        {
            get { return GetString(EDITSEGMENT); }
        }

        public string EditTypes
        {
            get { return GetString(EDITTYPES); }
        }

        public string ElectrBox
        {
            get { return GetString(ELECTRBOX); }
        }

        public string ElementPlanned
        {
            get { return GetString(ELEMENTPLANNED); }
        }

        public string ElementsDelivered
        {
            get { return GetString(ELEMENTSDELIVERED); }
        }

        public string ElementsNoCargo
        {
            get { return GetString(ELEMENTSNOCARGO); }
        }

        public string ElementsProduced
        {
            get { return GetString(ELEMENTSPRODUCED); }
        }

        public string Elevation
        {
            get { return GetString(ELEVATION); }
        }

        public string End
        {
            get { return GetString(END); }
        }

        public string EndPoint
        {
            get { return GetString(ENDPOINT); }
        }

        public string EndSols
        {
            get { return GetString(ENDSOLS); }
        }

        /// <summary>
        /// Looks up the key "en" as text, in the currently chosen culture like every other key.
        /// </summary>
        public string en
        {
            get { return GetString(EN); }
        }

        public string EnterDiameter
        {
            get { return GetString(ENTERDIAMETER); }
        }

        public string EntitiesToStack
        {
            get { return GetString(ENTITIESTOSTACK); }
        }

        public string EnvironClass
        {
            get { return GetString(ENVIRONCLASS); }
        }

        /// <summary>
        /// Text for the two-letter key "Er"; see the note on its constant.
        /// </summary>
        public string Er
        {
            get { return GetString(ER); }
        }

        /// <summary>
        /// Like every text property, it returns the helper's result unfiltered; use
        /// GetTranslation(ERROR) when a missing entry must come back as null.
        /// </summary>
        public string Error
        {
            get { return GetString(ERROR); }
        }

        public string ErrorAdding
        {
            get { return GetString(ERRORADDING); }
        }

        public string ErrorCheckNumbering
        {
            get { return GetString(ERRORCHECKNUMBERING); }
        }

        public string ErrorChooseArea
        {
            get { return GetString(ERRORCHOOSEAREA); }
        }

        public string ErrorChooseFloor
        {
            get { return GetString(ERRORCHOOSEFLOOR); }
        }

        public string ErrorCopyRecessArea
        {
            get { return GetString(ERRORCOPYRECESSAREA); }
        }

        public string ErrorDwgFile
        {
            get { return GetString(ERRORDWGFILE); }
        }

        public string ErrorMaxReinf
        {
            get { return GetString(ERRORMAXREINF); }
        }

        public string ErrorMerging
        {
            get { return GetString(ERRORMERGING); }
        }

        public string ErrorMinReinf
        {
            get { return GetString(ERRORMINREINF); }
        }

        public string ErrorNumbering
        {
            get { return GetString(ERRORNUMBERING); }
        }

        public string ErrorNumberingNegative
        {
            get { return GetString(ERRORNUMBERINGNEGATIVE); }
        }

        public string ErrorReinf
        {
            get { return GetString(ERRORREINF); }
        }

        public string ErrorThickness
        {
            get { return GetString(ERRORTHICKNESS); }
        }

        public string ErrorValidFloor
        {
            get { return GetString(ERRORVALIDFLOOR); }
        }

        public string ErrorXmlNumbering
        {
            get { return GetString(ERRORXMLNUMBERING); }
        }

        public string Exact
        {
            get { return GetString(EXACT); }
        }

        public string Exceeds
        {
            get { return GetString(EXCEEDS); }
        }

        public string Exclusive
        {
            get { return GetString(EXCLUSIVE); }
        }

        public string Explode
        {
            get { return GetString(EXPLODE); }
        }

        public string ExportCargos
        {
            get { return GetString(EXPORTCARGOS); }
        }

        public string ExportingCargo
        {
            get { return GetString(EXPORTINGCARGO); }
        }

        public string Exposure
        {
            get { return GetString(EXPOSURE); }
        }

        public string ExtraInfo
        {
            get { return GetString(EXTRAINFO); }
        }

        public string ExtReinf
        {
            get { return GetString(EXTREINF); }
        }

        public string ExtReinfLength
        {
            get { return GetString(EXTREINFLENGTH); }
        }

        public string Fase
        {
            get { return GetString(FASE); }
        }

        public string FaseType
        {
            get { return GetString(FASETYPE); }
        }

        public string Files
        {
            get { return GetString(FILES); }
        }

        public string FileXNotFoundAtLocation
        {
            get { return GetString(FILEXNOTFOUNDATLOCATION); }
        }

        public string FillCargo
        {
            get { return GetString(FILLCARGO); }
        }

        public string FillCargoes
        {
            get { return GetString(FILLCARGOES); }
        }

        public string FillCargoWithSimilarPiles
        {
            get { return GetString(FILLCARGOWITHSIMILARPILES); }
        }

        public string Finishing
        {
            get { return GetString(FINISHING); }
        }

        public string FireClass
        {
            get { return GetString(FIRECLASS); }
        }

        public string FitPlate
        {
            get { return GetString(FITPLATE); }
        }

        public string Fixed
        {
            get { return GetString(FIXED); }
        }

        public string Floor
        {
            get { return GetString(FLOOR); }
        }

        public string FloorData
        {
            get { return GetString(FLOORDATA); }
        }

        public string FloorThick
        {
            get { return GetString(FLOORTHICK); }
        }

        public string FloorType
        {
            get { return GetString(FLOORTYPE); }
        }

        public string FractionType
        {
            get { return GetString(FRACTIONTYPE); }
        }

        /// <summary>
        /// Text for the key "French", translated into the chosen culture. It plays no part in
        /// choosing a culture.
        /// </summary>
        public string French
        {
            get { return GetString(FRENCH); }
        }

        public string From
        {
            get { return GetString(FROM); }
        }

        public string Front
        {
            get { return GetString(FRONT); }
        }

        public string FrontAxle
        {
            get { return GetString(FRONTAXLE); }
        }

        public string FrontAxleLoad
        {
            get { return GetString(FRONTAXLELOAD); }
        }

        public string FullPlateWidth
        {
            get { return GetString(FULLPLATEWIDTH); }
        }

        public string General
        {
            get { return GetString(GENERAL); }
        }

        public string Generally
        {
            get { return GetString(GENERALLY); }
        }

        public string GeomRecessFound
        {
            get { return GetString(GEOMRECESSFOUND); }
        }

        /// <summary>
        /// Text for the key "German", in the chosen culture; no legacy letter maps to German.
        /// </summary>
        public string German
        {
            get { return GetString(GERMAN); }
        }

        public string Girder
        {
            get { return GetString(GIRDER); }
        }

        public string Girders
        {
            get { return GetString(GIRDERS); }
        }

        public string Global
        {
            get { return GetString(GLOBAL); }
        }

        public string GravityPoints
        {
            get { return GetString(GRAVITYPOINTS); }
        }

        public string GrossArea
        {
            get { return GetString(GROSSAREA); }
        }

        public string HammerHeads
        {
            get { return GetString(HAMMERHEADS); }
        }

        public string Hangers
        {
            get { return GetString(HANGERS); }
        }

        public string HasBracket
        {
            get { return GetString(HASBRACKET); }
        }

        public string Height
        {
            get { return GetString(HEIGHT); }
        }

        public string Hoh
        {
            get { return GetString(HOH); }
        }

        public string Horizontal
        {
            get { return GetString(HORIZONTAL); }
        }

        public string Hydrofuge
        {
            get { return GetString(HYDROFUGE); }
        }

        public string Ignore
        {
            get { return GetString(IGNORE); }
        }

        public string Inclusive
        {
            get { return GetString(INCLUSIVE); }
        }

        public string Index
        {
            get { return GetString(INDEX); }
        }

        public string Individual
        {
            get { return GetString(INDIVIDUAL); }
        }

        public string Insert
        {
            get { return GetString(INSERT); }
        }

        public string InsertAfter
        {
            get { return GetString(INSERTAFTER); }
        }

        public string InsertBeamAfter
        {
            get { return GetString(INSERTBEAMAFTER); }
        }

        public string InsertBeamBefore
        {
            get { return GetString(INSERTBEAMBEFORE); }
        }

        public string InsertBlockAfter
        {
            get { return GetString(INSERTBLOCKAFTER); }
        }

        public string InsertBlockBefore
        {
            get { return GetString(INSERTBLOCKBEFORE); }
        }

        public string InsertCopiedItems
        {
            get { return GetString(INSERTCOPIEDITEMS); }
        }

        public string InsertPoints
        {
            get { return GetString(INSERTPOINTS); }
        }

        public string InsertSimilarBeam
        {
            get { return GetString(INSERTSIMILARBEAM); }
        }

        public string InsertSimilarBlock
        {
            get { return GetString(INSERTSIMILARBLOCK); }
        }

        public string InsertSlab
        {
            get { return GetString(INSERTSLAB); }
        }

        public string Interdistance
        {
            get { return GetString(INTERDISTANCE); }
        }

        public string InvalidPoint
        {
            get { return GetString(INVALIDPOINT); }
        }

        public string Invert
        {
            get { return GetString(INVERT); }
        }

        public string Isolation
        {
            get { return GetString(ISOLATION); }
        }

        public string Label
        {
            get { return GetString(LABEL); }
        }

        /// <summary>
        /// Text for the key "Language", which is also the name of the settings entry SetLanguage
        /// reads. The two uses are independent lookups in different stores.
        /// </summary>
        public string Language
        {
            get { return GetString(LANGUAGE); }
        }

        public string LargeGeomRecessFound
        {
            get { return GetString(LARGEGEOMRECESSFOUND); }
        }

        public string Latit
        {
            get { return GetString(LATIT); }
        }

        public string Latitudinal
        {
            get { return GetString(LATITUDINAL); }
        }

        public string LayerFilter
        {
            get { return GetString(LAYERFILTER); }
        }

        public string LayOrder
        {
            get { return GetString(LAYORDER); }
        }

        public string LayoutDirection
        {
            get { return GetString(LAYOUTDIRECTION); }
        }

        public string Layoutplan
        {
            get { return GetString(LAYOUTPLAN); }
        }

        public string Left
        {
            get { return GetString(LEFT); }
        }

        public string LeftBracket
        {
            get { return GetString(LEFTBRACKET); }
        }

        public string LeftOverlay
        {
            get { return GetString(LEFTOVERLAY); }
        }

        public string LeftStay
        {
            get { return GetString(LEFTSTAY); }
        }

        public string LeftToRight
        {
            get { return GetString(LEFTTORIGHT); }
        }

        public string Length
        {
            get { return GetString(LENGTH); }
        }

        /// <summary>
        /// The _short variants read entries of their own; nothing here derives them from the long
        /// forms.
        /// </summary>
        public string Length_short
        {
            get { return GetString(LENGTH_SHORT); }
        }

        public string LengthDifferenceForBottom
        {
            get { return GetString(LENGTHDIFFERENCEFORBOTTOM); }
        }

        public string LengthOfStackToShort
        {
            get { return GetString(LENGTHOFSTACKTOSHORT); }
        }

        public string LengthTot
        {
            get { return GetString(LENGTHTOT); }
        }

        public string LevelsInNeighborgStacks
        {
            get { return GetString(LEVELSINNEIGHBORGSTACKS); }
        }

        public string LibFileEmpty
        {
            get { return GetString(LIBFILEEMPTY); }
        }

        public string Lifters
        {
            get { return GetString(LIFTERS); }
        }

        public string Line
        {
            get { return GetString(LINE); }
        }

        public string LineForce
        {
            get { return GetString(LINEFORCE); }
        }

        public string Load
        {
            get { return GetString(LOAD); }
        }

        public string LoadMobile
        {
            get { return GetString(LOADMOBILE); }
        }

        public string LoadOutsideArea
        {
            get { return GetString(LOADOUTSIDEAREA); }
        }

        public string LoadPerAxle
        {
            get { return GetString(LOADPERAXLE); }
        }

        public string LoadPerm
        {
            get { return GetString(LOADPERM); }
        }

        public string LoadPointOutside
        {
            get { return GetString(LOADPOINTOUTSIDE); }
        }

        public string Locked
        {
            get { return GetString(LOCKED); }
        }

        public string LongCut
        {
            get { return GetString(LONGCUT); }
        }

        public string LongestSegment
        {
            get { return GetString(LONGESTSEGMENT); }
        }

        public string Longit
        {
            get { return GetString(LONGIT); }
        }

        public string Longitudinal
        {
            get { return GetString(LONGITUDINAL); }
        }

        public string Lower
        {
            get { return GetString(LOWER); }
        }

        public string LvlNr
        {
            get { return GetString(LVLNR); }
        }

        public string Manual
        {
            get { return GetString(MANUAL); }
        }

        public string ManualEntitySelection
        {
            get { return GetString(MANUALENTITYSELECTION); }
        }

        public string ManualPathSelection
        {
            get { return GetString(MANUALPATHSELECTION); }
        }

        public string Mark
        {
            get { return GetString(MARK); }
        }

        public string Material
        {
            get { return GetString(MATERIAL); }
        }

        public string Max
        {
            get { return GetString(MAX); }
        }

        public string MaxAngleBearing
        {
            get { return GetString(MAXANGLEBEARING); }
        }

        public string MaxAxleLoad
        {
            get { return GetString(MAXAXLELOAD); }
        }

        public string MaxAxleLoad_info
        {
            get { return GetString(MAXAXLELOAD_INFO); }
        }

        public string MaxCargoWeight
        {
            get { return GetString(MAXCARGOWEIGHT); }
        }

        public string MaxDifferenceWithBottomPlate
        {
            get { return GetString(MAXDIFFERENCEWITHBOTTOMPLATE); }
        }

        public string MaxDifferenceWithPlateBelow
        {
            get { return GetString(MAXDIFFERENCEWITHPLATEBELOW); }
        }

        public string MaxFraction
        {
            get { return GetString(MAXFRACTION); }
        }

        public string MaxHeight
        {
            get { return GetString(MAXHEIGHT); }
        }

        public string MaximumDimensionsAndWeight
        {
            get { return GetString(MAXIMUMDIMENSIONSANDWEIGHT); }
        }

        public string MaxLength
        {
            get { return GetString(MAXLENGTH); }
        }

        public string MaxLengthDifferenceWithBottomPlate
        {
            get { return GetString(MAXLENGTHDIFFERENCEWITHBOTTOMPLATE); }
        }

        public string MaxWeight
        {
            get { return GetString(MAXWEIGHT); }
        }

        public string MaxWidth
        {
            get { return GetString(MAXWIDTH); }
        }

        public string MaxWidthDifferenceWithPlateBelow
        {
            get { return GetString(MAXWIDTHDIFFERENCEWITHPLATEBELOW); }
        }

        /// <summary>
        /// Menu captions. Like every text property they reflect the culture at the moment of
        /// reading, so a menu built before SetLanguage(true) keeps the old language until its
        /// captions are read again.
        /// </summary>
        public string MENU_Accessories
        {
            get { return GetString(MENU_ACCESSORIES); }
        }

        public string MENU_Activate
        {
            get { return GetString(MENU_ACTIVATE); }
        }

        public string MENU_ActivateFloor
        {
            get { return GetString(MENU_ACTIVATEFLOOR); }
        }

        public string MENU_Active
        {
            get { return GetString(MENU_ACTIVE); }
        }

        public string MENU_Add
        {
            get { return GetString(MENU_ADD); }
        }

        public string MENU_AddAccessory
        {
            get { return GetString(MENU_ADDACCESSORY); }
        }

        public string MENU_AddBeam
        {
            get { return GetString(MENU_ADDBEAM); }
        }

        public string MENU_AddBeamInFront
        {
            get { return GetString(MENU_ADDBEAMINFRONT); }
        }

        public string MENU_AddBlock
        {
            get { return GetString(MENU_ADDBLOCK); }
        }

        public string MENU_AddLoad
        {
            get { return GetString(MENU_ADDLOAD); }
        }

        public string MENU_AddMountpart
        {
            get { return GetString(MENU_ADDMOUNTPART); }
        }

        public string MENU_AddRebar
        {
            get { return GetString(MENU_ADDREBAR); }
        }

        public string MENU_AddRecess
        {
            get { return GetString(MENU_ADDRECESS); }
        }

        public string MENU_AddRegion
        {
            get { return GetString(MENU_ADDREGION); }
        }

        public string MENU_AddSegment
        {
            get { return GetString(MENU_ADDSEGMENT); }
        }

        public string MENU_AddTransversalRebar
        {
            get { return GetString(MENU_ADDTRANSVERSALREBAR); }
        }

        public string MENU_Area
        {
            get { return GetString(MENU_AREA); }
        }

        public string MENU_Beam
        {
            get { return GetString(MENU_BEAM); }
        }

        public string MENU_Block
        {
            get { return GetString(MENU_BLOCK); }
        }

        public string MENU_BlocksBeams
        {
            get { return GetString(MENU_BLOCKSBEAMS); }
        }

        public string MENU_CalcCalcZone
        {
            get { return GetString(MENU_CALCCALCZONE); }
        }

        public string MENU_CalculateReinfType
        {
            get { return GetString(MENU_CALCULATEREINFTYPE); }
        }

        public string MENU_CalculationReport
        {
            get { return GetString(MENU_CALCULATIONREPORT); }
        }

        public string MENU_CalculationSave
        {
            get { return GetString(MENU_CALCULATIONSAVE); }
        }

        public string MENU_CalculationSettings
        {
            get { return GetString(MENU_CALCULATIONSETTINGS); }
        }

        public string MENU_CargoSchedule
        {
            get { return GetString(MENU_CARGOSCHEDULE); }
        }

        public string MENU_CastedRegion
        {
            get { return GetString(MENU_CASTEDREGION); }
        }

        public string MENU_CheckReinfType
        {
            get { return GetString(MENU_CHECKREINFTYPE); }
        }

        public string MENU_ClashDetection
        {
            get { return GetString(MENU_CLASHDETECTION); }
        }

        public string MENU_ClearSettings
        {
            get { return GetString(MENU_CLEARSETTINGS); }
        }

        public string MENU_CopyCharacteristics
        {
            get { return GetString(MENU_COPYCHARACTERISTICS); }
        }

        public string MENU_DefineCalcZone
        {
            get { return GetString(MENU_DEFINECALCZONE); }
        }

        public string MENU_DefineFloor
        {
            get { return GetString(MENU_DEFINEFLOOR); }
        }

        public string MENU_DeleteCalcZone
        {
            get { return GetString(MENU_DELETECALCZONE); }
        }

        public string MENU_DetailCalculationReinfType
        {
            get { return GetString(MENU_DETAILCALCULATIONREINFTYPE); }
        }

        public string MENU_DispatchCalculatedReinforcementType
        {
            get { return GetString(MENU_DISPATCHCALCULATEDREINFORCEMENTTYPE); }
        }

        public string MENU_Draw
        {
            get { return GetString(MENU_DRAW); }
        }

        public string MENU_Edit
        {
            get { return GetString(MENU_EDIT); }
        }

        public string MENU_EditCalcZone
        {
            get { return GetString(MENU_EDITCALCZONE); }
        }

        public string MENU_EditConfig
        {
            get { return GetString(MENU_EDITCONFIG); }
        }

        public string MENU_EditLoad
        {
            get { return GetString(MENU_EDITLOAD); }
        }

        public string MENU_EditPlace
        {
            get { return GetString(MENU_EDITPLACE); }
        }

        public string MENU_EditRecess
        {
            get { return GetString(MENU_EDITRECESS); }
        }

        public string MENU_EditSegment
        {
            get { return GetString(MENU_EDITSEGMENT); }
        }

        public string MENU_EndSolutions
        {
            get { return GetString(MENU_ENDSOLUTIONS); }
        }

        public string MENU_EndSolutionsCastedConcrete
        {
            get { return GetString(MENU_ENDSOLUTIONSCASTEDCONCRETE); }
        }

        /// <summary>
        /// Menu caption keys differ from the similarly named plain keys, for example "MENU_Export"
        /// versus "ExportCargos"; each property reads only its own entry.
        /// </summary>
        public string MENU_Export
        {
            get { return GetString(MENU_EXPORT); }
        }

        public string MENU_ExportUniTechnik
        {
            get { return GetString(MENU_EXPORTUNITECHNIK); }
        }

        public string MENU_Extra
        {
            get { return GetString(MENU_EXTRA); }
        }

        public string MENU_FabricationDrawings
        {
            get { return GetString(MENU_FABRICATIONDRAWINGS); }
        }

        public string MENU_FitPlate
        {
            get { return GetString(MENU_FITPLATE); }
        }

        public string MENU_Floor
        {
            get { return GetString(MENU_FLOOR); }
        }

        public string MENU_Help
        {
            get { return GetString(MENU_HELP); }
        }

        public string MENU_Import
        {
            get { return GetString(MENU_IMPORT); }
        }

        public string MENU_Left
        {
            get { return GetString(MENU_LEFT); }
        }

        public string MENU_Loads
        {
            get { return GetString(MENU_LOADS); }
        }

        public string MENU_LockAll
        {
            get { return GetString(MENU_LOCKALL); }
        }

        public string MENU_Manage
        {
            get { return GetString(MENU_MANAGE); }
        }

        public string MENU_MatchProperty
        {
            get { return GetString(MENU_MATCHPROPERTY); }
        }

        public string MENU_Middle
        {
            get { return GetString(MENU_MIDDLE); }
        }

        public string MENU_MiddlePlate
        {
            get { return GetString(MENU_MIDDLEPLATE); }
        }

        public string MENU_Mountparts
        {
            get { return GetString(MENU_MOUNTPARTS); }
        }

        public string MENU_NoPlate
        {
            get { return GetString(MENU_NOPLATE); }
        }

        public string MENU_NoPlateCastedRegion
        {
            get { return GetString(MENU_NOPLATECASTEDREGION); }
        }

        public string MENU_NoPlates
        {
            get { return GetString(MENU_NOPLATES); }
        }

        public string MENU_Numbering
        {
            get { return GetString(MENU_NUMBERING); }
        }

        public string MENU_NumberReservation
        {
            get { return GetString(MENU_NUMBERRESERVATION); }
        }

        public string MENU_Output
        {
            get { return GetString(MENU_OUTPUT); }
        }

        public string MENU_Overview
        {
            get { return GetString(MENU_OVERVIEW); }
        }

        public string MENU_OverviewPlace
        {
            get { return GetString(MENU_OVERVIEWPLACE); }
        }

        public string MENU_Partlist
        {
            get { return GetString(MENU_PARTLIST); }
        }

        public string MENU_PileList
        {
            get { return GetString(MENU_PILELIST); }
        }

        public string MENU_Plate
        {
            get { return GetString(MENU_PLATE); }
        }

        public string MENU_PlotUtility
        {
            get { return GetString(MENU_PLOTUTILITY); }
        }

        public string MENU_ProjectData
        {
            get { return GetString(MENU_PROJECTDATA); }
        }

        public string MENU_Recess
        {
            get { return GetString(MENU_RECESS); }
        }

        public string MENU_Recesses
        {
            get { return GetString(MENU_RECESSES); }
        }

        public string MENU_RecoverFile
        {
            get { return GetString(MENU_RECOVERFILE); }
        }

        public string MENU_Regen
        {
            get { return GetString(MENU_REGEN); }
        }

        public string MENU_RegionEnd
        {
            get { return GetString(MENU_REGIONEND); }
        }

        public string MENU_Regions
        {
            get { return GetString(MENU_REGIONS); }
        }

        public string MENU_RemoteAssistance
        {
            get { return GetString(MENU_REMOTEASSISTANCE); }
        }

        public string MENU_Remove
        {
            get { return GetString(MENU_REMOVE); }
        }

        public string MENU_RemoveBeam
        {
            get { return GetString(MENU_REMOVEBEAM); }
        }

        public string MENU_RemovePoint
        {
            get { return GetString(MENU_REMOVEPOINT); }
        }

        public string MENU_RemoveRecess
        {
            get { return GetString(MENU_REMOVERECESS); }
        }

        public string MENU_RemoveRegion
        {
            get { return GetString(MENU_REMOVEREGION); }
        }

        public string MENU_RemoveSegment
        {
            get { return GetString(MENU_REMOVESEGMENT); }
        }

        public string MENU_RemoveSegmentPoint
        {
            get { return GetString(MENU_REMOVESEGMENTPOINT); }
        }

        public string MENU_ReportSettings
        {
            get { return GetString(MENU_REPORTSETTINGS); }
        }

        public string MENU_Right
        {
            get { return GetString(MENU_RIGHT); }
        }

        public string MENU_Schedule
        {
            get { return GetString(MENU_SCHEDULE); }
        }

        public string MENU_Segments
        {
            get { return GetString(MENU_SEGMENTS); }
        }

        public string MENU_SelectCalcMaster
        {
            get { return GetString(MENU_SELECTCALCMASTER); }
        }

        public string MENU_SetStatus
        {
            get { return GetString(MENU_SETSTATUS); }
        }

        public string MENU_SetUCSFromArea
        {
            get { return GetString(MENU_SETUCSFROMAREA); }
        }

        public string MENU_SpecialBlocks
        {
            get { return GetString(MENU_SPECIALBLOCKS); }
        }

        public string MENU_Start
        {
            get { return GetString(MENU_START); }
        }

        public string MENU_StartFrom
        {
            get { return GetString(MENU_STARTFROM); }
        }

        public string MENU_StartWith
        {
            get { return GetString(MENU_STARTWITH); }
        }

        public string MENU_StartWithBeam
        {
            get { return GetString(MENU_STARTWITHBEAM); }
        }

        public string MENU_StartWithBlock
        {
            get { return GetString(MENU_STARTWITHBLOCK); }
        }

        public string MENU_SupportRequest
        {
            get { return GetString(MENU_SUPPORTREQUEST); }
        }

        public string MENU_SwitchAreaUCSNormal
        {
            get { return GetString(MENU_SWITCHAREAUCSNORMAL); }
        }

        public string MENU_SwitchExplode
        {
            get { return GetString(MENU_SWITCHEXPLODE); }
        }

        public string MENU_SwitchUCS
        {
            get { return GetString(MENU_SWITCHUCS); }
        }

        /// <summary>
        /// Keys with digits such as "MENU_Tools2" are separate entries, not variants produced from
        /// "MENU_Tools".
        /// </summary>
        public string MENU_Tools2
        {
            get { return GetString(MENU_TOOLS2); }
        }

        public string MENU_UnLockAll
        {
            get { return GetString(MENU_UNLOCKALL); }
        }

        public string MENU_Utils
        {
            get { return GetString(MENU_UTILS); }
        }

        public string MENU_Utils2
        {
            get { return GetString(MENU_UTILS2); }
        }

        public string MENU_VisualisationLoads
        {
            get { return GetString(MENU_VISUALISATIONLOADS); }
        }

        public string MENU_Visualization
        {
            get { return GetString(MENU_VISUALIZATION); }
        }

        public string Middle
        {
            get { return GetString(MIDDLE); }
        }

        public string MiddleBeam
        {
            get { return GetString(MIDDLEBEAM); }
        }

        public string MiddleBlock
        {
            get { return GetString(MIDDLEBLOCK); }
        }

        public string MiddlePlate
        {
            get { return GetString(MIDDLEPLATE); }
        }

        public string Min
        {
            get { return GetString(MIN); }
        }

        public string MinAngleBearing
        {
            get { return GetString(MINANGLEBEARING); }
        }

        public string MinLength
        {
            get { return GetString(MINLENGTH); }
        }

        /// <summary>
        /// Text for the lower-case key "mm". The property name keeps the key's casing, as the
        /// culture-name properties do.
        /// </summary>
        public string mm
        {
            get { return GetString(MM); }
        }

        /// <summary>
        /// Captions with the "Mnu" prefix; their keys are separate from the "MENU_" family above.
        /// </summary>
        public string MnuAddCargo
        {
            get { return GetString(MNUADDCARGO); }
        }

        public string MnuAddPile
        {
            get { return GetString(MNUADDPILE); }
        }

        public string MnuGenPileList
        {
            get { return GetString(MNUGENPILELIST); }
        }

        public string MnuPlotPileList
        {
            get { return GetString(MNUPLOTPILELIST); }
        }

        public string MnuProperties
        {
            get { return GetString(MNUPROPERTIES); }
        }

        public string MnuRemCargo
        {
            get { return GetString(MNUREMCARGO); }
        }

        public string MnuRemPile
        {
            get { return GetString(MNUREMPILE); }
        }

        public string MnuUnloadProj
        {
            get { return GetString(MNUUNLOADPROJ); }
        }

        public string Mobile
        {
            get { return GetString(MOBILE); }
        }

        public string Move
        {
            get { return GetString(MOVE); }
        }

        /// <summary>
        /// Message-box texts. Nothing here formats them or inserts values; a caller that needs
        /// values in the message adds them to the returned string.
        /// </summary>
        public string MsgBoxAccessoryAlreadyAdded
        {
            get { return GetString(MSGBOXACCESSORYALREADYADDED); }
        }

        public string MsgBoxAccessoryNotPossible
        {
            get { return GetString(MSGBOXACCESSORYNOTPOSSIBLE); }
        }

        public string MsgBoxAreaLocked
        {
            get { return GetString(MSGBOXAREALOCKED); }
        }

        public string MsgBoxAreaNotEnoughPoints
        {
            get { return GetString(MSGBOXAREANOTENOUGHPOINTS); }
        }

        public string MsgBoxChooseArea
        {
            get { return GetString(MSGBOXCHOOSEAREA); }
        }

        public string MsgBoxChooseFloor
        {
            get { return GetString(MSGBOXCHOOSEFLOOR); }
        }

        public string MsgBoxColinear
        {
            get { return GetString(MSGBOXCOLINEAR); }
        }

        public string MsgBoxContinueAndLock
        {
            get { return GetString(MSGBOXCONTINUEANDLOCK); }
        }

        public string MsgBoxContinueAndUnlock
        {
            get { return GetString(MSGBOXCONTINUEANDUNLOCK); }
        }

        public string MsgBoxDeleteArea
        {
            get { return GetString(MSGBOXDELETEAREA); }
        }

        public string MsgBoxDirectionBar
        {
            get { return GetString(MSGBOXDIRECTIONBAR); }
        }

        public string MsgBoxDirectionGirder
        {
            get { return GetString(MSGBOXDIRECTIONGIRDER); }
        }

        public string MsgBoxDwgFile
        {
            get { return GetString(MSGBOXDWGFILE); }
        }

        public string MsgBoxEraseFloor
        {
            get { return GetString(MSGBOXERASEFLOOR); }
        }

        public string MsgBoxEraseFloorLocked
        {
            get { return GetString(MSGBOXERASEFLOORLOCKED); }
        }

        public string MsgBoxExportAndLock
        {
            get { return GetString(MSGBOXEXPORTANDLOCK); }
        }

        public string MsgBoxHardLic
        {
            get { return GetString(MSGBOXHARDLIC); }
        }

        public string MsgBoxHeightGirder
        {
            get { return GetString(MSGBOXHEIGHTGIRDER); }
        }

        public string MsgBoxLeavePileScreen
        {
            get { return GetString(MSGBOXLEAVEPILESCREEN); }
        }

        public string MsgBoxNotArea
        {
            get { return GetString(MSGBOXNOTAREA); }
        }

        public string MsgBoxNoValidFloor
        {
            get { return GetString(MSGBOXNOVALIDFLOOR); }
        }

        public string MsgBoxNumberExist
        {
            get { return GetString(MSGBOXNUMBEREXIST); }
        }

        public string MsgBoxObjectNotCorrectType
        {
            get { return GetString(MSGBOXOBJECTNOTCORRECTTYPE); }
        }

        public string MsgBoxObjectNotReces
        {
            get { return GetString(MSGBOXOBJECTNOTRECES); }
        }

        public string MsgBoxOverwriteDrawing
        {
            get { return GetString(MSGBOXOVERWRITEDRAWING); }
        }

        public string MsgBoxPlatesLocked
        {
            get { return GetString(MSGBOXPLATESLOCKED); }
        }

        public string MsgBoxPlatesNotLocked
        {
            get { return GetString(MSGBOXPLATESNOTLOCKED); }
        }

        public string MsgBoxPlotPileList
        {
            get { return GetString(MSGBOXPLOTPILELIST); }
        }

        public string MsgBoxReinfTooLong
        {
            get { return GetString(MSGBOXREINFTOOLONG); }
        }

        public string MsgBoxRemoveNode
        {
            get { return GetString(MSGBOXREMOVENODE); }
        }

        public string MsgBoxSaveDrawing
        {
            get { return GetString(MSGBOXSAVEDRAWING); }
        }

        public string MsgBoxSegmentNotValid
        {
            get { return GetString(MSGBOXSEGMENTNOTVALID); }
        }

        public string MsgBoxSoftLic
        {
            get { return GetString(MSGBOXSOFTLIC); }
        }

        public string MsgBoxThickness
        {
            get { return GetString(MSGBOXTHICKNESS); }
        }

        public string MsgBoxZoneNotAdded
        {
            get { return GetString(MSGBOXZONENOTADDED); }
        }

        public string MsgBoxZoneNotDeleted
        {
            get { return GetString(MSGBOXZONENOTDELETED); }
        }

        public string MultiplePlatesInOneLevel
        {
            get { return GetString(MULTIPLEPLATESINONELEVEL); }
        }

        /// <summary>
        /// Text for the key "Name". It does not return a culture name; ApplicationLanguage does.
        /// </summary>
        public string Name
        {
            get { return GetString(NAME); }
        }

        public string NameExist
        {
            get { return GetString(NAMEEXIST); }
        }

        public string Nature
        {
            get { return GetString(NATURE); }
        }

        public string Neoprene
        {
            get { return GetString(NEOPRENE); }
        }

        public string NetArea
        {
            get { return GetString(NETAREA); }
        }

        public string Never
        {
            get { return GetString(NEVER); }
        }

        public string New
        {
            get { return GetString(NEW); }
        }

        public string NewAssemblyGroup
        {
            get { return GetString(NEWASSEMBLYGROUP); }
        }

        public string NextPoint
        {
            get { return GetString(NEXTPOINT); }
        }

        /// <summary>
        /// The word for "No" in the chosen culture; a caller comparing user input against it
        /// compares against translated text, which changes with the language.
        /// </summary>
        public string No
        {
            get { return GetString(NO); }
        }

        public string NoAssemblyGroupsFound
        {
            get { return GetString(NOASSEMBLYGROUPSFOUND); }
        }

        public string NoCargoesFound
        {
            get { return GetString(NOCARGOESFOUND); }
        }

        public string NoEmptySpaceLeftForPositioningNewPiles
        {
            get { return GetString(NOEMPTYSPACELEFTFORPOSITIONINGNEWPILES); }
        }

        public string NoEndSols
        {
            get { return GetString(NOENDSOLS); }
        }

        public string None
        {
            get { return GetString(NONE); }
        }

        public string NoPlate
        {
            get { return GetString(NOPLATE); }
        }

        public string NoPlateCastedRegion
        {
            get { return GetString(NOPLATECASTEDREGION); }
        }

        public string NoPlates
        {
            get { return GetString(NOPLATES); }
        }

        public string Norm
        {
            get { return GetString(NORM); }
        }

        public string Normal
        {
            get { return GetString(NORMAL); }
        }

        public string NoStackSelected
        {
            get { return GetString(NOSTACKSELECTED); }
        }

        public string NotCalculatedReinforcement
        {
            get { return GetString(NOTCALCULATEDREINFORCEMENT); }
        }

        public string NotInAssemblyGroup
        {
            get { return GetString(NOTINASSEMBLYGROUP); }
        }

        public string NotInDatabase
        {
            get { return GetString(NOTINDATABASE); }
        }

        public string NotPiledSlabs
        {
            get { return GetString(NOTPILEDSLABS); }
        }

        public string NotPlannedItems
        {
            get { return GetString(NOTPLANNEDITEMS); }
        }

        public string NotSupporting
        {
            get { return GetString(NOTSUPPORTING); }
        }

        public string NotValidReinforcement
        {
            get { return GetString(NOTVALIDREINFORCEMENT); }
        }

        public string NoValidCargoSelected
        {
            get { return GetString(NOVALIDCARGOSELECTED); }
        }

        public string Nr
        {
            // Short keys such as "Nr" and "NrLat" read entries of their own; nothing here
            // abbreviates the longer "Number".
            get { return GetString(NR); }
        }

        public string NrLat
        {
            get { return GetString(NRLAT); }
        }

        public string Number
        {
            get { return GetString(NUMBER); }
        }

        public string NumberOfAxles
        {
            get { return GetString(NUMBEROFAXLES); }
        }

        public string NumberSelected
        {
            get { return GetString(NUMBERSELECTED); }
        }

        public string Offset
        {
            get { return GetString(OFFSET); }
        }

        public string Ok
        {
            get { return GetString(OK); }
        }

        public string OnlyNewAndChangedItems
        {
            get { return GetString(ONLYNEWANDCHANGEDITEMS); }
        }

        public string OnTop
        {
            get { return GetString(ONTOP); }
        }

        public string OpenCores
        {
            get { return GetString(OPENCORES); }
        }

        public string OpenDirectory
        {
            get { return GetString(OPENDIRECTORY); }
        }

        public string Openings
        {
            get { return GetString(OPENINGS); }
        }

        public string Optimize
        {
            get { return GetString(OPTIMIZE); }
        }

        public string Option
        {
            get { return GetString(OPTION); }
        }

        public string Or
        {
            get { return GetString(OR); }
        }

        public string Order
        {
            get { return GetString(ORDER); }
        }

        public string OutsideIn
        {
            get { return GetString(OUTSIDEIN); }
        }

        public string Overlay
        {
            get { return GetString(OVERLAY); }
        }

        public string OverLength
        {
            get { return GetString(OVERLENGTH); }
        }

        public string Overrulen
        {
            get { return GetString(OVERRULEN); }
        }

        public string OwBeams
        {
            get { return GetString(OWBEAMS); }
        }

        public string Parameters
        {
            get { return GetString(PARAMETERS); }
        }

        public string PartList
        {
            get { return GetString(PARTLIST); }
        }

        /// <summary>
        /// Inside this class the simple name Path refers to this string property, so code added
        /// here that needs System.IO.Path must qualify it.
        /// </summary>
        public string Path
        {
            get { return GetString(PATH); }
        }

        public string Pattern
        {
            get { return GetString(PATTERN); }
        }

        public string Periods
        {
            get { return GetString(PERIODS); }
        }

        public string Pile
        {
            get { return GetString(PILE); }
        }

        public string PileList
        {
            get { return GetString(PILELIST); }
        }

        public string PileMsgBox
        {
            get { return GetString(PILEMSGBOX); }
        }

        public string PileNotEmpty
        {
            get { return GetString(PILENOTEMPTY); }
        }

        public string PileOrder
        {
            get { return GetString(PILEORDER); }
        }

        public string PileTreeview
        {
            get { return GetString(PILETREEVIEW); }
        }

        public string Plan
        {
            get { return GetString(PLAN); }
        }

        public string PlanLength
        {
            get { return GetString(PLANLENGTH); }
        }

        public string Plate
        {
            get { return GetString(PLATE); }
        }

        public string Platebook
        {
            get { return GetString(PLATEBOOK); }
        }

        public string PlateLevelDownBack
        {
            get { return GetString(PLATELEVELDOWNBACK); }
        }

        public string PlateLevelDownSide
        {
            get { return GetString(PLATELEVELDOWNSIDE); }
        }

        public string PlateMove
        {
            get { return GetString(PLATEMOVE); }
        }

        public string PlateMoveDown
        {
            get { return GetString(PLATEMOVEDOWN); }
        }

        public string PlateMoveUp
        {
            get { return GetString(PLATEMOVEUP); }
        }

        public string PlateNr
        {
            get { return GetString(PLATENR); }
        }

        public string PlatesLocked
        {
            get { return GetString(PLATESLOCKED); }
        }

        public string PlateThickness
        {
            get { return GetString(PLATETHICKNESS); }
        }

        public string PlateWidth
        {
            get { return GetString(PLATEWIDTH); }
        }

        public string PlotNow
        {
            get { return GetString(PLOTNOW); }
        }

        public string Points
        {
            get { return GetString(POINTS); }
        }

        public string Polystyreen
        {
            get { return GetString(POLYSTYREEN); }
        }

        public string Position
        {
            get { return GetString(POSITION); }
        }

        public string Positioning
        {
            get { return GetString(POSITIONING); }
        }

        public string PotsBeams
        {
            get { return GetString(POTSBEAMS); }
        }

        public string Prefab
        {
            get { return GetString(PREFAB); }
        }

        public string Pressure
        {
            get { return GetString(PRESSURE); }
        }

        public string Printer
        {
            get { return GetString(PRINTER); }
        }

        public string ProgressbarPile
        {
            get { return GetString(PROGRESSBARPILE); }
        }

        public string ProjectLoaded
        {
            get { return GetString(PROJECTLOADED); }
        }

        public string Properties
        {
            get { return GetString(PROPERTIES); }
        }

        public string Quality
        {
            get { return GetString(QUALITY); }
        }

        public string Quantity
        {
            get { return GetString(QUANTITY); }
        }

        public string Ra
        {
            get { return GetString(RA); }
        }

        /// <summary>
        /// Inside this class the simple name Random refers to this property, so code added here
        /// that needs System.Random must qualify it.
        /// </summary>
        public string Random
        {
            get { return GetString(RANDOM); }
        }

        public string RangeAngleSupport
        {
            get { return GetString(RANGEANGLESUPPORT); }
        }

        public string Rb
        {
            get { return GetString(RB); }
        }

        public string RcValue
        {
            get { return GetString(RCVALUE); }
        }

        public string ReactionForce
        {
            get { return GetString(REACTIONFORCE); }
        }

        public string Rear
        {
            get { return GetString(REAR); }
        }

        public string RearAxle
        {
            get { return GetString(REARAXLE); }
        }

        public string RearAxleLoad
        {
            get { return GetString(REARAXLELOAD); }
        }

        public string RearAxlePosition
        {
            get { return GetString(REARAXLEPOSITION); }
        }

        public string Rebar
        {
            get { return GetString(REBAR); }
        }

        public string RebarPath
        {
            get { return GetString(REBARPATH); }
        }

        public string RebarPathUpper
        {
            get { return GetString(REBARPATHUPPER); }
        }

        public string Recess
        {
            get { return GetString(RECESS); }
        }

        public string RegionEnd
        {
            get { return GetString(REGIONEND); }
        }
        public string ReinfGlobal
        {
            get { return GetString(REINFGLOBAL); }
        }

        public string Reinforcement
        {
            get { return GetString(REINFORCEMENT); }
        }

        public string Reinforcement_short
        {
            get { return GetString(REINFORCEMENT_SHORT); }
        }

        public string ReinforcementNet
        {
            get { return GetString(REINFORCEMENTNET); }
        }

        public string ReinfType
        {
            get { return GetString(REINFTYPE); }
        }

        public string Remarks
        {
            get { return GetString(REMARKS); }
        }

        public string RemarksType
        {
            get { return GetString(REMARKSTYPE); }
        }

        public string Remove
        {
            get { return GetString(REMOVE); }
        }
        public string RemoveBeam
        {
            get { return GetString(REMOVEBEAM); }
        }

        public string RemoveFromPile
        {
            get { return GetString(REMOVEFROMPILE); }
        }

        public string RemoveRegion
        {
            get { return GetString(REMOVEREGION); }
        }

        public string Reset
        {
            get { return GetString(RESET); }
        }

        public string RestrictTo
        {
            get { return GetString(RESTRICTTO); }
        }

        public string ReversedOrder
        {
            get { return GetString(REVERSEDORDER); }
        }

        public string Ribs
        {
            get { return GetString(RIBS); }
        }

        public string Right
        {
            get { return GetString(RIGHT); }
        }

        public string RightBracket
        {
            get { return GetString(RIGHTBRACKET); }
        }

        public string RightOverlay
        {
            get { return GetString(RIGHTOVERLAY); }
        }

        public string RightStay
        {
            get { return GetString(RIGHTSTAY); }
        }

        public string RightToLeft
        {
            get { return GetString(RIGHTTOLEFT); }
        }

        public string Rotated
        {
            get { return GetString(ROTATED); }
        }

        public string RotateSlabs
        {
            get { return GetString(ROTATESLABS); }
        }

        public string RotPlate
        {
            get { return GetString(ROTPLATE); }
        }

        public string Rough
        {
            get { return GetString(ROUGH); }
        }

        public string RoundedLength
        {
            get { return GetString(ROUNDEDLENGTH); }
        }

        public string RoundedLengthType
        {
            get { return GetString(ROUNDEDLENGTHTYPE); }
        }

        /// <summary>
        /// Looks up the key "ru" as text; the Russian culture itself comes from the letter "R" in
        /// the mapping switches.
        /// </summary>
        public string ru
        {
            get { return GetString(RU); }
        }

        public string SaveChanges
        {
            get { return GetString(SAVECHANGES); }
        }

        public string Section
        {
            get { return GetString(SECTION); }
        }

        public string Section1
        {
            get { return GetString(SECTION1); }
        }

        public string Section2
        {
            get { return GetString(SECTION2); }
        }

        public string SectionAlong
        {
            get { return GetString(SECTIONALONG); }
        }

        public string Sections
        {
            get { return GetString(SECTIONS); }
        }

        public string SectionTrans
        {
            get { return GetString(SECTIONTRANS); }
        }

        public string SectionType
        {
            get { return GetString(SECTIONTYPE); }
        }

        public string Segment
        {
            get { return GetString(SEGMENT); }
        }

        public string SegmentSelectionUI
        {
            get { return GetString(SEGMENTSELECTIONUI); }
        }

        public string SelDir
        {
            get { return GetString(SELDIR); }
        }

        public string Select
        {
            get { return GetString(SELECT); }
        }

        public string SelectABlockFromTheCurrentDrawing
        {
            get { return GetString(SELECTABLOCKFROMTHECURRENTDRAWING); }
        }

        public string SelectArea
        {
            get { return GetString(SELECTAREA); }
        }

        public string SelectBeamBack
        {
            get { return GetString(SELECTBEAMBACK); }
        }

        public string SelectBeamFront
        {
            get { return GetString(SELECTBEAMFRONT); }
        }

        public string SelectDesiredSegment
        {
            get { return GetString(SELECTDESIREDSEGMENT); }
        }

        public string SelectedSegment
        {
            get { return GetString(SELECTEDSEGMENT); }
        }

        public string SelectFloor
        {
            get { return GetString(SELECTFLOOR); }
        }

        public string SelectLoad
        {
            get { return GetString(SELECTLOAD); }
        }

        public string SelectPlate
        {
            get { return GetString(SELECTPLATE); }
        }

        public string SelectPlatesPath
        {
            get { return GetString(SELECTPLATESPATH); }
        }

        public string SelectPoint
        {
            get { return GetString(SELECTPOINT); }
        }

        public string SelectPointAll
        {
            get { return GetString(SELECTPOINTALL); }
        }

        public string SelectPointRandomAccessory
        {
            get { return GetString(SELECTPOINTRANDOMACCESSORY); }
        }

        public string SelectSegment
        {
            get { return GetString(SELECTSEGMENT); }
        }

        public string SelectSegments
        {
            get { return GetString(SELECTSEGMENTS); }
        }

        public string SetWorkingArea
        {
            get { return GetString(SETWORKINGAREA); }
        }

        public string Shoring
        {
            get { return GetString(SHORING); }
        }

        public string ShowAll
        {
            get { return GetString(SHOWALL); }
        }

        public string ShowLeaders
        {
            get { return GetString(SHOWLEADERS); }
        }

        public string ShowLength
        {
            get { return GetString(SHOWLENGTH); }
        }

        public string Slabs
        {
            get { return GetString(SLABS); }
        }

        public string SlabsCargo
        {
            get { return GetString(SLABSCARGO); }
        }

        public string SlabsLocked
        {
            get { return GetString(SLABSLOCKED); }
        }

        public string SlabsNoCargo
        {
            get { return GetString(SLABSNOCARGO); }
        }

        public string SlabsOutsideGroupsUniqueNumbering
        {
            get { return GetString(SLABSOUTSIDEGROUPSUNIQUENUMBERING); }
        }

        public string Smooth
        {
            get { return GetString(SMOOTH); }
        }

        public string SomeOfTheSelectedEntitiesAreAlreadyStacked
        {
            get { return GetString(SOMEOFTHESELECTEDENTITIESAREALREADYSTACKED); }
        }

        public string Spacer
        {
            get { return GetString(SPACER); }
        }

        /// <summary>
        /// Looks up the key "es" as text; it does not select Spanish.
        /// </summary>
        public string es
        {
            get { return GetString(ES); }
        }

        public string SpecBlocks
        {
            get { return GetString(SPECBLOCKS); }
        }

        public string SpecifyNumber
        {
            get { return GetString(SPECIFYNUMBER); }
        }

        public string SpecifyRemoval
        {
            get { return GetString(SPECIFYREMOVAL); }
        }

        public string SpecMass
        {
            get { return GetString(SPECMASS); }
        }

        public string SplayCut
        {
            get { return GetString(SPLAYCUT); }
        }

        public string SpreadedArticles
        {
            get { return GetString(SPREADEDARTICLES); }
        }

        public string StackingParameters
        {
            get { return GetString(STACKINGPARAMETERS); }
        }

        public string Stacks
        {
            get { return GetString(STACKS); }
        }

        public string StandardWidth
        {
            get { return GetString(STANDARDWIDTH); }
        }

        public string Start
        {
            get { return GetString(START); }
        }

        public string StartNewCargo
        {
            get { return GetString(STARTNEWCARGO); }
        }

        public string StartNumber
        {
            get { return GetString(STARTNUMBER); }
        }

        public string StartPoint
        {
            get { return GetString(STARTPOINT); }
        }

        public string StartPointSelect
        {
            get { return GetString(STARTPOINTSELECT); }
        }

        public string StartPointSelectUcsOFF
        {
            get { return GetString(STARTPOINTSELECTUCSOFF); }
        }

        public string StartPointSelectUcsON
        {
            get { return GetString(STARTPOINTSELECTUCSON); }
        }

        public string StartWith
        {
            get { return GetString(STARTWITH); }
        }

        public string StartWithBlock
        {
            get { return GetString(STARTWITHBLOCK); }
        }

        /// <summary>
        /// Status-related keys such as "Status" and "StatusType" read separate entries; nothing
        /// here combines them.
        /// </summary>
        public string Status
        {
            get { return GetString(STATUS); }
        }

        public string StatusType
        {
            get { return GetString(STATUSTYPE); }
        }

        public string Stiffness
        {
            get { return GetString(STIFFNESS); }
        }

        public string Straight
        {
            get { return GetString(STRAIGHT); }
        }

        public string Suppl
        {
            get { return GetString(SUPPL); }
        }

        public string Support
        {
            get { return GetString(SUPPORT); }
        }

        public string Supporting
        {
            get { return GetString(SUPPORTING); }
        }

        public string SupportLower
        {
            get { return GetString(SUPPORTLOWER); }
        }

        public string SupportUpper
        {
            get { return GetString(SUPPORTUPPER); }
        }

        public string Surface
        {
            get { return GetString(SURFACE); }
        }

        public string SurrClass
        {
            get { return GetString(SURRCLASS); }
        }

        public string SwitchItems
        {
            get { return GetString(SWITCHITEMS); }
        }

        public string TargetWeight
        {
            get { return GetString(TARGETWEIGHT); }
        }

        public string Tempex
        {
            get { return GetString(TEMPEX); }
        }

        public string TheorHOH
        {
            get { return GetString(THEORHOH); }
        }

        public string Thickness
        {
            get { return GetString(THICKNESS); }
        }

        public string Thickness_short
        {
            get { return GetString(THICKNESS_SHORT); }
        }

        public string ThicknessType
        {
            get { return GetString(THICKNESSTYPE); }
        }

        public string To
        {
            get { return GetString(TO); }
        }

        public string Top
        {
            get { return GetString(TOP); }
        }

        public string TopToBottom
        {
            get { return GetString(TOPTOBOTTOM); }
        }

        public string Total
        {
            get { return GetString(TOTAL); }
        }

        public string Totals
        {
            get { return GetString(TOTALS); }
        }

        public string TotalWeightToStack
        {
            get { return GetString(TOTALWEIGHTTOSTACK); }
        }

        public string TotHeight
        {
            get { return GetString(TOTHEIGHT); }
        }

        public string TotLength
        {
            get { return GetString(TOTLENGTH); }
        }

        public string TotSurface
        {
            get { return GetString(TOTSURFACE); }
        }

        public string TotWeight
        {
            get { return GetString(TOTWEIGHT); }
        }

        public string TotWidth
        {
            get { return GetString(TOTWIDTH); }
        }

        /// <summary>
        /// Inside this class the simple name Type refers to this string property. Code added here
        /// that needs System.Type must qualify it; typeof expressions are unaffected.
        /// </summary>
        public string Type
        {
            get { return GetString(TYPE); }
        }

        public string Type_short
        {
            get { return GetString(TYPE_SHORT); }
        }

        public string TypeTotals
        {
            get { return GetString(TYPETOTALS); }
        }

        public string UnableToDeletePile
        {
            get { return GetString(UNABLETODELETEPILE); }
        }

        public string UnableToStackAllPlatesInCargoX
        {
            get { return GetString(UNABLETOSTACKALLPLATESINCARGOX); }
        }

        public string UnableToStackTheNextPlateInTheCurrentStackConfiguration
        {
            get { return GetString(UNABLETOSTACKTHENEXTPLATEINTHECURRENTSTACKCONFIGURATION); }
        }

        public string Undo
        {
            get { return GetString(UNDO); }
        }

        public string UndoClose
        {
            get { return GetString(UNDOCLOSE); }
        }

        public string UndoExplode
        {
            get { return GetString(UNDOEXPLODE); }
        }

        public string UniqueNumber
        {
            get { return GetString(UNIQUENUMBER); }
        }

        public string UnitWeight
        {
            get { return GetString(UNITWEIGHT); }
        }

        public string Unknown
        {
            get { return GetString(UNKNOWN); }
        }

        public string UnknownCatalog
        {
            get { return GetString(UNKNOWNCATALOG); }
        }

        public string Up
        {
            get { return GetString(UP); }
        }

        public string Update
        {
            get { return GetString(UPDATE); }
        }

        public string UpdatePrefabProperties
        {
            get { return GetString(UPDATEPREFABPROPERTIES); }
        }

        public string Upper
        {
            get { return GetString(UPPER); }
        }

        public string User
        {
            get { return GetString(USER); }
        }

        public string UserCat
        {
            get { return GetString(USERCAT); }
        }

        public string UserDefined
        {
            get { return GetString(USERDEFINED); }
        }

        public string UserSubCat
        {
            get { return GetString(USERSUBCAT); }
        }

        public string Value
        {
            get { return GetString(VALUE); }
        }

        public string ValueRequired
        {
            get { return GetString(VALUEREQUIRED); }
        }

        public string Values
        {
            get { return GetString(VALUES); }
        }

        public string Varies
        {
            get { return GetString(VARIES); }
        }

        public string Vertical
        {
            get { return GetString(VERTICAL); }
        }

        public string VisArch
        {
            get { return GetString(VISARCH); }
        }

        public string VisBeams
        {
            get { return GetString(VISBEAMS); }
        }

        public string VisDimension
        {
            get { return GetString(VISDIMENSION); }
        }

        public string VisDirection
        {
            get { return GetString(VISDIRECTION); }
        }

        public string Visible
        {
            get { return GetString(VISIBLE); }
        }

        public string VisPlates
        {
            get { return GetString(VISPLATES); }
        }

        public string VisRebars
        {
            get { return GetString(VISREBARS); }
        }

        public string Visualisation
        {
            get { return GetString(VISUALISATION); }
        }

        public string VisWalls
        {
            get { return GetString(VISWALLS); }
        }

        public string Volume
        {
            get { return GetString(VOLUME); }
        }

        public string Walktrough
        {
            get { return GetString(WALKTROUGH); }
        }

        public string Warning
        {
            get { return GetString(WARNING); }
        }

        public string WarningHohLat
        {
            get { return GetString(WARNINGHOHLAT); }
        }

        public string WarningHohLong
        {
            get { return GetString(WARNINGHOHLONG); }
        }

        public string WeepHoles
        {
            get { return GetString(WEEPHOLES); }
        }

        public string Weight
        {
            get { return GetString(WEIGHT); }
        }

        public string WeightDistribution
        {
            get { return GetString(WEIGHTDISTRIBUTION); }
        }

        public string WeightOfSelection
        {
            get { return GetString(WEIGHTOFSELECTION); }
        }

        public string WeightPerSquareM
        {
            get { return GetString(WEIGHTPERSQUAREM); }
        }

        public string Wheelbase
        {
            get { return GetString(WHEELBASE); }
        }

        public string Wheelbase_info
        {
            get { return GetString(WHEELBASE_INFO); }
        }

        public string WideSlabs
        {
            get { return GetString(WIDESLABS); }
        }

        public string WideSlabsNoCargo
        {
            get { return GetString(WIDESLABSNOCARGO); }
        }

        public string Width
        {
            get { return GetString(WIDTH); }
        }

        public string Width_short
        {
            get { return GetString(WIDTH_SHORT); }
        }

        public string WidthToSmall
        {
            get { return GetString(WIDTHTOSMALL); }
        }

        public string WidthType
        {
            get { return GetString(WIDTHTYPE); }
        }

        public string WoodBars
        {
            get { return GetString(WOODBARS); }
        }

        public string WoodSize
        {
            get { return GetString(WOODSIZE); }
        }

        public string WorkSheetsNeedRemake
        {
            get { return GetString(WORKSHEETSNEEDREMAKE); }
        }

        public string WouldYouLikeToGenerateTheFollowingWorksheets
        {
            get { return GetString(WOULDYOULIKETOGENERATETHEFOLLOWINGWORKSHEETS); }
        }

        public string XCoord
        {
            get { return GetString(XCOORD); }
        }

        public string Yard
        {
            get { return GetString(YARD); }
        }

        public string YCoord
        {
            get { return GetString(YCOORD); }
        }

        /// <summary>
        /// The word for "Yes" in the chosen culture. Like No, it changes with the language, so
        /// stored values should not depend on it.
        /// </summary>
        public string Yes
        {
            get { return GetString(YES); }
        }

        public string ZCoord
        {
            get { return GetString(ZCOORD); }
        }

        public string Zones
        {
            get { return GetString(ZONES); }
        }

        /// <summary>
        /// From here the properties follow the unsorted order of the later constants.
        /// </summary>
        public string InsertSimilarSlab
        {
            get { return GetString(INSERTSIMILARSLAB); }
        }

        public string InsertSimilarGirderSlab
        {
            get { return GetString(INSERTSIMILARGIRDERSLAB); }
        }

        /// <summary>
        /// Looks up the key "fr" as text; the French culture comes from the letter "F" in the
        /// mapping switches.
        /// </summary>
        public string fr
        {
            get { return GetString(FR); }
        }

        public string SwitchArea
        {
            get { return GetString(SWITCHAREA); }
        }

        public string SwitchDirection
        {
            get { return GetString(SWITCHDIRECTION); }
        }

        /// <summary>
        /// Looks up the key "pl" as text; the Polish culture comes from the letter "L" in the
        /// mapping switches.
        /// </summary>
        public string pl
        {
            get { return GetString(PL); }
        }

        /// <summary>
        /// Looks up the key "pt" as text; the Portuguese culture comes from the letter "P" in the
        /// mapping switches.
        /// </summary>
        public string pt
        {
            get { return GetString(PT); }
        }

        public string Cantilever
        {
            get { return GetString(CANTILEVER); }
        }

        public string WallWidth
        {
            get { return GetString(WALLWIDTH); }
        }

        /// <summary>
        /// Reads the entry under "InnsersideWall"; the next property reads the separate
        /// "InnersideWall" entry.
        /// </summary>
        public string InnsersideWall
        {
            get { return GetString(INNSERSIDEWALL); }
        }

        public string InnersideWall
        {
            get { return GetString(INNERSIDEWALL); }
        }

        public string OutersideWall
        {
            get { return GetString(OUTERSIDEWALL); }
        }

        public string CenterWall
        {
            get { return GetString(CENTERWALL); }
        }

        public string CantileverOptions
        {
            get { return GetString(CANTILEVEROPTIONS); }
        }

        public string ValueNotGreaterThan
        {
            get { return GetString(VALUENOTGREATERTHAN); }
        }

        public string ValueNotSmallerThan
        {
            get { return GetString(VALUENOTSMALLERTHAN); }
        }

        public string LayersPerInterdistance
        {
            get { return GetString(LAYERSPERINTERDISTANCE); }
        }

        public string InheritPositions
        {
            get { return GetString(INHERITPOSITIONS); }
        }

        public string SinglePlatePerLevelAndIfPossible
        {
            get { return GetString(SINGLEPLATEPERLEVELANDIFPOSSIBLE); }
        }

        public string WhenSlabBelowIsShorter
        {
            get { return GetString(WHENSLABBELOWISSHORTER); }
        }

        public string WhenSlabAtBottomIsShorter
        {
            get { return GetString(WHENSLABATBOTTOMISSHORTER); }
        }

        public string AlignmentFullSlabs
        {
            get { return GetString(ALIGNMENTFULLSLABS); }
        }

        public string AlignmentRippedSlabs
        {
            get { return GetString(ALIGNMENTRIPPEDSLABS); }
        }

        public string AlignContent
        {
            get { return GetString(ALIGNCONTENT); }
        }

        public string CenterStack
        {
            get { return GetString(CENTERSTACK); }
        }

        public string MinimumSupport
        {
            get { return GetString(MINIMUMSUPPORT); }
        }

        public string SelectBasepoint
        {
            get { return GetString(SELECTBASEPOINT); }
        }

        public string SelectExtraWidth
        {
            get { return GetString(SELECTEXTRAWIDTH); }
        }

        public string SelectWidth
        {
            get { return GetString(SELECTWIDTH); }
        }

        public string LimitlessPositioning
        {
            get { return GetString(LIMITLESSPOSITIONING); }
        }

        public string NotPossibleToCenterStackInCargo
        {
            get { return GetString(NOTPOSSIBLETOCENTERSTACKINCARGO); }
        }

        public string AccessorySupportingSegment
        {
            get { return GetString(ACCESSORYSUPPORTINGSEGMENT); }
        }

        public string AccessoryNonSupportingSegment
        {
            get { return GetString(ACCESSORYNONSUPPORTINGSEGMENT); }
        }

        public string ClashDetails
        {
            get { return GetString(CLASHDETAILS); }
        }

        public string WidthShouldBeLargerThanAndLessOrEqualThan
        {
            get { return GetString(WIDTHSHOULDBELARGERTHANANDLESSOREQUALTHAN); }
        }

        public string ConcreteLength
        {
            get { return GetString(CONCRETELENGTH); }
        }

        public string PermStructural
        {
            get { return GetString(PERMSTRUCTURAL); }
        }

        public string PermNonStructural
        {
            get { return GetString(PERMNONSTRUCTURAL); }
        }

        public string MENU_Calculation
        {
            get { return GetString(MENU_CALCULATION); }
        }

        public string SlabHasAccessoryTooCloseToARib
        {
            get { return GetString(SLABHASACCESSORYTOOCLOSETOARIB); }
        }

        public string SlabHasAccessoryCrossingARib
        {
            get { return GetString(SLABHASACCESSORYCROSSINGARIB); }
        }

        public string SlabHasRecessCrossingARib
        {
            get { return GetString(SLABHASRECESSCROSSINGARIB); }
        }

        public string SlabHasRecessTooCloseToARib
        {
            get { return GetString(SLABHASRECESSTOOCLOSETOARIB); }
        }

        public string TopAsCast
        {
            get { return GetString(TOPASCAST); }
        }

        public string TopRough
        {
            get { return GetString(TOPROUGH); }
        }

        public string TopBrushed
        {
            get { return GetString(TOPBRUSHED); }
        }

        public string BottomAsCast
        {
            get { return GetString(BOTTOMASCAST); }
        }

        public string BottomFairFaced
        {
            get { return GetString(BOTTOMFAIRFACED); }
        }

        public string MatchProperties
        {
            get { return GetString(MATCHPROPERTIES); }
        }

        public string MatchProperty
        {
            get { return GetString(MATCHPROPERTY); }
        }

        public string Shaded
        {
            get { return GetString(SHADED); }
        }

        /// <summary>
        /// Text for the key "Key"; it performs no lookup other than that one entry.
        /// </summary>
        public string Key
        {
            get { return GetString(KEY); }
        }

        public string Production
        {
            get { return GetString(PRODUCTION); }
        }

        public string Reinforced
        {
            get { return GetString(REINFORCED); }
        }

        public string SelectNewWidth
        {
            get { return GetString(SELECTNEWWIDTH); }
        }

        public string IncreaseWidthBySelection
        {
            get { return GetString(INCREASEWIDTHBYSELECTION); }
        }

        public string DecreaseWidthBySelection
        {
            get { return GetString(DECREASEWIDTHBYSELECTION); }
        }

        public string RotatedBlock
        {
            get { return GetString(ROTATEDBLOCK); }
        }

        public string AutomaticallyDecreaseBlockWidth
        {
            get { return GetString(AUTOMATICALLYDECREASEBLOCKWIDTH); }
        }

        public string AutomaticallyIncreaseBlockWidth
        {
            get { return GetString(AUTOMATICALLYINCREASEBLOCKWIDTH); }
        }

        public string ClashOnBottomSideOfBeam
        {
            get { return GetString(CLASHONBOTTOMSIDEOFBEAM); }
        }

        public string ClashOnTopSideOfBeam
        {
            get { return GetString(CLASHONTOPSIDEOFBEAM); }
        }

        public string ClashInformation
        {
            get { return GetString(CLASHINFORMATION); }
        }

        public string NumberOfIssuesFound
        {
            get { return GetString(NUMBEROFISSUESFOUND); }
        }

        public string SelectedPolylineIsNotValidCheckPolylineOnRecurringVertices
        {
            get { return GetString(SELECTEDPOLYLINEISNOTVALIDCHECKPOLYLINEONRECURRINGVERTICES); }
        }

        public string Entities
        {
            get { return GetString(ENTITIES); }
        }

        public string OpenResultingPDF
        {
            get { return GetString(OPENRESULTINGPDF); }
        }

        public string MENU_SetUCSFromPlate
        {
            get { return GetString(MENU_SETUCSFROMPLATE); }
        }

        public string UseFloorConstruction
        {
            get { return GetString(USEFLOORCONSTRUCTION); }
        }

        public string TopFinish
        {
            get { return GetString(TOPFINISH); }
        }

        public string BottomFinish
        {
            get { return GetString(BOTTOMFINISH); }
        }

        public string CompositeTopping
        {
            get { return GetString(COMPOSITETOPPING); }
        }

        public string Density
        {
            get { return GetString(DENSITY); }
        }

        public string MENU_RecessRegulations
        {
            get { return GetString(MENU_RECESSREGULATIONS); }
        }

        public string RecessRegulationsNoError
        {
            get { return GetString(RECESSREGULATIONSNOERROR); }
        }

        public string SlabHasNotSupportedSawOperation
        {
            get { return GetString(SLABHASNOTSUPPORTEDSAWOPERATION); }
        }

        public string SelectAreas
        {
            get { return GetString(SELECTAREAS); }
        }

        public string ElementsLocked
        {
            get { return GetString(ELEMENTSLOCKED); }
        }

        public string ElementsPlanned
        {
            get { return GetString(ELEMENTSPLANNED); }
        }

        public string TypeType
        {
            get { return GetString(TYPETYPE); }
        }

        public string CheckOverdimensionQuestion
        {
            get { return GetString(CHECKOVERDIMENSIONQUESTION); }
        }

        public string Question
        {
            get { return GetString(QUESTION); }
        }

        public string SplitIntoCargo
        {
            get { return GetString(SPLITINTOCARGO); }
        }

        public string CreateMultipleStacks
        {
            get { return GetString(CREATEMULTIPLESTACKS); }
        }

        public string BasedOnStackProperties
        {
            get { return GetString(BASEDONSTACKPROPERTIES); }
        }

        public string PreferredStack
        {
            get { return GetString(PREFERREDSTACK); }
        }

        public string ResetAndApply
        {
            get { return GetString(RESETANDAPPLY); }
        }

        public string LimitToSelectedElement
        {
            get { return GetString(LIMITTOSELECTEDELEMENT); }
        }

        public string RemoveLimit
        {
            get { return GetString(REMOVELIMIT); }
        }

        public string OptimizeTargetWeight
        {
            get { return GetString(OPTIMIZETARGETWEIGHT); }
        }

        public string LightestCargo
        {
            get { return GetString(LIGHTESTCARGO); }
        }

        public string HeaviestCargo
        {
            get { return GetString(HEAVIESTCARGO); }
        }

        public string LastCargo
        {
            get { return GetString(LASTCARGO); }
        }

        public string ExpectedNoCargos
        {
            get { return GetString(EXPECTEDNOCARGOS); }
        }

        public string RealNoCargos
        {
            get { return GetString(REALNOCARGOS); }
        }

        public string WeightDifference
        {
            get { return GetString(WEIGHTDIFFERENCE); }
        }

        public string CanOnlyMoveFirstOrLastElementOfACargo
        {
            get { return GetString(CANONLYMOVEFIRSTORLASTELEMENTOFACARGO); }
        }

        public string CanOnlyMoveToAdjacentCargo
        {
            get { return GetString(CANONLYMOVETOADJACENTCARGO); }
        }

        public string ElementWillExceedMaxWeightOfCargo
        {
            get { return GetString(ELEMENTWILLEXCEEDMAXWEIGHTOFCARGO); }
        }

        public string NothingToSplitIntoCargoes
        {
            get { return GetString(NOTHINGTOSPLITINTOCARGOES); }
        }

        public string NothingFoundToSplitIntoCargoes
        {
            get { return GetString(NOTHINGFOUNDTOSPLITINTOCARGOES); }
        }

        public string PleaseDefineAssemblyGroupsFirst
        {
            get { return GetString(PLEASEDEFINEASSEMBLYGROUPSFIRST); }
        }

        public string StackXCannotBeUsedForStackingTheSpecifiedPlates
        {
            get { return GetString(STACKXCANNOTBEUSEDFORSTACKINGTHESPECIFIEDPLATES); }
        }

        public string DoYouWantToDeleteThisStackAndCreateANewOne
        {
            get { return GetString(DOYOUWANTTODELETETHISSTACKANDCREATEANEWONE); }
        }

        public string KeepNextElementsOfSameAreaTogetherIfPossible
        {
            get { return GetString(KEEPNEXTELEMENTSOFSAMEAREATOGETHERIFPOSSIBLE); }
        }

        public string SpecifyFirstCorner
        {
            get { return GetString(SPECIFYFIRSTCORNER); }
        }

        public string SpecifyOppositeCorner
        {
            get { return GetString(SPECIFYOPPOSITECORNER); }
        }

        public string ResetZoom
        {
            get { return GetString(RESETZOOM); }
        }

        public string ZoomExtents
        {
            get { return GetString(ZOOMEXTENTS); }
        }

        public string ZoomToWindow
        {
            get { return GetString(ZOOMTOWINDOW); }
        }

        public string ThereAreXEntitiesWithoutAnAssemblyGroup
        {
            get { return GetString(THEREAREXENTITIESWITHOUTANASSEMBLYGROUP); }
        }

        public string TheseEntitiesWillNotBeSplitIntoCargoes
        {
            get { return GetString(THESEENTITIESWILLNOTBESPLITINTOCARGOES); }
        }

        /// <summary>
        /// Text for the key "Property"; it is not a reflection helper.
        /// </summary>
        public string Property
        {
            get { return GetString(PROPERTY); }
        }

        public string MnuAddCrane
        {
            get { return GetString(MNUADDCRANE); }
        }

        public string CranePlanner
        {
            get { return GetString(CRANEPLANNER); }
        }

        public string Cranes
        {
            get { return GetString(CRANES); }
        }

        public string NothingSelected
        {
            get { return GetString(NOTHINGSELECTED); }
        }

        public string CargoColors
        {
            get { return GetString(CARGOCOLORS); }
        }
        public string CraneColors
        {
            get { return GetString(CRANECOLORS); }
        }
        public string SelectHatchPattern
        {
            get { return GetString(SELECTHATCHPATTERN); }
        }

        public string AddSelectedCraneToPlan
        {
            get { return GetString(ADDSELECTEDCRANETOPLAN); }
        }
        public string AddSelectedCargoToPlan
        {
            get { return GetString(ADDSELECTEDCARGOTOPLAN); }
        }

        public string SelectAll
        {
            get { return GetString(SELECTALL); }
        }
        public string UpdateCranes
        {
            get { return GetString(UPDATECRANES); }
        }

        public string ElementTakenBecauseOfTargetWeightRules
        {
            get { return GetString(ELEMENTTAKENBECAUSEOFTARGETWEIGHTRULES); }
        }

        public string NextElementToStack
        {
            get { return GetString(NEXTELEMENTTOSTACK); }
        }

        public string Stacked
        {
            get { return GetString(STACKED); }
        }

        public string SupportsLocked
        {
            get { return GetString(SUPPORTSLOCKED); }
        }

        public string MnuGenPartList
        {
            get { return GetString(MNUGENPARTLIST); }
        }

        public string ValueCannotBe
        {
            get { return GetString(VALUECANNOTBE); }
        }

        public string SupportsCargoLocked
        {
            get { return GetString(SUPPORTSCARGOLOCKED); }
        }

        public string SupportsNoCargo
        {
            get { return GetString(SUPPORTSNOCARGO); }
        }

        public string SupportsNoCargoLocked
        {
            get { return GetString(SUPPORTSNOCARGOLOCKED); }
        }

        public string InsertLeft
        {
            get { return GetString(INSERTLEFT); }
        }

        public string InsertRight
        {
            get { return GetString(INSERTRIGHT); }
        }

        public string InsertReverse
        {
            get { return GetString(INSERTREVERSE); }
        }

        public string InsertEmpty
        {
            get { return GetString(INSERTEMPTY); }
        }

        public string FolderNotFound
        {
            get { return GetString(FOLDERNOTFOUND); }
        }

        public string NoValidCraneFoundAtFolder
        {
            get { return GetString(NOVALIDCRANEFOUNDATFOLDER); }
        }

        public string SelectFirstPointOfDirection
        {
            get { return GetString(SELECTFIRSTPOINTOFDIRECTION); }
        }

        public string SelectSecondPointOfDirection
        {
            get { return GetString(SELECTSECONDPOINTOFDIRECTION); }
        }

        public string SelectFirstPointOfGenerationDirection
        {
            get { return GetString(SELECTFIRSTPOINTOFGENERATIONDIRECTION); }
        }

        public string SelectSecondPointOfGenerationDirection
        {
            get { return GetString(SELECTSECONDPOINTOFGENERATIONDIRECTION); }
        }



        public string Crane
        {
            get { return GetString(CRANE); }
        }

        public string Info
        {
            get { return GetString(INFO); }
        }

        public string Circles
        {
            get { return GetString(CIRCLES); }
        }

        public string PartitionLoadsIncluded
        {
            get { return GetString(PARTITIONLOADSINCLUDED); }
        }

        public string DrawingContainsPlatesWithNotUniqueGuids
        {
            get { return GetString(DRAWINGCONTAINSPLATESWITHNOTUNIQUEGUIDS); }
        }

        public string AttemptRepair
        {
            get { return GetString(ATTEMPTREPAIR); }
        }

        public string DirctoryCannotBeCreated
        {
            get { return GetString(DIRCTORYCANNOTBECREATED); }
        }

        /// <summary>
        /// The key this property passes ends in a space; see its constant.
        /// </summary>
        public string StoreUnderCurrentDrawingDirectory
        {
            get { return GetString(STOREUNDERCURRENTDRAWINGDIRECTORY); }
        }

        public string PleaseTryAgain
        {
            get { return GetString(PLEASETRYAGAIN); }
        }

        public string DoYouHaveAdminRights
        {
            get { return GetString(DOYOUHAVEADMINRIGHTS); }
        }

        public string CanDirectoryBeMadeManually
        {
            get { return GetString(CANDIRECTORYBEMADEMANUALLY); }
        }

        public string PleaseValidateAndRemoveArea
        {
            get { return GetString(PLEASEVALIDATEANDREMOVEAREA); }
        }

        /// <summary>
        /// Reads the key "Menu_Report", whose casing differs from the "MENU_" captions.
        /// </summary>
        public string Menu_Report
        {
            get { return GetString(MENU_REPORT); }
        }

        public string ExportReports
        {
            get { return GetString(EXPORTREPORTS); }
        }

        public string ReportPlanner
        {
            get { return GetString(REPORTPLANNER); }
        }

        public string SelectEdgeOfPlate
        {
            get { return GetString(SELECTEDGEOFPLATE); }
        }

        public string PlateLocked
        {
            get { return GetString(PLATELOCKED); }
        }

        public string CanNotSplitInThisDirection
        {
            get { return GetString(CANNOTSPLITINTHISDIRECTION); }
        }

        /// <summary>
        /// Reads the key "Menu_SplitArea", with the same "Menu_" casing as Menu_Report.
        /// </summary>
        public string Menu_SplitArea
        {
            get { return GetString(MENU_SPLITAREA); }
        }

        public string WoodBarsNoCargo
        {
            get { return GetString(WOODBARSNOCARGO); }
        }

        public string WoodBarsCargo
        {
            get { return GetString(WOODBARSCARGO); }
        }

        public string PotsBeamsNoCargo
        {
            get { return GetString(POTSBEAMSNOCARGO); }
        }

        public string PotsBeamsCargo
        {
            get { return GetString(POTSBEAMSCARGO); }
        }

        public string Elements
        {
            get { return GetString(ELEMENTS); }
        }

        public string ElementsCargo
        {
            get { return GetString(ELEMENTSCARGO); }
        }

        public string MENU_CalculateRemove
        {
            get { return GetString(MENU_CALCULATEREMOVE); }
        }

        public string NonValidCalcEnt
        {
            get { return GetString(NONVALIDCALCENT); }
        }

        public string CalcRemoveMasterToSlave
        {
            get { return GetString(CALCREMOVEMASTERTOSLAVE); }
        }

        public string CalcSlaveToMaster
        {
            get { return GetString(CALCSLAVETOMASTER); }
        }

        public string CalcCountSlaveToMaster
        {
            get { return GetString(CALCCOUNTSLAVETOMASTER); }
        }

        public string ConcreteNets
        {
            get { return GetString(CONCRETENETS); }
        }

        public string JointReinforcement
        {
            get { return GetString(JOINTREINFORCEMENT); }
        }

        public string TotalOverlapLength
        {
            get { return GetString(TOTALOVERLAPLENGTH); }
        }

        public string RemainingOverlapLength
        {
            get { return GetString(REMAININGOVERLAPLENGTH); }
        }

        public string RemainingSurface
        {
            get { return GetString(REMAININGSURFACE); }
        }

        public string NoValidLatticeGirderSelected
        {
            get { return GetString(NOVALIDLATTICEGIRDERSELECTED); }
        }

        public string SelectedPolylineIsAPolylineOnARecessLayer
        {
            get { return GetString(SELECTEDPOLYLINEISAPOLYLINEONARECESSLAYER); }
        }

        public string LengthConstraintsCannotBeMet
        {
            get { return GetString(LENGTHCONSTRAINTSCANNOTBEMET); }
        }

        public string ResultingWidthLessThanEnteredWidth
        {
            get { return GetString(RESULTINGWIDTHLESSTHANENTEREDWIDTH); }
        }


        public string RedoSplitIntoCargo
        {
            get { return GetString(REDOSPLITINTOCARGO); }
        }

        public string ChangesMustBeSavedBofreContinuingTheRedoSplit
        {
            get { return GetString(CHANGESMUSTBESAVEDBOFRECONTINUINGTHEREDOSPLIT); }
        }


        public string DoYouWantRemoveTheErrorFilesFromYourSystem
        {
            get { return GetString(DOYOUWANTREMOVETHEERRORFILESFROMYOURSYSTEM); }
        }

        public string ClickHereToShowDetails
        {
            get { return GetString(CLICKHERETOSHOWDETAILS); }
        }
        public string IssuesFoundByProductionTestService
        {
            get { return GetString(ISSUESFOUNDBYPRODUCTIONTESTSERVICE); }
        }
        public string AreYouSureYouWantToContinueUnlocking
        {
            get { return GetString(AREYOUSUREYOUWANTTOCONTINUEUNLOCKING); }
        }
        /// <summary>
        /// The key "ElementsLockedAF" is a separate entry from "ElementsLocked"; the suffix belongs
        /// to the key text.
        /// </summary>
        public string ElementsLockedAF
        {
            get { return GetString(ELEMENTSLOCKEDAF); }
        }

        public string SelectLoadsOr
        {
            get { return GetString(SELECTLOADSOR); }
        }

        public string Curve
        {
            get { return GetString(CURVE); }
        }

        public string Graph
        {
            get { return GetString(GRAPH); }
        }

        public string Percentage
        {
            get { return GetString(PERCENTAGE); }
        }

        public string InputValues
        {
            get { return GetString(INPUTVALUES); }
        }

        public string IndividualPercentages
        {
            get { return GetString(INDIVIDUALPERCENTAGES); }
        }

        public string IndividualCurves
        {
            get { return GetString(INDIVIDUALCURVES); }
        }

        public string LinesCircles
        {
            get { return GetString(LINESCIRCLES); }
        }
        public string Next
        {
            get { return GetString(NEXT); }
        }
        public string Previous
        {
            get { return GetString(PREVIOUS); }
        }
        public string ApplyStatusOnPlates
        {
            get { return GetString(APPLYSTATUSONPLATES); }
        }

        public string Spacing
        {
            get { return GetString(SPACING); }
        } 
        public string PlateIsLockedMountpartCannotBeAdded
        {
            get { return GetString(PLATEISLOCKEDMOUNTPARTCANNOTBEADDED); }
        }

        public string FillProjectData
        {
            get { return GetString(FILLPROJECTDATA); }
        }
        public string Preset
        {
            get { return GetString(PRESET); }
        }
        public string SavePreset
        {
            get { return GetString(SAVEPRESET); }
        }
        public string LoadPreset
        {
            get { return GetString(LOADPRESET); }
        }

        public string SectionLayer
        {
            get { return GetString(SECTIONLAYER); }
        }
        public string ProjectDataLayer
        {
            get { return GetString(PROJECTDATALAYER); }
        }
       
        public string ProjectDataName
        {
            get { return GetString(PROJECTDATANAME); }
        }
       
        public string SlabLayer
        {
            get { return GetString(SLABLAYER); }
        }
        public string SlabDataLayer
        {
            get { return GetString(SLABDATALAYER); }
        }
        public string SlabDataName
        {
            get { return GetString(SLABDATANAME); }
        }

        public string RecessLayer
        {
            get { return GetString(RECESSLAYER); }
        }

        public string AccessoryLayer
        {
            get { return GetString(ACCESSORYLAYER); }
        }
        public string AccessoryName
        {
            get { return GetString(ACCESSORYNAME); }
        }

        public string Attribute
        {
            get { return GetString(ATTRIBUTE); }
        }
        
        public string Project
        {
            get { return GetString(PROJECT); }
        }
        public string DrawingNumber
        {
            get { return GetString(DRAWINGNUMBER); }
        }
        public string Revision
        {
            get { return GetString(REVISION); }
        }

        public string ReinforcementType
        {
            get { return GetString(REINFORCEMENTTYPE); }
        }
        public string SelectSections
        {
            get { return GetString(SELECTSECTIONS); }
        }
        public string SelectSectionData
        {
            get { return GetString(SELECTSECTIONDATA); }
        }
        public string SelectProjectData
        {
            get { return GetString(SELECTPROJECTDATA); }
        }
        public string SelectSlab
        {
            get { return GetString(SELECTSLAB); }
        }

        public string SelectSlabData
        {
            get { return GetString(SELECTSLABDATA); }
        }
        public string SelectRecessData
        {
            get { return GetString(SELECTRECESSDATA); }
        }

        public string Preview
        {
            get { return GetString(PREVIEW); }
        }

        public string MsgNotAllIsApprovedContinue
        {
            get { return GetString(MSGNOTALLISAPPROVEDCONTINUE); }
        }
        public string MsgApprove
        {
            get { return GetString(MSGAPPROVE); }
        }

        public string MENU_AreaWizard
        {
            get { return GetString(MENU_AREAWIZARD); }
        }

        public string SelectAccessoryData
        {
            get { return GetString(SELECTACCESSORYDATA); }
        }
        public string AccessoryLength
        {
            get { return GetString(ACCESSORYLENGTH); }
        }
        public string AccessoryWidth
        {
            get { return GetString(ACCESSORYWIDTH); }
        }

        public string Depth
        {
            get { return GetString(DEPTH); }
        }
        public string CoreRecesses
        {
            get { return GetString(CORERECESSES); }
        }

        public string RefreshMeshes
        {
            get { return GetString(REFRESHMESHES); }
        }

        public string SelectedBayIsNotABeamBlockBay
        {
            get { return GetString(SELECTEDBAYISNOTABEAMBLOCKBAY); }
        }


        public string WouldYouLikeToCalculateAllSlavesWithinThisCalculationZone
        {
            get { return GetString(WOULDYOULIKETOCALCULATEALLSLAVESWITHINTHISCALCULATIONZONE); }
        }

        public string SpanDirectionBayIsChanged
        {
            get { return GetString(SPANDIRECTIONBAYISCHANGED); }
        }

        /// <summary>
        /// Inside this class the simple name Point refers to this string property, so code added
        /// here that needs a drawing point type must qualify it.
        /// </summary>
        public string Point
        {
            get { return GetString(POINT); }
        }

        /// <summary>
        /// Last text property; new keys are added as a constant plus a property of this same form.
        /// </summary>
        public string WouldYouLikeToProceedWithShownBoundaryAsBayYesNo
        {
            get { return GetString(WOULDYOULIKETOPROCEEDWITHSHOWNBOUNDARYASBAYYESNO); }
        }

        /// <summary>
        /// Image keys are private, so images are reachable only through the properties below. They
        /// are passed to the helper without a culture, so the same image is requested whatever
        /// language is chosen.
        /// </summary>
        private const string IMAGEROTATE = "ImageRotate";
        private const string IMAGETRUCKADD = "ImageTruckAdd";
        private const string IMAGETRUCKDEL = "ImageTruckDel";
        private const string IMAGETRUCK = "ImageTruck";
        private const string IMAGEPROJECT = "ImageProject";
        private const string IMAGEPILE = "ImagePile";
        private const string IMAGEPILEADD = "ImagePileAdd";
        private const string IMAGEPILEDEL = "ImagePileDel";
        private const string IMAGEPILELIST = "ImagePileList";
        private const string IMAGEPLOTPILELIST = "ImagePlotPileList";
        private const string IMAGEMOVEPLATE = "ImageMovePlate";
        private const string IMAGEPROPERTIES = "ImageProperties";
        private const string IMAGEIMPORT = "ImageImport";
        private const string IMAGECARGO = "ImageCargo";
        /// <summary>
        /// The constant name reads "CAROG", but only its value "ImageCargoPile" matters for the
        /// lookup; ImageCargoPile uses it.
        /// </summary>
        private const string IMAGECAROGPILE = "ImageCargoPile";
        private const string IMAGECARGOSUPPORT = "ImageCargoSupport";
        private const string IMAGEROTATEPLATE = "ImageRotatePlate";
        private const string IMAGEWIDESLAB = "ImageWideslab";
        private const string IMAGEPILETOP = "ImagePileTop";
        private const string IMAGECARGOPILEADD = "ImageCargoPileAdd";
        private const string IMAGECARGOPLATE = "ImageCargoPlate";
        private const string IMAGENEWPILE = "ImageNewPile";
        private const string IMAGENEWCARGO = "ImageNewCargo";
        private const string IMAGEPILESELECTION = "ImagePileSelection";
        private const string IMAGEBRINGTOTOP = "ImageBringToTop";
        private const string IMAGEAREACROSSING = "ImageAreaCrossing";
        private const string IMAGEAREAFENCE = "ImageAreaFence";
        /// <summary>
        /// Unlike the other image keys, neither the name nor the value has an "Image" prefix;
        /// ImageSelectionFilter looks up "SelectionFilter".
        /// </summary>
        private const string SELECTIONFILTER = "SelectionFilter";
        private const string IMAGETOPTOBOTTOM = "ImageTopToBottom";
        private const string IMAGEBOTTOMTOTOP = "ImageBottomToTop";
        private const string IMAGEUP = "ImageUp";
        private const string IMAGEDOWN = "ImageDown";
        private const string IMAGEASSEMBLYGROUPFORCENEWCARGO = "ImageAssemblyGroupForceNewCargo";
        private const string IMAGEARTICLE = "ImageArticle";
        private const string IMAGEARTICLELIST = "ImageArticleList";
        private const string IMAGEPS = "ImagePS";
        private const string IMAGENET = "ImageNet";
        private const string IMAGEPILECLEAR16X16 = "ImagePileClear16x16";
        /// <summary>
        /// Sizes such as 16x16 and 32x32 are part of the entry names; nothing here scales an image.
        /// </summary>
        private const string IMAGEWEIGHTDISTRIBUTION32X32 = "ImageWeightDistribution32x32";

        private const string IMAGECREATEMULTIPLESTACKS32X32 = "ImageCreateMultipleStacks32x32";
        private const string IMAGESPLITINTOCARGOES16X16 = "ImageSplitIntoCargoes16x16";

        private const string IMAGECRANE = "ImageCrane";
        private const string IMAGEADDCRANETODWG = "ImageAddCraneToDwg";
        private const string IMAGEADDCARGOTODWG = "ImageAddCargoToDwg";
        private const string IMAGEAPPROVEDGREEN16x16 = "ImageApprovedGreen16x16";
        private const string IMAGEAPPROVEDYELLOW16x16 = "ImageApprovedYellow16x16";
        private const string IMAGESELECTHATCHCOLOR = "ImageSelectHatchColor";
        private const string IMAGETREEVIEW = "ImageTreeView";
        private const string IMAGEREDOSPLITINTOCARGOES16X16 = "ImageRedoSplitIntoCargoes16x16";
        private const string IMAGECHECKBOX = "ImageCheckBox";

        private const string IMAGESELECTALL32X32 = "ImageSelectAll32x32";
        private const string IMAGESELECTNONE32X32 = "ImageSelectNone32x32";
        private const string IMAGESELECTINVERT32X32 = "ImageSelectInvert32x32";
        /// <summary>
        /// Image properties. Each read makes a new GetImage call with the key and this assembly;
        /// nothing is cached in this class, and whether the result is a shared object is up to the
        /// helper.
        /// </summary>
        public System.Drawing.Image ImageRotate
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEROTATE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageTruckAdd
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGETRUCKADD, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageTruckDel
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGETRUCKDEL, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageTruck
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGETRUCK, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageProject
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPROJECT, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePile
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePileAdd
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILEADD, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePileDel
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILEDEL, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePileList
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILELIST, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePlotPileList
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPLOTPILELIST, typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// The only image lookup that uses a literal key, "AF", instead of a private constant, and
        /// it goes through GetIcon rather than GetImage.
        /// </summary>
        public System.Drawing.Icon IconAutoFloor
        {
            get
            {
                return melrorio.xx_Resource.GetIcon("AF", typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// Static, so it can be read without an instance and before any SetLanguage call, but for
        /// the same reason it is not part of the COM interface. It passes the same key as
        /// ImagePileList, but to GetIcon, so the entry is requested as an icon.
        /// </summary>
        public static System.Drawing.Icon IconPileList
        {
            get
            {
                return melrorio.xx_Resource.GetIcon(IMAGEPILELIST, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageMovePlate
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEMOVEPLATE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageProperties
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPROPERTIES, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageImport
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEIMPORT, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCargo
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECARGO, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCargoPile
        {
            get
            {
                // The only image property whose constant name differs from its key text; the key
                // actually read is "ImageCargoPile".
                return melrorio.xx_Resource.GetImage(IMAGECAROGPILE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCargoSupport
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECARGOSUPPORT, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageRotatePlate
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEROTATEPLATE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageWideslab
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEWIDESLAB, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePileTop
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILETOP, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCargoPileAdd
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECARGOPILEADD, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCargoPlate
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECARGOPLATE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageNewPile
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGENEWPILE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageNewCargo
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGENEWCARGO, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePileSelection
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILESELECTION, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageBringToTop
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEBRINGTOTOP, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageAreaCrossing
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEAREACROSSING, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageAreaFence
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEAREAFENCE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageSelectionFilter
        {
            get
            {
                // Reads the key "SelectionFilter", which has no "Image" prefix.
                return melrorio.xx_Resource.GetImage(SELECTIONFILTER, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageTopToBottom
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGETOPTOBOTTOM, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageBottomToTop
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEBOTTOMTOTOP, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageUp
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEUP, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageDown
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEDOWN, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageAssemblyGroupForceNewCargo
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEASSEMBLYGROUPFORCENEWCARGO, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageArticle
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEARTICLE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageArticleList
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEARTICLELIST, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImagePS
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPS, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageNet
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGENET, typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// The "16x16" in the name comes from the entry key; no resizing happens here.
        /// </summary>
        public System.Drawing.Image ImagePileClear16x16
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEPILECLEAR16X16, typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// The "32x32" variant is a separate entry, not a scaled version of a smaller image.
        /// </summary>
        public System.Drawing.Image ImageWeightDistribution32x32
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEWEIGHTDISTRIBUTION32X32, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCreateMultipleStacks32x32
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECREATEMULTIPLESTACKS32X32, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageSplitIntoCargoes16x16
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGESPLITINTOCARGOES16X16, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCrane
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECRANE, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageAddCraneToDwg
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEADDCRANETODWG, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageAddCargoToDwg
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEADDCARGOTODWG, typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// Green and yellow variants are two separate entries looked up by their own keys.
        /// </summary>
        public System.Drawing.Image ImageApprovedGreen16x16
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEAPPROVEDGREEN16x16, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageApprovedYellow16x16
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEAPPROVEDYELLOW16x16, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageSelectHatchColor
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGESELECTHATCHCOLOR, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageTreeView
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGETREEVIEW, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageRedoSplitIntoCargoes16x16
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGEREDOSPLITINTOCARGOES16X16, typeof(Translate).Assembly);
            }
        }

        public System.Drawing.Image ImageCheckBox
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGECHECKBOX, typeof(Translate).Assembly);
            }
        }

        /// <summary>
        /// The three 32x32 selection images read three separate entries.
        /// </summary>
        public System.Drawing.Image ImageSelectAll32x32
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGESELECTALL32X32, typeof(Translate).Assembly);
            }
        }
        public System.Drawing.Image ImageSelectNone32x32
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGESELECTNONE32X32, typeof(Translate).Assembly);
            }
        }
        public System.Drawing.Image ImageSelectInvert32x32
        {
            get
            {
                return melrorio.xx_Resource.GetImage(IMAGESELECTINVERT32X32, typeof(Translate).Assembly);
            }
        }


        

        /// <summary>
        /// Builds the key "AssemblyGroupType_" + className and reads it through the helper overload
        /// that takes no culture, so neither m_cultureInfoUi nor GetString's thread fallback is
        /// passed. Example: "TSB_Hole" gives "AssemblyGroupType_TSB_Hole", the same key the
        /// AssemblyGroupType_TSB_Hole property reads through GetString; the two calls differ only
        /// in whether a culture is supplied. A null className formats as empty and gives
        /// "AssemblyGroupType_".
        /// </summary>
        public string GetAssemlbyGroupTypeName(string className)
        {
            
            return melrorio.xx_Resource.GetString(string.Format("AssemblyGroupType_{0}", className), typeof(Translate).Assembly);
        }

    }
}
