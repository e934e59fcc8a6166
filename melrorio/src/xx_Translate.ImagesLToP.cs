/*
 * Exposes a run of 16x16 icons as static, read-only `Image` properties on the nested static class
 * `xx_Translate.Images`. Every getter makes one call to `GetImage`. It passes a key constant whose
 * name is the property name in upper case, plus the assembly that defines `Images`. Nothing is
 * stored here, so each read of a property runs its getter again. Whether repeated reads share one
 * `Image` or get a fresh one depends only on `GetImage`. The properties sit in ordinal
 * alphabetical order, from `LockEdit16x16` through `PictureEdit16x16`, and do not depend on one
 * another or on any call order.
 */
using System.Drawing;

namespace melrorio
{
    public partial class xx_Translate
    {
        public static partial class Images
        {
            /// <summary>
            /// None of these properties has a backing field or a setter, so callers cannot replace
            /// an icon through this class. `Images` is a static nested class, so it has no
            /// instance: callers reach an icon as `xx_Translate.Images.LockEdit16x16` without
            /// creating `xx_Translate`.
            /// </summary>
            public static Image LockEdit16x16
            {
                // `typeof(Images).Assembly` names the assembly that declares `Images`, not the
                // calling assembly. A caller in another project therefore still has the key looked
                // up in this assembly. If `Images` moved to a different assembly, every lookup
                // here would move with it.
                get { return GetImage(LOCKEDIT16X16, typeof(Images).Assembly); }
            }
            public static Image LockGo16x16
            {
                // The getter adds no null check, no try block and no fallback. Whatever `GetImage`
                // returns, or any exception it throws, reaches the caller of `LockGo16x16`
                // unchanged.
                get { return GetImage(LOCKGO16X16, typeof(Images).Assembly); }
            }
            public static Image LockOpen16x16
            {
                get { return GetImage(LOCKOPEN16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Across all of these getters, only the key argument varies; the assembly argument and
            /// the call shape are the same. To add an icon, copy one pair and swap in the new key.
            /// Keep the key spelled as the property name in upper case, for example `Lorry16x16`
            /// with `LORRY16X16`, to match the rest.
            /// </summary>
            public static Image Lorry16x16
            {
                get { return GetImage(LORRY16X16, typeof(Images).Assembly); }
            }
            public static Image LorryAdd16x16
            {
                get { return GetImage(LORRYADD16X16, typeof(Images).Assembly); }
            }
            public static Image LorryDelete16x16
            {
                get { return GetImage(LORRYDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image LorryError16x16
            {
                get { return GetImage(LORRYERROR16X16, typeof(Images).Assembly); }
            }
            public static Image LorryFlatbed16x16
            {
                get { return GetImage(LORRYFLATBED16X16, typeof(Images).Assembly); }
            }
            public static Image LorryGo16x16
            {
                get { return GetImage(LORRYGO16X16, typeof(Images).Assembly); }
            }
            public static Image LorryLink16x16
            {
                get { return GetImage(LORRYLINK16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// This name is spelled `Magifier`, exactly as its key `MAGIFIERZOOMOUT16X16` is.
            /// Callers must use that spelling. A search for `Magnifier` finds the two members after
            /// it, but not this one.
            /// </summary>
            public static Image MagifierZoomOut16x16
            {
                get { return GetImage(MAGIFIERZOOMOUT16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Ordinal order puts `MagifierZoomOut16x16` ahead of `Magnifier16x16`: the names first
            /// differ at their fourth letter, and 'i' sorts before 'n'.
            /// </summary>
            public static Image Magnifier16x16
            {
                get { return GetImage(MAGNIFIER16X16, typeof(Images).Assembly); }
            }
            public static Image MagnifierZoomIn16x16
            {
                get { return GetImage(MAGNIFIERZOOMIN16X16, typeof(Images).Assembly); }
            }
            public static Image Male16x16
            {
                get { return GetImage(MALE16X16, typeof(Images).Assembly); }
            }
            public static Image Map16x16
            {
                get { return GetImage(MAP16X16, typeof(Images).Assembly); }
            }
            public static Image MapAdd16x16
            {
                get { return GetImage(MAPADD16X16, typeof(Images).Assembly); }
            }
            public static Image MapDelete16x16
            {
                get { return GetImage(MAPDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MapEdit16x16
            {
                get { return GetImage(MAPEDIT16X16, typeof(Images).Assembly); }
            }
            public static Image MapGo16x16
            {
                get { return GetImage(MAPGO16X16, typeof(Images).Assembly); }
            }
            public static Image MapMagnify16x16
            {
                get { return GetImage(MAPMAGNIFY16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// The digit in `MedalBronze116x16` runs straight into the `16x16` suffix, and its key
            /// `MEDALBRONZE116X16` follows the same spelling. Renaming one without the other would
            /// break the pairing.
            /// </summary>
            public static Image MedalBronze116x16
            {
                get { return GetImage(MEDALBRONZE116X16, typeof(Images).Assembly); }
            }
            public static Image MedalBronze216x16
            {
                get { return GetImage(MEDALBRONZE216X16, typeof(Images).Assembly); }
            }
            public static Image MedalBronze316x16
            {
                get { return GetImage(MEDALBRONZE316X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// In ordinal order digits sort before capital letters. That is why `MedalBronze3`
            /// comes before `MedalBronzeAdd`, and the same holds for the gold and silver groups.
            /// </summary>
            public static Image MedalBronzeAdd16x16
            {
                get { return GetImage(MEDALBRONZEADD16X16, typeof(Images).Assembly); }
            }
            public static Image MedalBronzeDelete16x16
            {
                get { return GetImage(MEDALBRONZEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MedalGold116x16
            {
                get { return GetImage(MEDALGOLD116X16, typeof(Images).Assembly); }
            }
            public static Image MedalGold216x16
            {
                get { return GetImage(MEDALGOLD216X16, typeof(Images).Assembly); }
            }
            public static Image MedalGold316x16
            {
                get { return GetImage(MEDALGOLD316X16, typeof(Images).Assembly); }
            }
            public static Image MedalGoldAdd16x16
            {
                get { return GetImage(MEDALGOLDADD16X16, typeof(Images).Assembly); }
            }
            public static Image MedalGoldDelete16x16
            {
                get { return GetImage(MEDALGOLDDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MedalSilver116x16
            {
                get { return GetImage(MEDALSILVER116X16, typeof(Images).Assembly); }
            }
            public static Image MedalSilver216x16
            {
                get { return GetImage(MEDALSILVER216X16, typeof(Images).Assembly); }
            }
            public static Image MedalSilver316x16
            {
                get { return GetImage(MEDALSILVER316X16, typeof(Images).Assembly); }
            }
            public static Image MedalSilverAdd16x16
            {
                get { return GetImage(MEDALSILVERADD16X16, typeof(Images).Assembly); }
            }
            public static Image MedalSilverDelete16x16
            {
                get { return GetImage(MEDALSILVERDELETE16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Keeping ordinal order tells a maintainer where a new icon goes. For example,
            /// `Money16x16` comes before `Monitor16x16` because 'e' sorts before 'i' at the fourth
            /// letter.
            /// </summary>
            public static Image Money16x16
            {
                get { return GetImage(MONEY16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyAdd16x16
            {
                get { return GetImage(MONEYADD16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyDelete16x16
            {
                get { return GetImage(MONEYDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyDollar16x16
            {
                get { return GetImage(MONEYDOLLAR16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyEuro16x16
            {
                get { return GetImage(MONEYEURO16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyPound16x16
            {
                get { return GetImage(MONEYPOUND16X16, typeof(Images).Assembly); }
            }
            public static Image MoneyYen16x16
            {
                get { return GetImage(MONEYYEN16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Each monitor icon is its own static property, so reading `Monitor16x16` does not
            /// touch the `Monitor...` variants around it. Only the single `GetImage` call in that
            /// getter runs.
            /// </summary>
            public static Image Monitor16x16
            {
                get { return GetImage(MONITOR16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorAdd16x16
            {
                get { return GetImage(MONITORADD16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorDelete16x16
            {
                get { return GetImage(MONITORDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorEdit16x16
            {
                get { return GetImage(MONITOREDIT16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorError16x16
            {
                get { return GetImage(MONITORERROR16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorGo16x16
            {
                get { return GetImage(MONITORGO16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorLightning16x16
            {
                get { return GetImage(MONITORLIGHTNING16X16, typeof(Images).Assembly); }
            }
            public static Image MonitorLink16x16
            {
                get { return GetImage(MONITORLINK16X16, typeof(Images).Assembly); }
            }
            public static Image Mouse16x16
            {
                get { return GetImage(MOUSE16X16, typeof(Images).Assembly); }
            }
            public static Image MouseAdd16x16
            {
                get { return GetImage(MOUSEADD16X16, typeof(Images).Assembly); }
            }
            public static Image MouseDelete16x16
            {
                get { return GetImage(MOUSEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image MouseError16x16
            {
                get { return GetImage(MOUSEERROR16X16, typeof(Images).Assembly); }
            }
            public static Image Music16x16
            {
                get { return GetImage(MUSIC16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `New16x16` is a valid member name because C# keywords are case-sensitive and only
            /// lowercase `new` is reserved. Like the others, it is read as
            /// `xx_Translate.Images.New16x16`.
            /// </summary>
            public static Image New16x16
            {
                get { return GetImage(NEW16X16, typeof(Images).Assembly); }
            }
            public static Image Newspaper16x16
            {
                get { return GetImage(NEWSPAPER16X16, typeof(Images).Assembly); }
            }
            public static Image NewspaperAdd16x16
            {
                get { return GetImage(NEWSPAPERADD16X16, typeof(Images).Assembly); }
            }
            public static Image NewspaperDelete16x16
            {
                get { return GetImage(NEWSPAPERDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image NewspaperGo16x16
            {
                get { return GetImage(NEWSPAPERGO16X16, typeof(Images).Assembly); }
            }
            public static Image NewspaperLink16x16
            {
                get { return GetImage(NEWSPAPERLINK16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// The getters keep no state of their own. Concurrent reads from several threads share
            /// only what `GetImage` itself keeps.
            /// </summary>
            public static Image Note16x16
            {
                get { return GetImage(NOTE16X16, typeof(Images).Assembly); }
            }
            public static Image NoteAdd16x16
            {
                get { return GetImage(NOTEADD16X16, typeof(Images).Assembly); }
            }
            public static Image NoteDelete16x16
            {
                get { return GetImage(NOTEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image NoteEdit16x16
            {
                get { return GetImage(NOTEEDIT16X16, typeof(Images).Assembly); }
            }
            public static Image NoteError16x16
            {
                get { return GetImage(NOTEERROR16X16, typeof(Images).Assembly); }
            }
            public static Image NoteGo16x16
            {
                get { return GetImage(NOTEGO16X16, typeof(Images).Assembly); }
            }
            public static Image Overlays16x16
            {
                get { return GetImage(OVERLAYS16X16, typeof(Images).Assembly); }
            }
            public static Image Package16x16
            {
                get { return GetImage(PACKAGE16X16, typeof(Images).Assembly); }
            }
            public static Image PackageAdd16x16
            {
                get { return GetImage(PACKAGEADD16X16, typeof(Images).Assembly); }
            }
            public static Image PackageDelete16x16
            {
                get { return GetImage(PACKAGEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PackageGo16x16
            {
                get { return GetImage(PACKAGEGO16X16, typeof(Images).Assembly); }
            }
            public static Image PackageGreen16x16
            {
                get { return GetImage(PACKAGEGREEN16X16, typeof(Images).Assembly); }
            }
            public static Image PackageLink16x16
            {
                get { return GetImage(PACKAGELINK16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Each `Page...` property hands `GetImage` its own key; none is derived from
            /// `Page16x16`.
            /// </summary>
            public static Image Page16x16
            {
                get { return GetImage(PAGE16X16, typeof(Images).Assembly); }
            }
            public static Image PageAdd16x16
            {
                get { return GetImage(PAGEADD16X16, typeof(Images).Assembly); }
            }
            public static Image PageAttach16x16
            {
                get { return GetImage(PAGEATTACH16X16, typeof(Images).Assembly); }
            }
            public static Image PageCode16x16
            {
                get { return GetImage(PAGECODE16X16, typeof(Images).Assembly); }
            }
            public static Image PageCopy16x16
            {
                get { return GetImage(PAGECOPY16X16, typeof(Images).Assembly); }
            }
            public static Image PageDelete16x16
            {
                get { return GetImage(PAGEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PageEdit16x16
            {
                get { return GetImage(PAGEEDIT16X16, typeof(Images).Assembly); }
            }
            public static Image PageError16x16
            {
                get { return GetImage(PAGEERROR16X16, typeof(Images).Assembly); }
            }
            public static Image PageExcel16x16
            {
                get { return GetImage(PAGEEXCEL16X16, typeof(Images).Assembly); }
            }
            public static Image PageFind16x16
            {
                get { return GetImage(PAGEFIND16X16, typeof(Images).Assembly); }
            }
            public static Image PageGear16x16
            {
                get { return GetImage(PAGEGEAR16X16, typeof(Images).Assembly); }
            }
            public static Image PageGo16x16
            {
                get { return GetImage(PAGEGO16X16, typeof(Images).Assembly); }
            }
            public static Image PageGreen16x16
            {
                get { return GetImage(PAGEGREEN16X16, typeof(Images).Assembly); }
            }
            public static Image PageKey16x16
            {
                get { return GetImage(PAGEKEY16X16, typeof(Images).Assembly); }
            }
            public static Image PageLightning16x16
            {
                get { return GetImage(PAGELIGHTNING16X16, typeof(Images).Assembly); }
            }
            public static Image PageLink16x16
            {
                get { return GetImage(PAGELINK16X16, typeof(Images).Assembly); }
            }
            public static Image PagePaintbrush16x16
            {
                get { return GetImage(PAGEPAINTBRUSH16X16, typeof(Images).Assembly); }
            }
            public static Image PagePaste16x16
            {
                get { return GetImage(PAGEPASTE16X16, typeof(Images).Assembly); }
            }
            public static Image PageRed16x16
            {
                get { return GetImage(PAGERED16X16, typeof(Images).Assembly); }
            }
            public static Image PageRefresh16x16
            {
                get { return GetImage(PAGEREFRESH16X16, typeof(Images).Assembly); }
            }
            public static Image PageSave16x16
            {
                get { return GetImage(PAGESAVE16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// A shorter name sorts before every longer name that starts with it. So
            /// `PageWhite16x16` heads the `PageWhite...` group, ahead of `PageWhiteAcrobat16x16`.
            /// </summary>
            public static Image PageWhite16x16
            {
                get { return GetImage(PAGEWHITE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteAcrobat16x16
            {
                get { return GetImage(PAGEWHITEACROBAT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteActionscript16x16
            {
                get { return GetImage(PAGEWHITEACTIONSCRIPT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteAdd16x16
            {
                get { return GetImage(PAGEWHITEADD16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Under the prefix rule, `PageWhiteC16x16` comes before `PageWhiteCamera16x16`. Its
            /// key `PAGEWHITEC16X16` keeps the same short form.
            /// </summary>
            public static Image PageWhiteC16x16
            {
                get { return GetImage(PAGEWHITEC16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCamera16x16
            {
                get { return GetImage(PAGEWHITECAMERA16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCd16x16
            {
                get { return GetImage(PAGEWHITECD16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCode16x16
            {
                get { return GetImage(PAGEWHITECODE16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `PageWhiteCodeRed16x16` follows `PageWhiteCode16x16` by the same prefix rule. It has
            /// its own key, `PAGEWHITECODERED16X16`, rather than passing `PAGEWHITECODE16X16` with
            /// any change.
            /// </summary>
            public static Image PageWhiteCodeRed16x16
            {
                get { return GetImage(PAGEWHITECODERED16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteColdfusion16x16
            {
                get { return GetImage(PAGEWHITECOLDFUSION16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCompressed16x16
            {
                get { return GetImage(PAGEWHITECOMPRESSED16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCopy16x16
            {
                get { return GetImage(PAGEWHITECOPY16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCplusplus16x16
            {
                get { return GetImage(PAGEWHITECPLUSPLUS16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCsharp16x16
            {
                get { return GetImage(PAGEWHITECSHARP16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteCup16x16
            {
                get { return GetImage(PAGEWHITECUP16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteDatabase16x16
            {
                get { return GetImage(PAGEWHITEDATABASE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteDelete16x16
            {
                get { return GetImage(PAGEWHITEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteDvd16x16
            {
                get { return GetImage(PAGEWHITEDVD16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteEdit16x16
            {
                get { return GetImage(PAGEWHITEEDIT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteError16x16
            {
                get { return GetImage(PAGEWHITEERROR16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteExcel16x16
            {
                get { return GetImage(PAGEWHITEEXCEL16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteFind16x16
            {
                get { return GetImage(PAGEWHITEFIND16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteFlash16x16
            {
                get { return GetImage(PAGEWHITEFLASH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteFreehand16x16
            {
                get { return GetImage(PAGEWHITEFREEHAND16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteGear16x16
            {
                get { return GetImage(PAGEWHITEGEAR16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteGet16x16
            {
                get { return GetImage(PAGEWHITEGET16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteGo16x16
            {
                get { return GetImage(PAGEWHITEGO16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteH16x16
            {
                get { return GetImage(PAGEWHITEH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteHorizontal16x16
            {
                get { return GetImage(PAGEWHITEHORIZONTAL16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteKey16x16
            {
                get { return GetImage(PAGEWHITEKEY16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteLightning16x16
            {
                get { return GetImage(PAGEWHITELIGHTNING16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteLink16x16
            {
                get { return GetImage(PAGEWHITELINK16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteMagnify16x16
            {
                get { return GetImage(PAGEWHITEMAGNIFY16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteMedal16x16
            {
                get { return GetImage(PAGEWHITEMEDAL16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteOffice16x16
            {
                get { return GetImage(PAGEWHITEOFFICE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePaint16x16
            {
                get { return GetImage(PAGEWHITEPAINT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePaintbrush16x16
            {
                get { return GetImage(PAGEWHITEPAINTBRUSH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePaste16x16
            {
                get { return GetImage(PAGEWHITEPASTE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePhp16x16
            {
                get { return GetImage(PAGEWHITEPHP16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePicture16x16
            {
                get { return GetImage(PAGEWHITEPICTURE16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePowerpoint16x16
            {
                get { return GetImage(PAGEWHITEPOWERPOINT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhitePut16x16
            {
                get { return GetImage(PAGEWHITEPUT16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteRuby16x16
            {
                get { return GetImage(PAGEWHITERUBY16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteStack16x16
            {
                get { return GetImage(PAGEWHITESTACK16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteStar16x16
            {
                get { return GetImage(PAGEWHITESTAR16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteSwoosh16x16
            {
                get { return GetImage(PAGEWHITESWOOSH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteText16x16
            {
                get { return GetImage(PAGEWHITETEXT16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `PageWhiteTextWidth16x16` and `PageWhiteWidth16x16` are separate properties with
            /// separate keys. Reading one never calls the other's getter.
            /// </summary>
            public static Image PageWhiteTextWidth16x16
            {
                get { return GetImage(PAGEWHITETEXTWIDTH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteTux16x16
            {
                get { return GetImage(PAGEWHITETUX16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteVector16x16
            {
                get { return GetImage(PAGEWHITEVECTOR16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteVisualstudio16x16
            {
                get { return GetImage(PAGEWHITEVISUALSTUDIO16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteWidth16x16
            {
                get { return GetImage(PAGEWHITEWIDTH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteWord16x16
            {
                get { return GetImage(PAGEWHITEWORD16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteWorld16x16
            {
                get { return GetImage(PAGEWHITEWORLD16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteWrench16x16
            {
                get { return GetImage(PAGEWHITEWRENCH16X16, typeof(Images).Assembly); }
            }
            public static Image PageWhiteZip16x16
            {
                get { return GetImage(PAGEWHITEZIP16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Once the `PageWhite...` group ends, `PageWord16x16` and `PageWorld16x16` resume the
            /// `Page` run. They fall after `PageWhiteZip16x16` because 'h' sorts before 'o' in the
            /// fifth letter after `Page`.
            /// </summary>
            public static Image PageWord16x16
            {
                get { return GetImage(PAGEWORD16X16, typeof(Images).Assembly); }
            }
            public static Image PageWorld16x16
            {
                get { return GetImage(PAGEWORLD16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `Paintbrush16x16` and `PageWhitePaintbrush16x16` use different keys,
            /// `PAINTBRUSH16X16` and `PAGEWHITEPAINTBRUSH16X16`. They share no lookup even though
            /// their names overlap.
            /// </summary>
            public static Image Paintbrush16x16
            {
                get { return GetImage(PAINTBRUSH16X16, typeof(Images).Assembly); }
            }
            public static Image Paintcan16x16
            {
                get { return GetImage(PAINTCAN16X16, typeof(Images).Assembly); }
            }
            public static Image Palette16x16
            {
                get { return GetImage(PALETTE16X16, typeof(Images).Assembly); }
            }
            public static Image PastePlain16x16
            {
                get { return GetImage(PASTEPLAIN16X16, typeof(Images).Assembly); }
            }
            public static Image PasteWord16x16
            {
                get { return GetImage(PASTEWORD16X16, typeof(Images).Assembly); }
            }
            public static Image Pencil16x16
            {
                get { return GetImage(PENCIL16X16, typeof(Images).Assembly); }
            }
            public static Image PencilAdd16x16
            {
                get { return GetImage(PENCILADD16X16, typeof(Images).Assembly); }
            }
            public static Image PencilDelete16x16
            {
                get { return GetImage(PENCILDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PencilGo16x16
            {
                get { return GetImage(PENCILGO16X16, typeof(Images).Assembly); }
            }
            public static Image Phone16x16
            {
                get { return GetImage(PHONE16X16, typeof(Images).Assembly); }
            }
            public static Image PhoneAdd16x16
            {
                get { return GetImage(PHONEADD16X16, typeof(Images).Assembly); }
            }
            public static Image PhoneDelete16x16
            {
                get { return GetImage(PHONEDELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PhoneSound16x16
            {
                get { return GetImage(PHONESOUND16X16, typeof(Images).Assembly); }
            }
            public static Image Photo16x16
            {
                get { return GetImage(PHOTO16X16, typeof(Images).Assembly); }
            }
            public static Image PhotoAdd16x16
            {
                get { return GetImage(PHOTOADD16X16, typeof(Images).Assembly); }
            }
            public static Image PhotoDelete16x16
            {
                get { return GetImage(PHOTODELETE16X16, typeof(Images).Assembly); }
            }
            public static Image PhotoLink16x16
            {
                get { return GetImage(PHOTOLINK16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `Photos16x16` sorts right after the `Photo...` group because the plural extends
            /// `Photo`, and 'L' sorts before 's'. It calls `GetImage` with its own key,
            /// `PHOTOS16X16`.
            /// </summary>
            public static Image Photos16x16
            {
                get { return GetImage(PHOTOS16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// `Picture16x16` begins the last group, which closes at `PictureEdit16x16`.
            /// </summary>
            public static Image Picture16x16
            {
                get { return GetImage(PICTURE16X16, typeof(Images).Assembly); }
            }
            public static Image PictureAdd16x16
            {
                get { return GetImage(PICTUREADD16X16, typeof(Images).Assembly); }
            }
            public static Image PictureDelete16x16
            {
                get { return GetImage(PICTUREDELETE16X16, typeof(Images).Assembly); }
            }
            /// <summary>
            /// Like every getter above, `PictureEdit16x16` depends only on `GetImage` and its key
            /// constant `PICTUREEDIT16X16`, so it can be reordered freely. Only the alphabetical
            /// convention fixes its place at the end.
            /// </summary>
            public static Image PictureEdit16x16
            {
                get { return GetImage(PICTUREEDIT16X16, typeof(Images).Assembly); }
            }
        }
    }
}
