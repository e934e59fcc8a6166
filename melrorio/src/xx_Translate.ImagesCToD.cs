/*
 * Exposes a set of small toolbar-style pictures as static read-only Image properties on the nested
 * Images class, covering the alphabetical range from Camera to Drive. Every getter follows the
 * same single-line pattern: it passes a name constant and the assembly that defines Images to
 * GetImage, and returns whatever Image that call yields. No state is kept here. There are no
 * backing fields or lazy caches, so every property read runs GetImage again. Any reuse of loaded
 * images or failure handling depends entirely on GetImage. Callers can read the properties in any
 * order, since none of them depends on another.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace melrorio
{
    public partial class xx_Translate
    {
        public static partial class Images
        {
            /// <summary>
            /// Shows the pattern every getter below copies: the constant's name is the property
            /// name in upper case (CameraEdit16x16 becomes CAMERAEDIT16X16), and the assembly
            /// argument is typeof(Images).Assembly. That expression names the assembly that
            /// compiles Images, not the calling or entry assembly, so a form in another project
            /// that reads this property still resolves the image against this assembly. Because the
            /// getter has no field behind it, each access repeats the lookup rather than handing
            /// back a stored reference.
            /// </summary>
            public static Image CameraEdit16x16
            { get { return GetImage(CAMERAEDIT16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Keeping the constant aligned with the property name matters. If it were pasted as
            /// CAMERAEDIT16X16 here by mistake, this property would quietly return the edit
            /// picture, because nothing in the getter checks that the constant and the property
            /// belong together.
            /// </summary>
            public static Image CameraError16x16
            { get { return GetImage(CAMERAERROR16X16, typeof(Images).Assembly); } }
            public static Image CameraGo16x16
            { get { return GetImage(CAMERAGO16X16, typeof(Images).Assembly); } }
            public static Image CameraLink16x16
            { get { return GetImage(CAMERALINK16X16, typeof(Images).Assembly); } }
            public static Image CameraSmall16x16
            { get { return GetImage(CAMERASMALL16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The list is kept in ordinal character order, which is why Cancel follows CameraSmall
            /// ('m' sorts before 'n') and why Car16x16 sorts ahead of CarAdd16x16, since the digit
            /// '1' has a lower code than the letter 'A'. Inserting a new icon at its ordinal
            /// position keeps the properties easy to scan against the list of constants.
            /// </summary>
            public static Image Cancel16x16
            { get { return GetImage(CANCEL16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Car and Cart are separate families that share a prefix. Car16x16, CarAdd16x16 and
            /// CarDelete16x16 each pass their own CAR… constant, so the prefix overlap has no
            /// effect on which image a getter fetches.
            /// </summary>
            public static Image Car16x16
            { get { return GetImage(CAR16X16, typeof(Images).Assembly); } }
            public static Image CarAdd16x16
            { get { return GetImage(CARADD16X16, typeof(Images).Assembly); } }
            public static Image CarDelete16x16
            { get { return GetImage(CARDELETE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Cart family carries more action variants than Car, such as Put and Remove. Each
            /// variant is still a plain call, and two variants never share a constant.
            /// </summary>
            public static Image Cart16x16
            { get { return GetImage(CART16X16, typeof(Images).Assembly); } }
            public static Image CartAdd16x16
            { get { return GetImage(CARTADD16X16, typeof(Images).Assembly); } }
            public static Image CartDelete16x16
            { get { return GetImage(CARTDELETE16X16, typeof(Images).Assembly); } }
            public static Image CartEdit16x16
            { get { return GetImage(CARTEDIT16X16, typeof(Images).Assembly); } }
            public static Image CartError16x16
            { get { return GetImage(CARTERROR16X16, typeof(Images).Assembly); } }
            public static Image CartGo16x16
            { get { return GetImage(CARTGO16X16, typeof(Images).Assembly); } }
            public static Image CartPut16x16
            { get { return GetImage(CARTPUT16X16, typeof(Images).Assembly); } }
            public static Image CartRemove16x16
            { get { return GetImage(CARTREMOVE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Cd entries use a lower-case second letter, so Cd16x16 maps to CD16X16 and
            /// CdBurn16x16 to CDBURN16X16. Upper-casing the whole property name, including the
            /// 16x16 suffix, gives the constant, as the x in 16x16 becomes X.
            /// </summary>
            public static Image Cd16x16
            { get { return GetImage(CD16X16, typeof(Images).Assembly); } }
            public static Image CdAdd16x16
            { get { return GetImage(CDADD16X16, typeof(Images).Assembly); } }
            public static Image CdBurn16x16
            { get { return GetImage(CDBURN16X16, typeof(Images).Assembly); } }
            public static Image CdDelete16x16
            { get { return GetImage(CDDELETE16X16, typeof(Images).Assembly); } }
            public static Image CdEdit16x16
            { get { return GetImage(CDEDIT16X16, typeof(Images).Assembly); } }
            public static Image CdEject16x16
            { get { return GetImage(CDEJECT16X16, typeof(Images).Assembly); } }
            public static Image CdGo16x16
            { get { return GetImage(CDGO16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Chart block groups several chart kinds (Bar, Curve, Line, Organisation, Pie),
            /// each with its own action suffixes. ChartBarAdd16x16 passes CHARTBARADD16X16: the
            /// kind and the action are joined directly in the constant without separators, which is
            /// the reason the property names carry no underscores either.
            /// </summary>
            public static Image ChartBar16x16
            { get { return GetImage(CHARTBAR16X16, typeof(Images).Assembly); } }
            public static Image ChartBarAdd16x16
            { get { return GetImage(CHARTBARADD16X16, typeof(Images).Assembly); } }
            public static Image ChartBarDelete16x16
            { get { return GetImage(CHARTBARDELETE16X16, typeof(Images).Assembly); } }
            public static Image ChartBarEdit16x16
            { get { return GetImage(CHARTBAREDIT16X16, typeof(Images).Assembly); } }
            public static Image ChartBarError16x16
            { get { return GetImage(CHARTBARERROR16X16, typeof(Images).Assembly); } }
            public static Image ChartBarLink16x16
            { get { return GetImage(CHARTBARLINK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// ChartCurve offers a Go variant that ChartBar lacks. Since the families are not
            /// uniform, a caller should not assume that a given suffix exists for every chart kind.
            /// Only the properties written here can be read.
            /// </summary>
            public static Image ChartCurve16x16
            { get { return GetImage(CHARTCURVE16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveAdd16x16
            { get { return GetImage(CHARTCURVEADD16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveDelete16x16
            { get { return GetImage(CHARTCURVEDELETE16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveEdit16x16
            { get { return GetImage(CHARTCURVEEDIT16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveError16x16
            { get { return GetImage(CHARTCURVEERROR16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveGo16x16
            { get { return GetImage(CHARTCURVEGO16X16, typeof(Images).Assembly); } }
            public static Image ChartCurveLink16x16
            { get { return GetImage(CHARTCURVELINK16X16, typeof(Images).Assembly); } }
            public static Image ChartLine16x16
            { get { return GetImage(CHARTLINE16X16, typeof(Images).Assembly); } }
            public static Image ChartLineAdd16x16
            { get { return GetImage(CHARTLINEADD16X16, typeof(Images).Assembly); } }
            public static Image ChartLineDelete16x16
            { get { return GetImage(CHARTLINEDELETE16X16, typeof(Images).Assembly); } }
            public static Image ChartLineEdit16x16
            { get { return GetImage(CHARTLINEEDIT16X16, typeof(Images).Assembly); } }
            public static Image ChartLineError16x16
            { get { return GetImage(CHARTLINEERROR16X16, typeof(Images).Assembly); } }
            public static Image ChartLineLink16x16
            { get { return GetImage(CHARTLINELINK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// ChartOrganisation keeps the spelling with 's'. The constant copies it exactly as
            /// CHARTORGANISATION16X16, so a caller who writes the 'z' spelling will fail to compile
            /// rather than fetch a different image.
            /// </summary>
            public static Image ChartOrganisation16x16
            { get { return GetImage(CHARTORGANISATION16X16, typeof(Images).Assembly); } }
            public static Image ChartOrganisationAdd16x16
            { get { return GetImage(CHARTORGANISATIONADD16X16, typeof(Images).Assembly); } }
            public static Image ChartOrganisationDelete16x16
            { get { return GetImage(CHARTORGANISATIONDELETE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// ChartPie closes the Chart group. Under ordinal order, Clock comes next because 'h'
            /// in Chart sorts before 'l' in Clock.
            /// </summary>
            public static Image ChartPie16x16
            { get { return GetImage(CHARTPIE16X16, typeof(Images).Assembly); } }
            public static Image ChartPieAdd16x16
            { get { return GetImage(CHARTPIEADD16X16, typeof(Images).Assembly); } }
            public static Image ChartPieDelete16x16
            { get { return GetImage(CHARTPIEDELETE16X16, typeof(Images).Assembly); } }
            public static Image ChartPieEdit16x16
            { get { return GetImage(CHARTPIEEDIT16X16, typeof(Images).Assembly); } }
            public static Image ChartPieError16x16
            { get { return GetImage(CHARTPIEERROR16X16, typeof(Images).Assembly); } }
            public static Image ChartPieLink16x16
            { get { return GetImage(CHARTPIELINK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Clock family adds playback-style suffixes (Pause, Play, Stop) and a Red colour
            /// variant alongside the usual Add, Delete, Edit, Error, Go and Link. Each one is still
            /// an independent lookup with no shared state, so reading ClockPlay16x16 does nothing
            /// to ClockPause16x16.
            /// </summary>
            public static Image Clock16x16
            { get { return GetImage(CLOCK16X16, typeof(Images).Assembly); } }
            public static Image ClockAdd16x16
            { get { return GetImage(CLOCKADD16X16, typeof(Images).Assembly); } }
            public static Image ClockDelete16x16
            { get { return GetImage(CLOCKDELETE16X16, typeof(Images).Assembly); } }
            public static Image ClockEdit16x16
            { get { return GetImage(CLOCKEDIT16X16, typeof(Images).Assembly); } }
            public static Image ClockError16x16
            { get { return GetImage(CLOCKERROR16X16, typeof(Images).Assembly); } }
            public static Image ClockGo16x16
            { get { return GetImage(CLOCKGO16X16, typeof(Images).Assembly); } }
            public static Image ClockLink16x16
            { get { return GetImage(CLOCKLINK16X16, typeof(Images).Assembly); } }
            public static Image ClockPause16x16
            { get { return GetImage(CLOCKPAUSE16X16, typeof(Images).Assembly); } }
            public static Image ClockPlay16x16
            { get { return GetImage(CLOCKPLAY16X16, typeof(Images).Assembly); } }
            public static Image ClockRed16x16
            { get { return GetImage(CLOCKRED16X16, typeof(Images).Assembly); } }
            public static Image ClockStop16x16
            { get { return GetImage(CLOCKSTOP16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Cog precedes Coins because 'g' sorts before 'i'. Both families use the same getter
            /// body, differing only in the constant they pass.
            /// </summary>
            public static Image Cog16x16
            { get { return GetImage(COG16X16, typeof(Images).Assembly); } }
            public static Image CogAdd16x16
            { get { return GetImage(COGADD16X16, typeof(Images).Assembly); } }
            public static Image CogDelete16x16
            { get { return GetImage(COGDELETE16X16, typeof(Images).Assembly); } }
            public static Image CogEdit16x16
            { get { return GetImage(COGEDIT16X16, typeof(Images).Assembly); } }
            public static Image CogError16x16
            { get { return GetImage(COGERROR16X16, typeof(Images).Assembly); } }
            public static Image CogGo16x16
            { get { return GetImage(COGGO16X16, typeof(Images).Assembly); } }
            public static Image Coins16x16
            { get { return GetImage(COINS16X16, typeof(Images).Assembly); } }
            public static Image CoinsAdd16x16
            { get { return GetImage(COINSADD16X16, typeof(Images).Assembly); } }
            public static Image CoinsDelete16x16
            { get { return GetImage(COINSDELETE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// ColorSwatch and ColorWheel use the 'Color' spelling both in the property and in the
            /// constant, COLORSWATCH16X16 and COLORWHEEL16X16.
            /// </summary>
            public static Image ColorSwatch16x16
            { get { return GetImage(COLORSWATCH16X16, typeof(Images).Assembly); } }
            public static Image ColorWheel16x16
            { get { return GetImage(COLORWHEEL16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Comment and Comments are distinct families. Comment16x16 passes COMMENT16X16 and
            /// Comments16x16 passes COMMENTS16X16. The plural sorts after CommentEdit16x16 because
            /// the upper-case 'E' has a lower code than the lower-case 's'.
            /// </summary>
            public static Image Comment16x16
            { get { return GetImage(COMMENT16X16, typeof(Images).Assembly); } }
            public static Image CommentAdd16x16
            { get { return GetImage(COMMENTADD16X16, typeof(Images).Assembly); } }
            public static Image CommentDelete16x16
            { get { return GetImage(COMMENTDELETE16X16, typeof(Images).Assembly); } }
            public static Image CommentEdit16x16
            { get { return GetImage(COMMENTEDIT16X16, typeof(Images).Assembly); } }
            public static Image Comments16x16
            { get { return GetImage(COMMENTS16X16, typeof(Images).Assembly); } }
            public static Image CommentsAdd16x16
            { get { return GetImage(COMMENTSADD16X16, typeof(Images).Assembly); } }
            public static Image CommentsDelete16x16
            { get { return GetImage(COMMENTSDELETE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Compress comes before Computer because the fifth letters 'r' and 'u' decide the
            /// order. It is a single entry with no action variants.
            /// </summary>
            public static Image Compress16x16
            { get { return GetImage(COMPRESS16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Computer family includes a Key variant besides the usual actions. As elsewhere,
            /// every read of one of these properties triggers a fresh GetImage call against the
            /// same assembly.
            /// </summary>
            public static Image Computer16x16
            { get { return GetImage(COMPUTER16X16, typeof(Images).Assembly); } }
            public static Image ComputerAdd16x16
            { get { return GetImage(COMPUTERADD16X16, typeof(Images).Assembly); } }
            public static Image ComputerDelete16x16
            { get { return GetImage(COMPUTERDELETE16X16, typeof(Images).Assembly); } }
            public static Image ComputerEdit16x16
            { get { return GetImage(COMPUTEREDIT16X16, typeof(Images).Assembly); } }
            public static Image ComputerError16x16
            { get { return GetImage(COMPUTERERROR16X16, typeof(Images).Assembly); } }
            public static Image ComputerGo16x16
            { get { return GetImage(COMPUTERGO16X16, typeof(Images).Assembly); } }
            public static Image ComputerKey16x16
            { get { return GetImage(COMPUTERKEY16X16, typeof(Images).Assembly); } }
            public static Image ComputerLink16x16
            { get { return GetImage(COMPUTERLINK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Connect and Disconnect are far apart in this list because of the alphabetical
            /// arrangement. Disconnect16x16 appears in the D section and is not grouped with its
            /// counterpart.
            /// </summary>
            public static Image Connect16x16
            { get { return GetImage(CONNECT16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Contrast variants describe levels and directions (Decrease, High, Increase, Low).
            /// Their constants follow the same upper-casing, for example CONTRASTDECREASE16X16.
            /// </summary>
            public static Image Contrast16x16
            { get { return GetImage(CONTRAST16X16, typeof(Images).Assembly); } }
            public static Image ContrastDecrease16x16
            { get { return GetImage(CONTRASTDECREASE16X16, typeof(Images).Assembly); } }
            public static Image ContrastHigh16x16
            { get { return GetImage(CONTRASTHIGH16X16, typeof(Images).Assembly); } }
            public static Image ContrastIncrease16x16
            { get { return GetImage(CONTRASTINCREASE16X16, typeof(Images).Assembly); } }
            public static Image ContrastLow16x16
            { get { return GetImage(CONTRASTLOW16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Control family pairs every media control with a Blue twin, for example
            /// ControlPlay16x16 and ControlPlayBlue16x16. The pairs pass different constants,
            /// CONTROLPLAY16X16 and CONTROLPLAYBLUE16X16, so choosing the colour is done by
            /// choosing the property. There is no parameter for it.
            /// </summary>
            public static Image ControlEject16x16
            { get { return GetImage(CONTROLEJECT16X16, typeof(Images).Assembly); } }
            public static Image ControlEjectBlue16x16
            { get { return GetImage(CONTROLEJECTBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlEnd16x16
            { get { return GetImage(CONTROLEND16X16, typeof(Images).Assembly); } }
            public static Image ControlEndBlue16x16
            { get { return GetImage(CONTROLENDBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlEqualizer16x16
            { get { return GetImage(CONTROLEQUALIZER16X16, typeof(Images).Assembly); } }
            public static Image ControlEqualizerBlue16x16
            { get { return GetImage(CONTROLEQUALIZERBLUE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Fastforward is written as one word with a lower-case 'f', so the constant is
            /// CONTROLFASTFORWARD16X16. Changing the casing of the property would not change the
            /// constant, but changing the letters would break the name match.
            /// </summary>
            public static Image ControlFastforward16x16
            { get { return GetImage(CONTROLFASTFORWARD16X16, typeof(Images).Assembly); } }
            public static Image ControlFastforwardBlue16x16
            { get { return GetImage(CONTROLFASTFORWARDBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlPause16x16
            { get { return GetImage(CONTROLPAUSE16X16, typeof(Images).Assembly); } }
            public static Image ControlPauseBlue16x16
            { get { return GetImage(CONTROLPAUSEBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlPlay16x16
            { get { return GetImage(CONTROLPLAY16X16, typeof(Images).Assembly); } }
            public static Image ControlPlayBlue16x16
            { get { return GetImage(CONTROLPLAYBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlRepeat16x16
            { get { return GetImage(CONTROLREPEAT16X16, typeof(Images).Assembly); } }
            public static Image ControlRepeatBlue16x16
            { get { return GetImage(CONTROLREPEATBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlRewind16x16
            { get { return GetImage(CONTROLREWIND16X16, typeof(Images).Assembly); } }
            public static Image ControlRewindBlue16x16
            { get { return GetImage(CONTROLREWINDBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlStart16x16
            { get { return GetImage(CONTROLSTART16X16, typeof(Images).Assembly); } }
            public static Image ControlStartBlue16x16
            { get { return GetImage(CONTROLSTARTBLUE16X16, typeof(Images).Assembly); } }
            public static Image ControlStop16x16
            { get { return GetImage(CONTROLSTOP16X16, typeof(Images).Assembly); } }
            public static Image ControlStopBlue16x16
            { get { return GetImage(CONTROLSTOPBLUE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Controller follows ControlStopBlue16x16 because ordinal comparison puts upper-case
            /// 'S' before lower-case 'l'. A culture-aware sort would place it elsewhere, so keep
            /// the ordinal rule when adding neighbours.
            /// </summary>
            public static Image Controller16x16
            { get { return GetImage(CONTROLLER16X16, typeof(Images).Assembly); } }
            public static Image ControllerAdd16x16
            { get { return GetImage(CONTROLLERADD16X16, typeof(Images).Assembly); } }
            public static Image ControllerDelete16x16
            { get { return GetImage(CONTROLLERDELETE16X16, typeof(Images).Assembly); } }
            public static Image ControllerError16x16
            { get { return GetImage(CONTROLLERERROR16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Creditcards is written as one word with a lower-case 'c' in the middle, and the
            /// constant matches it as CREDITCARDS16X16. The entry sorts after the Control and
            /// Controller blocks because 'r' follows 'o'.
            /// </summary>
            public static Image Creditcards16x16
            { get { return GetImage(CREDITCARDS16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Cross stands alone, with no action variants. It passes CROSS16X16 and sits between
            /// Creditcards and Css by its second and third letters.
            /// </summary>
            public static Image Cross16x16
            { get { return GetImage(CROSS16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Css family ends with a Valid variant instead of Edit or Error. Each getter still
            /// needs only its constant and the shared assembly argument.
            /// </summary>
            public static Image Css16x16
            { get { return GetImage(CSS16X16, typeof(Images).Assembly); } }
            public static Image CssAdd16x16
            { get { return GetImage(CSSADD16X16, typeof(Images).Assembly); } }
            public static Image CssDelete16x16
            { get { return GetImage(CSSDELETE16X16, typeof(Images).Assembly); } }
            public static Image CssGo16x16
            { get { return GetImage(CSSGO16X16, typeof(Images).Assembly); } }
            public static Image CssValid16x16
            { get { return GetImage(CSSVALID16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Cup family includes Key and Link variants. The eight Cup properties, from
            /// Cup16x16 to CupLink16x16, each issue their own GetImage call.
            /// </summary>
            public static Image Cup16x16
            { get { return GetImage(CUP16X16, typeof(Images).Assembly); } }
            public static Image CupAdd16x16
            { get { return GetImage(CUPADD16X16, typeof(Images).Assembly); } }
            public static Image CupDelete16x16
            { get { return GetImage(CUPDELETE16X16, typeof(Images).Assembly); } }
            public static Image CupEdit16x16
            { get { return GetImage(CUPEDIT16X16, typeof(Images).Assembly); } }
            public static Image CupError16x16
            { get { return GetImage(CUPERROR16X16, typeof(Images).Assembly); } }
            public static Image CupGo16x16
            { get { return GetImage(CUPGO16X16, typeof(Images).Assembly); } }
            public static Image CupKey16x16
            { get { return GetImage(CUPKEY16X16, typeof(Images).Assembly); } }
            public static Image CupLink16x16
            { get { return GetImage(CUPLINK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Cursor precedes Cut because 'r' sorts before 't'. CutRed16x16 is the red variant of
            /// Cut and passes its own constant.
            /// </summary>
            public static Image Cursor16x16
            { get { return GetImage(CURSOR16X16, typeof(Images).Assembly); } }
            public static Image Cut16x16
            { get { return GetImage(CUT16X16, typeof(Images).Assembly); } }
            public static Image CutRed16x16
            { get { return GetImage(CUTRED16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Database family is the largest here, with variants such as Connect, Gear,
            /// Lightning, Refresh, Save and Table. DatabaseTable16x16 sorts before Date16x16
            /// because 'b' in "Datab" comes before 'e' in "Date".
            /// </summary>
            public static Image Database16x16
            { get { return GetImage(DATABASE16X16, typeof(Images).Assembly); } }
            public static Image DatabaseAdd16x16
            { get { return GetImage(DATABASEADD16X16, typeof(Images).Assembly); } }
            public static Image DatabaseConnect16x16
            { get { return GetImage(DATABASECONNECT16X16, typeof(Images).Assembly); } }
            public static Image DatabaseDelete16x16
            { get { return GetImage(DATABASEDELETE16X16, typeof(Images).Assembly); } }
            public static Image DatabaseEdit16x16
            { get { return GetImage(DATABASEEDIT16X16, typeof(Images).Assembly); } }
            public static Image DatabaseError16x16
            { get { return GetImage(DATABASEERROR16X16, typeof(Images).Assembly); } }
            public static Image DatabaseGear16x16
            { get { return GetImage(DATABASEGEAR16X16, typeof(Images).Assembly); } }
            public static Image DatabaseGo16x16
            { get { return GetImage(DATABASEGO16X16, typeof(Images).Assembly); } }
            public static Image DatabaseKey16x16
            { get { return GetImage(DATABASEKEY16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// DatabaseLightning passes DATABASELIGHTNING16X16, keeping the full word in the
            /// constant just as the property name spells it.
            /// </summary>
            public static Image DatabaseLightning16x16
            { get { return GetImage(DATABASELIGHTNING16X16, typeof(Images).Assembly); } }
            public static Image DatabaseLink16x16
            { get { return GetImage(DATABASELINK16X16, typeof(Images).Assembly); } }
            public static Image DatabaseRefresh16x16
            { get { return GetImage(DATABASEREFRESH16X16, typeof(Images).Assembly); } }
            public static Image DatabaseSave16x16
            { get { return GetImage(DATABASESAVE16X16, typeof(Images).Assembly); } }
            public static Image DatabaseTable16x16
            { get { return GetImage(DATABASETABLE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Date family adds navigation variants (Magnify, Next, Previous).
            /// DatePrevious16x16 passes DATEPREVIOUS16X16 and is independent of DateNext16x16.
            /// </summary>
            public static Image Date16x16
            { get { return GetImage(DATE16X16, typeof(Images).Assembly); } }
            public static Image DateAdd16x16
            { get { return GetImage(DATEADD16X16, typeof(Images).Assembly); } }
            public static Image DateDelete16x16
            { get { return GetImage(DATEDELETE16X16, typeof(Images).Assembly); } }
            public static Image DateEdit16x16
            { get { return GetImage(DATEEDIT16X16, typeof(Images).Assembly); } }
            public static Image DateError16x16
            { get { return GetImage(DATEERROR16X16, typeof(Images).Assembly); } }
            public static Image DateGo16x16
            { get { return GetImage(DATEGO16X16, typeof(Images).Assembly); } }
            public static Image DateLink16x16
            { get { return GetImage(DATELINK16X16, typeof(Images).Assembly); } }
            public static Image DateMagnify16x16
            { get { return GetImage(DATEMAGNIFY16X16, typeof(Images).Assembly); } }
            public static Image DateNext16x16
            { get { return GetImage(DATENEXT16X16, typeof(Images).Assembly); } }
            public static Image DatePrevious16x16
            { get { return GetImage(DATEPREVIOUS16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Delete16x16 is a standalone icon, apart from the many …Delete variants above. Those
            /// pass family-specific constants such as CARDELETE16X16, while this one passes
            /// DELETE16X16.
            /// </summary>
            public static Image Delete16x16
            { get { return GetImage(DELETE16X16, typeof(Images).Assembly); } }
            public static Image Disconnect16x16
            { get { return GetImage(DISCONNECT16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// Disk precedes DiskMultiple because the shorter name followed by '1' sorts before
            /// 'M'. DiskMultiple16x16 passes DISKMULTIPLE16X16.
            /// </summary>
            public static Image Disk16x16
            { get { return GetImage(DISK16X16, typeof(Images).Assembly); } }
            public static Image DiskMultiple16x16
            { get { return GetImage(DISKMULTIPLE16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Door variants In, Open and Out are listed in ordinal order. Each read returns
            /// the result of a new GetImage call.
            /// </summary>
            public static Image Door16x16
            { get { return GetImage(DOOR16X16, typeof(Images).Assembly); } }
            public static Image DoorIn16x16
            { get { return GetImage(DOORIN16X16, typeof(Images).Assembly); } }
            public static Image DoorOpen16x16
            { get { return GetImage(DOOROPEN16X16, typeof(Images).Assembly); } }
            public static Image DoorOut16x16
            { get { return GetImage(DOOROUT16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// DrinkEmpty is the only variant of Drink, and its constant is DRINKEMPTY16X16. It
            /// sorts after Drink16x16 because '1' comes before 'E'.
            /// </summary>
            public static Image Drink16x16
            { get { return GetImage(DRINK16X16, typeof(Images).Assembly); } }
            public static Image DrinkEmpty16x16
            { get { return GetImage(DRINKEMPTY16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// The Drive family mixes media variants (Burn, Cd, CdEmpty, Disk) with actions.
            /// DriveCdEmpty16x16 follows DriveCd16x16 and precedes DriveDelete16x16 under ordinal
            /// order.
            /// </summary>
            public static Image Drive16x16
            { get { return GetImage(DRIVE16X16, typeof(Images).Assembly); } }
            public static Image DriveAdd16x16
            { get { return GetImage(DRIVEADD16X16, typeof(Images).Assembly); } }
            public static Image DriveBurn16x16
            { get { return GetImage(DRIVEBURN16X16, typeof(Images).Assembly); } }
            public static Image DriveCd16x16
            { get { return GetImage(DRIVECD16X16, typeof(Images).Assembly); } }
            public static Image DriveCdEmpty16x16
            { get { return GetImage(DRIVECDEMPTY16X16, typeof(Images).Assembly); } }
            public static Image DriveDelete16x16
            { get { return GetImage(DRIVEDELETE16X16, typeof(Images).Assembly); } }
            public static Image DriveDisk16x16
            { get { return GetImage(DRIVEDISK16X16, typeof(Images).Assembly); } }
            /// <summary>
            /// DriveEdit16x16 is the last entry in this alphabetical range. Names that sort after
            /// it belong to later ranges of the same Images class, so a new icon past "DriveEdit"
            /// should be placed there and not appended here.
            /// </summary>
            public static Image DriveEdit16x16
            { get { return GetImage(DRIVEEDIT16X16, typeof(Images).Assembly); } }
        }
    }
}
