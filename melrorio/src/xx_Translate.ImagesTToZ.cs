/*
 * Exposes named 16x16 icons, from the Telephone set through the Zoom set, as static Image
 * properties on the nested static Images class of xx_Translate. Every getter does the same thing.
 * It picks the constant whose spelling is the property name uppercased, passes it with the
 * assembly that declares Images to GetImage, and returns that result unchanged. No getter stores
 * anything, so each read is a fresh GetImage call and properties can be read in any order. The
 * properties are sorted by ordinal string comparison of their names, which explains placements
 * that look out of alphabetical order.
 */
using System.Drawing;
using System.Windows.Forms;

using melrorio;

namespace melrorio
{
	public partial class xx_Translate
	{
        public static partial class Images
 		{
            /// <summary>
            /// The key for a getter is the property name with every letter uppercased.
            /// TelephoneAdd16x16 becomes TELEPHONEADD16X16, and the lowercase x between the sizes
            /// becomes X as well, so a new icon follows the same spelling for its constant.
            /// </summary>
            public static Image TelephoneAdd16x16
            {
                // The property is getter-only, so callers cannot replace an icon. There is no
                // backing field either, so every read goes through GetImage again instead of
                // reusing an earlier result.
                get 
                { 
                    // typeof(xx_Translate.Images).Assembly is fixed at compile time to the
                    // assembly that declares Images, so the same assembly is passed whichever
                    // assembly reads the property. No null check or catch wraps the call, so a
                    // null result or an exception from GetImage reaches the caller directly.
                    return GetImage(TELEPHONEADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Each getter stands alone, so renaming or removing one affects only the callers of
            /// that property and its paired constant, never its neighbours in the Telephone family.
            /// </summary>
            public static Image TelephoneDelete16x16
            {
                get 
                { 
                    return GetImage(TELEPHONEDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelephoneEdit16x16
            {
                get 
                { 
                    return GetImage(TELEPHONEEDIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelephoneError16x16
            {
                get 
                { 
                    return GetImage(TELEPHONEERROR16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelephoneGo16x16
            {
                get 
                { 
                    return GetImage(TELEPHONEGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelephoneKey16x16
            {
                get 
                { 
                    return GetImage(TELEPHONEKEY16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelephoneLink16x16
            {
                get 
                { 
                    return GetImage(TELEPHONELINK16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Television16x16 follows TelephoneLink16x16 because ordinal comparison of "Televi"
            /// with "Teleph" ranks 'p' (112) before 'v' (118).
            /// </summary>
            public static Image Television16x16
            {
                get 
                { 
                    return GetImage(TELEVISION16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelevisionAdd16x16
            {
                get 
                { 
                    return GetImage(TELEVISIONADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TelevisionDelete16x16
            {
                get 
                { 
                    return GetImage(TELEVISIONDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// The four alignment getters sit in ordinal order Center, Justify, Left, Right and
            /// differ only in the constant they pass.
            /// </summary>
            public static Image TextAlignCenter16x16
            {
                get 
                { 
                    return GetImage(TEXTALIGNCENTER16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextAlignJustify16x16
            {
                get 
                { 
                    return GetImage(TEXTALIGNJUSTIFY16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextAlignLeft16x16
            {
                get 
                { 
                    return GetImage(TEXTALIGNLEFT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextAlignRight16x16
            {
                get 
                { 
                    return GetImage(TEXTALIGNRIGHT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Mixed casing inside a name has no effect on its key: uppercasing gives
            /// TEXTALLCAPS16X16 whether the name reads Allcaps or AllCaps. Two properties that
            /// differed only in case would therefore map to one constant.
            /// </summary>
            public static Image TextAllcaps16x16
            {
                get 
                { 
                    return GetImage(TEXTALLCAPS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextBold16x16
            {
                get 
                { 
                    return GetImage(TEXTBOLD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextColumns16x16
            {
                get 
                { 
                    return GetImage(TEXTCOLUMNS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextDropcaps16x16
            {
                get 
                { 
                    return GetImage(TEXTDROPCAPS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// A digit at the end of a name runs straight into the size. Heading level 1 plus 16x16
            /// yields TextHeading116x16 and the key TEXTHEADING116X16, so "116" is 1 followed by
            /// 16, not a size of 116.
            /// </summary>
            public static Image TextHeading116x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING116X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextHeading216x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING216X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextHeading316x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING316X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextHeading416x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING416X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextHeading516x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING516X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TextHeading616x16 closes heading levels 1 through 6, each built the same way:
            /// TEXTHEADING6 followed by 16X16.
            /// </summary>
            public static Image TextHeading616x16
            {
                get 
                { 
                    return GetImage(TEXTHEADING616X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TextHorizontalrule16x16 sorts after the heading getters because 'o' in "Ho" follows
            /// 'e' in "He".
            /// </summary>
            public static Image TextHorizontalrule16x16
            {
                get 
                { 
                    return GetImage(TEXTHORIZONTALRULE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextIndent16x16
            {
                get 
                { 
                    return GetImage(TEXTINDENT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextIndentRemove16x16
            {
                get 
                { 
                    return GetImage(TEXTINDENTREMOVE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextItalic16x16
            {
                get 
                { 
                    return GetImage(TEXTITALIC16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextKerning16x16
            {
                get 
                { 
                    return GetImage(TEXTKERNING16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TextLetterOmega16x16 comes before TextLetterspacing16x16 because uppercase 'O' (79)
            /// ranks below lowercase 's' (115) in ordinal comparison.
            /// </summary>
            public static Image TextLetterOmega16x16
            {
                get 
                { 
                    return GetImage(TEXTLETTEROMEGA16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextLetterspacing16x16
            {
                get 
                { 
                    return GetImage(TEXTLETTERSPACING16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TextLinespacing16x16 precedes TextListBullets16x16 since "Line" and "List" first
            /// differ at 'n' and 's', and 'n' comes first.
            /// </summary>
            public static Image TextLinespacing16x16
            {
                get 
                { 
                    return GetImage(TEXTLINESPACING16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextListBullets16x16
            {
                get 
                { 
                    return GetImage(TEXTLISTBULLETS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextListNumbers16x16
            {
                get 
                { 
                    return GetImage(TEXTLISTNUMBERS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextLowercase16x16
            {
                get 
                { 
                    return GetImage(TEXTLOWERCASE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Four padding getters cover bottom, left, right and top. They take no parameter, so
            /// choosing a side at run time means choosing among these properties in calling code.
            /// </summary>
            public static Image TextPaddingBottom16x16
            {
                get 
                { 
                    return GetImage(TEXTPADDINGBOTTOM16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextPaddingLeft16x16
            {
                get 
                { 
                    return GetImage(TEXTPADDINGLEFT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextPaddingRight16x16
            {
                get 
                { 
                    return GetImage(TEXTPADDINGRIGHT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextPaddingTop16x16
            {
                get 
                { 
                    return GetImage(TEXTPADDINGTOP16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextReplace16x16
            {
                get 
                { 
                    return GetImage(TEXTREPLACE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextSignature16x16
            {
                get 
                { 
                    return GetImage(TEXTSIGNATURE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextSmallcaps16x16
            {
                get 
                { 
                    return GetImage(TEXTSMALLCAPS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TextStrikethrough16x16, TextSubscript16x16 and TextSuperscript16x16 order by their
            /// second and third letters after "S": 't' ranks before 'u', then 'b' ranks before 'p'.
            /// </summary>
            public static Image TextStrikethrough16x16
            {
                get 
                { 
                    return GetImage(TEXTSTRIKETHROUGH16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextSubscript16x16
            {
                get 
                { 
                    return GetImage(TEXTSUBSCRIPT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextSuperscript16x16
            {
                get 
                { 
                    return GetImage(TEXTSUPERSCRIPT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextUnderline16x16
            {
                get 
                { 
                    return GetImage(TEXTUNDERLINE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextUppercase16x16
            {
                get 
                { 
                    return GetImage(TEXTUPPERCASE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Textfield16x16 appears after TextUppercase16x16 rather than among the other Text
            /// entries. In ordinal order the lowercase 'f' (102) of "Textf" ranks above every
            /// uppercase letter that follows "Text" in the earlier names, such as 'U' (85).
            /// </summary>
            public static Image Textfield16x16
            {
                get 
                { 
                    return GetImage(TEXTFIELD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextfieldAdd16x16
            {
                get 
                { 
                    return GetImage(TEXTFIELDADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextfieldDelete16x16
            {
                get 
                { 
                    return GetImage(TEXTFIELDDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextfieldKey16x16
            {
                get 
                { 
                    return GetImage(TEXTFIELDKEY16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TextfieldRename16x16
            {
                get 
                { 
                    return GetImage(TEXTFIELDRENAME16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// The Thumb pair sorts after every Text name because the second letter 'h' ranks after
            /// 'e'.
            /// </summary>
            public static Image ThumbDown16x16
            {
                get 
                { 
                    return GetImage(THUMBDOWN16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ThumbUp16x16
            {
                get 
                { 
                    return GetImage(THUMBUP16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image Tick16x16
            {
                get 
                { 
                    return GetImage(TICK16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Images is a static class, so these getters are reached as
            /// xx_Translate.Images.Time16x16 with no instance to create or hold.
            /// </summary>
            public static Image Time16x16
            {
                get 
                { 
                    return GetImage(TIME16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TimeAdd16x16
            {
                get 
                { 
                    return GetImage(TIMEADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TimeDelete16x16
            {
                get 
                { 
                    return GetImage(TIMEDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TimeGo16x16
            {
                get 
                { 
                    return GetImage(TIMEGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TimelineMarker16x16 follows TimeGo16x16 because ordinal comparison of "Timel" with
            /// "TimeG" places uppercase 'G' before lowercase 'l'. The same rule puts it after
            /// TimeAdd16x16 and TimeDelete16x16.
            /// </summary>
            public static Image TimelineMarker16x16
            {
                get 
                { 
                    return GetImage(TIMELINEMARKER16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Transmit16x16 has no action suffix and sorts first in its family, because a name
            /// that is a prefix of another ranks before it.
            /// </summary>
            public static Image Transmit16x16
            {
                get 
                { 
                    return GetImage(TRANSMIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TransmitAdd16x16
            {
                get 
                { 
                    return GetImage(TRANSMITADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// TransmitBlue16x16 sits between TransmitAdd16x16 and TransmitDelete16x16 purely by
            /// letter order, since B falls between A and D.
            /// </summary>
            public static Image TransmitBlue16x16
            {
                get 
                { 
                    return GetImage(TRANSMITBLUE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TransmitDelete16x16
            {
                get 
                { 
                    return GetImage(TRANSMITDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TransmitEdit16x16
            {
                get 
                { 
                    return GetImage(TRANSMITEDIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TransmitError16x16
            {
                get 
                { 
                    return GetImage(TRANSMITERROR16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image TransmitGo16x16
            {
                get 
                { 
                    return GetImage(TRANSMITGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Tux16x16 ends the T names, since 'u' after the T ranks above the 'r' of Transmit.
            /// </summary>
            public static Image Tux16x16
            {
                get 
                { 
                    return GetImage(TUX16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// User16x16 opens the User family. The family mixes actions (Add, Comment, Delete,
            /// Edit, Eye, Go) with variants (Female, Gray, Green, Orange, Red, Suit), and every one
            /// uses the same call shape.
            /// </summary>
            public static Image User16x16
            {
                get 
                { 
                    return GetImage(USER16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserAdd16x16
            {
                get 
                { 
                    return GetImage(USERADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserComment16x16
            {
                get 
                { 
                    return GetImage(USERCOMMENT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserDelete16x16
            {
                get 
                { 
                    return GetImage(USERDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserEdit16x16
            {
                get 
                { 
                    return GetImage(USEREDIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserEye16x16
            {
                get 
                { 
                    return GetImage(USEREYE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserFemale16x16
            {
                get 
                { 
                    return GetImage(USERFEMALE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserGo16x16
            {
                get 
                { 
                    return GetImage(USERGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserGray16x16
            {
                get 
                { 
                    return GetImage(USERGRAY16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// UserGray216x16 is a second gray variant. "Gray2" plus "16x16" gives the key
            /// USERGRAY216X16, which differs from USERGRAY16X16 only by the 2.
            /// </summary>
            public static Image UserGray216x16
            {
                get 
                { 
                    return GetImage(USERGRAY216X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserGreen16x16
            {
                get 
                { 
                    return GetImage(USERGREEN16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserOrange16x16
            {
                get 
                { 
                    return GetImage(USERORANGE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserRed16x16
            {
                get 
                { 
                    return GetImage(USERRED16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image UserSuit16x16
            {
                get 
                { 
                    return GetImage(USERSUIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Vcard16x16 precedes Vector16x16 because "Vc" ranks before "Ve". Uppercasing turns
            /// the lowercase "card" into the key VCARD16X16.
            /// </summary>
            public static Image Vcard16x16
            {
                get 
                { 
                    return GetImage(VCARD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image VcardAdd16x16
            {
                get 
                { 
                    return GetImage(VCARDADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image VcardDelete16x16
            {
                get 
                { 
                    return GetImage(VCARDDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image VcardEdit16x16
            {
                get 
                { 
                    return GetImage(VCARDEDIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image Vector16x16
            {
                get 
                { 
                    return GetImage(VECTOR16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image VectorAdd16x16
            {
                get 
                { 
                    return GetImage(VECTORADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image VectorDelete16x16
            {
                get 
                { 
                    return GetImage(VECTORDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// The View family covers six faces (back, bottom, front, left, right, top) and four
            /// diagonal directions.
            /// </summary>
            public static Image ViewBack16x16
            {
                get 
                { 
                    return GetImage(VIEWBACK16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewBottom16x16
            {
                get 
                { 
                    return GetImage(VIEWBOTTOM16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewFront16x16
            {
                get 
                { 
                    return GetImage(VIEWFRONT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewLeft16x16
            {
                get 
                { 
                    return GetImage(VIEWLEFT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// In ViewNE16x16 and its three diagonal siblings, the two capitals pass through
            /// uppercasing unchanged, giving VIEWNE16X16. ViewRight16x16 splits the NE/NW pair from
            /// the SE/SW pair because 'R' falls between 'N' and 'S'.
            /// </summary>
            public static Image ViewNE16x16
            {
                get 
                { 
                    return GetImage(VIEWNE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewNW16x16
            {
                get 
                { 
                    return GetImage(VIEWNW16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewRight16x16
            {
                get 
                { 
                    return GetImage(VIEWRIGHT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewSE16x16
            {
                get 
                { 
                    return GetImage(VIEWSE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewSW16x16
            {
                get 
                { 
                    return GetImage(VIEWSW16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ViewTop16x16
            {
                get 
                { 
                    return GetImage(VIEWTOP16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Wand16x16 opens the W names, since 'a' ranks below the 'e', 'o' and 'r' of Weather,
            /// Webcam, World and Wrench.
            /// </summary>
            public static Image Wand16x16
            {
                get 
                { 
                    return GetImage(WAND16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// The six Weather getters sort Clouds, Cloudy, Lightning, Rain, Snow, Sun. Clouds
            /// precedes Cloudy because 's' (115) ranks below 'y' (121).
            /// </summary>
            public static Image WeatherClouds16x16
            {
                get 
                { 
                    return GetImage(WEATHERCLOUDS16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WeatherCloudy16x16
            {
                get 
                { 
                    return GetImage(WEATHERCLOUDY16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WeatherLightning16x16
            {
                get 
                { 
                    return GetImage(WEATHERLIGHTNING16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WeatherRain16x16
            {
                get 
                { 
                    return GetImage(WEATHERRAIN16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WeatherSnow16x16
            {
                get 
                { 
                    return GetImage(WEATHERSNOW16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WeatherSun16x16
            {
                get 
                { 
                    return GetImage(WEATHERSUN16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Webcam16x16 follows the Weather names because "Web" ranks after "Wea".
            /// </summary>
            public static Image Webcam16x16
            {
                get 
                { 
                    return GetImage(WEBCAM16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WebcamAdd16x16
            {
                get 
                { 
                    return GetImage(WEBCAMADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WebcamDelete16x16
            {
                get 
                { 
                    return GetImage(WEBCAMDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WebcamError16x16
            {
                get 
                { 
                    return GetImage(WEBCAMERROR16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// The World family holds the base icon plus Add, Delete, Edit, Go and Link variants,
            /// each tied to its own constant.
            /// </summary>
            public static Image World16x16
            {
                get 
                { 
                    return GetImage(WORLD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WorldAdd16x16
            {
                get 
                { 
                    return GetImage(WORLDADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WorldDelete16x16
            {
                get 
                { 
                    return GetImage(WORLDDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WorldEdit16x16
            {
                get 
                { 
                    return GetImage(WORLDEDIT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WorldGo16x16
            {
                get 
                { 
                    return GetImage(WORLDGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WorldLink16x16
            {
                get 
                { 
                    return GetImage(WORLDLINK16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Wrench16x16 and WrenchOrange16x16 come after World because 'r' ranks after 'o'.
            /// </summary>
            public static Image Wrench16x16
            {
                get 
                { 
                    return GetImage(WRENCH16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image WrenchOrange16x16
            {
                get 
                { 
                    return GetImage(WRENCHORANGE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Xhtml16x16 through XhtmlValid16x16 are the only X names. "Xhtml" uppercases to
            /// XHTML, so the keys read XHTML16X16, XHTMLADD16X16 and so on.
            /// </summary>
            public static Image Xhtml16x16
            {
                get 
                { 
                    return GetImage(XHTML16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image XhtmlAdd16x16
            {
                get 
                { 
                    return GetImage(XHTMLADD16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image XhtmlDelete16x16
            {
                get 
                { 
                    return GetImage(XHTMLDELETE16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image XhtmlGo16x16
            {
                get 
                { 
                    return GetImage(XHTMLGO16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image XhtmlValid16x16
            {
                get 
                { 
                    return GetImage(XHTMLVALID16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            /// <summary>
            /// Zoom16x16, ZoomIn16x16 and ZoomOut16x16 close the range. Like every other property,
            /// each passes the Images assembly, so all three resolve from the same place.
            /// </summary>
            public static Image Zoom16x16
            {
                get 
                { 
                    return GetImage(ZOOM16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ZoomIn16x16
            {
                get 
                { 
                    return GetImage(ZOOMIN16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
            public static Image ZoomOut16x16
            {
                get 
                { 
                    return GetImage(ZOOMOUT16X16, typeof(xx_Translate.Images).Assembly );
                }
            }
        }
	}
}
