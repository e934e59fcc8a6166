/*
 * Serves named icon images out of the embedded resource table melrorio.Properties.ResourcesImages.
 * The static constructor builds one ResourceManager over that table in the assembly that contains
 * Images, and that manager is the only state the members share. Each named property and the public
 * GetImage(string) pass a key to the private GetImage, which fetches the object for the current UI
 * culture and casts it to Image. When the key has no entry, or the entry is not an Image, a new
 * 1x1 Bitmap comes back instead of null, so callers can hand the result to controls without
 * checking.
 */
namespace melrorio
{
    using System.Drawing;
    using System.Reflection;
    using System.Resources;

    public partial class xx_Translate
    {
        /// <summary>
        /// Images
        /// </summary>
        public static partial class Images
        {
            /// <summary>
            /// Initializes static members of the Images class.
            /// initializes the static Images class
            /// </summary>
            static Images()
            {
                // The base name is the resource table name without a culture suffix or extension,
                // and the manager searches the given assembly's manifest resources and its
                // satellite assemblies. Constructing the manager reads nothing yet. A base name
                // that matches no table therefore surfaces only later, as
                // MissingManifestResourceException from the first GetObject, inside whichever
                // image is read first. Using typeof(xx_Translate.Images).Assembly ties the search
                // to the assembly that compiles this class, not to the caller's assembly or the
                // entry assembly.
                m_resourceManager = new ResourceManager("melrorio.Properties.ResourcesImages", typeof(xx_Translate.Images).Assembly);
            }

            /// <summary>
            /// Accepts a <see cref="string"/> key and <see cref="Assembly"/>
            /// </summary>
            /// <param name="key"><see cref="string"/> key</param>
            /// <param name="assembly"><see cref="Assembly"/> assembly file</param>
            /// <returns>The image, or an empty 1x1 bitmap when none is found</returns>
            private static Image GetImage(string key, Assembly assembly)
            {
                // GetObject looks the key up for CurrentUICulture and walks the parent cultures
                // down to the neutral table; a null key throws ArgumentNullException. IgnoreCase
                // keeps its default of false, so keys match case-sensitively. The as-cast gives
                // null for an absent key. It also gives null for an entry of another type, such as
                // a string or an Icon, which does not derive from Image; Bitmap and Metafile
                // entries pass because they do derive from it.
                Image image = m_resourceManager.GetObject(key) as Image;
                if (image == null)
                {
                    // Every miss allocates a separate 1x1 Bitmap, so null is never returned and no
                    // InvalidCastException can arise. The placeholder is not stored anywhere here,
                    // so the caller holds the only reference and is the only one who can dispose
                    // it. A caller can spot the fallback by its 1x1 size, though a genuine 1x1
                    // resource would look the same. Comparing references cannot spot it, because
                    // each miss yields a new object.
                    image = new Bitmap(1, 1);
                }

                // Nothing is cached in this method; every call goes back to the manager for the
                // key lookup and the cast, even for a key that was read a moment earlier.
                return image;
            }

            /// <summary>
            /// Accepts a <see cref="string"/> key
            /// </summary>
            /// <param name="key">string key</param>
            /// <returns>The image, or an empty 1x1 bitmap when none is found</returns>
            public static Image GetImage(string key)
            {
                // Serves keys chosen at run time rather than through a named property, such as a
                // key read from settings. It follows the same lookup, culture fallback,
                // case-sensitive match and 1x1 fallback as the properties, and a null key throws
                // ArgumentNullException from GetObject.
                return GetImage(key, typeof(xx_Translate.Images).Assembly);
            }

            /// <summary>
            /// Gets 'Accept16x16' image.
            /// </summary>
            public static Image Accept16x16
            {
                get
                {
                    // A misspelt or absent entry for ACCEPT16X16 does not throw; this getter then
                    // returns the 1x1 placeholder, so a broken resource shows up only as an almost
                    // invisible image on screen.
                    return GetImage(ACCEPT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Add16x16' image.
            /// </summary>
            public static Image Add16x16
            {
                get
                {
                    // If this is the first member of Images touched in the process, the runtime
                    // runs the static constructor before this line, so m_resourceManager is
                    // already assigned. The runtime runs that constructor only once, even when
                    // several threads make their first read at the same time.
                    return GetImage(ADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Anchor16x16' image.
            /// </summary>
            public static Image Anchor16x16
            {
                get
                {
                    // A missing key and a missing table fail differently here. A missing key
                    // yields the placeholder, while a table that cannot be found makes GetObject
                    // throw MissingManifestResourceException, which leaves this getter because
                    // GetImage has no try or catch.
                    return GetImage(ANCHOR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Application16x16' image.
            /// </summary>
            public static Image Application16x16
            {
                get
                {
                    // Each read of this property performs a fresh lookup and cast, so code that
                    // sets the same icon on many controls can read it once into a local and reuse
                    // that reference.
                    return GetImage(APPLICATION16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationAdd16x16' image.
            /// </summary>
            public static Image ApplicationAdd16x16
            {
                get
                {
                    // The lookup uses CurrentUICulture at the time of each read. Reading this
                    // property before and after a change of UI culture can therefore return two
                    // different images when a satellite table holds a localized entry for
                    // APPLICATIONADD16X16.
                    return GetImage(APPLICATIONADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationCascade16x16' image.
            /// </summary>
            public static Image ApplicationCascade16x16
            {
                get
                {
                    // Keys are looked up independently through the one manager, so a missing
                    // APPLICATIONCASCADE16X16 entry affects only this property while neighbouring
                    // icons keep loading normally.
                    return GetImage(APPLICATIONCASCADE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationDelete16x16' image.
            /// </summary>
            public static Image ApplicationDelete16x16
            {
                get
                {
                    return GetImage(APPLICATIONDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationDouble16x16' image.
            /// </summary>
            public static Image ApplicationDouble16x16
            {
                get
                {
                    // The property has only a getter, so callers cannot substitute an image
                    // through it; changing what it shows means changing the resource entry behind
                    // APPLICATIONDOUBLE16X16.
                    return GetImage(APPLICATIONDOUBLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationEdit16x16' image.
            /// </summary>
            public static Image ApplicationEdit16x16
            {
                get
                {
                    return GetImage(APPLICATIONEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationError16x16' image.
            /// </summary>
            public static Image ApplicationError16x16
            {
                get
                {
                    // Because every property is static, this icon is available without an
                    // instance, for example from a static field initializer. Such an early read is
                    // also what triggers the static constructor.
                    return GetImage(APPLICATIONERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationForm16x16' image.
            /// </summary>
            public static Image ApplicationForm16x16
            {
                get
                {
                    return GetImage(APPLICATIONFORM16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationFormAdd16x16' image.
            /// </summary>
            public static Image ApplicationFormAdd16x16
            {
                get
                {
                    // If the entry stored under APPLICATIONFORMADD16X16 is an Icon rather than a
                    // Bitmap, the as-cast inside GetImage yields null and this getter returns the
                    // 1x1 placeholder, because Icon is not an Image subclass.
                    return GetImage(APPLICATIONFORMADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationFormDelete16x16' image.
            /// </summary>
            public static Image ApplicationFormDelete16x16
            {
                get
                {
                    return GetImage(APPLICATIONFORMDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationFormEdit16x16' image.
            /// </summary>
            public static Image ApplicationFormEdit16x16
            {
                get
                {
                    // The image returned here is handed to the caller without this class keeping
                    // its own reference. When it is the placeholder, disposing it affects no other
                    // reader, because the next miss builds a new one.
                    return GetImage(APPLICATIONFORMEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationFormMagnify16x16' image.
            /// </summary>
            public static Image ApplicationFormMagnify16x16
            {
                get
                {
                    return GetImage(APPLICATIONFORMMAGNIFY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationGet16x16' image.
            /// </summary>
            public static Image ApplicationGet16x16
            {
                get
                {
                    // Keys match case-sensitively because IgnoreCase is never set to true on the
                    // manager. A stored entry whose name differs from the key in
                    // APPLICATIONGET16X16 only by letter case is therefore treated as missing, and
                    // the placeholder comes back.
                    return GetImage(APPLICATIONGET16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationGo16x16' image.
            /// </summary>
            public static Image ApplicationGo16x16
            {
                get
                {
                    return GetImage(APPLICATIONGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationHome16x16' image.
            /// </summary>
            public static Image ApplicationHome16x16
            {
                get
                {
                    // This getter and the public GetImage(string) called with the same key string
                    // go through the same private method, so both follow an identical lookup and
                    // fallback for one key under one UI culture.
                    return GetImage(APPLICATIONHOME16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationKey16x16' image.
            /// </summary>
            public static Image ApplicationKey16x16
            {
                get
                {
                    return GetImage(APPLICATIONKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationLightning16x16' image.
            /// </summary>
            public static Image ApplicationLightning16x16
            {
                get
                {
                    // With a UI culture such as fr-CA, the lookup first checks the fr-CA table,
                    // then the fr table, then the neutral table. Only after all three miss does
                    // this getter return the placeholder.
                    return GetImage(APPLICATIONLIGHTNING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationLink16x16' image.
            /// </summary>
            public static Image ApplicationLink16x16
            {
                get
                {
                    return GetImage(APPLICATIONLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationOsx16x16' image.
            /// </summary>
            public static Image ApplicationOsx16x16
            {
                get
                {
                    // Reads of different properties share the one manager built in the static
                    // constructor, and the manager keeps the resource sets it has loaded. The
                    // table for a culture is therefore not reopened for each icon.
                    return GetImage(APPLICATIONOSX16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationOsxTerminal16x16' image.
            /// </summary>
            public static Image ApplicationOsxTerminal16x16
            {
                get
                {
                    return GetImage(APPLICATIONOSXTERMINAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationPut16x16' image.
            /// </summary>
            public static Image ApplicationPut16x16
            {
                get
                {
                    // If an exception escaped the static constructor, this and every other member
                    // would throw TypeInitializationException on each access for the rest of the
                    // application domain. The constructor shown only creates the manager and does
                    // not open the table.
                    return GetImage(APPLICATIONPUT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSideBoxes16x16' image.
            /// </summary>
            public static Image ApplicationSideBoxes16x16
            {
                get
                {
                    return GetImage(APPLICATIONSIDEBOXES16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSideContract16x16' image.
            /// </summary>
            public static Image ApplicationSideContract16x16
            {
                get
                {
                    // A Metafile stored under APPLICATIONSIDECONTRACT16X16 passes the as-cast just
                    // as a Bitmap does, since both derive from Image. The result is typed only as
                    // Image, so a caller that needs Bitmap members must cast it and handle a
                    // failed cast.
                    return GetImage(APPLICATIONSIDECONTRACT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSideExpand16x16' image.
            /// </summary>
            public static Image ApplicationSideExpand16x16
            {
                get
                {
                    return GetImage(APPLICATIONSIDEEXPAND16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSideList16x16' image.
            /// </summary>
            public static Image ApplicationSideList16x16
            {
                get
                {
                    // The result is never null, so code assigning this icon to a control's Image
                    // property needs no null guard; a missing APPLICATIONSIDELIST16X16 entry
                    // simply shows as a 1x1 image.
                    return GetImage(APPLICATIONSIDELIST16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSideTree16x16' image.
            /// </summary>
            public static Image ApplicationSideTree16x16
            {
                get
                {
                    return GetImage(APPLICATIONSIDETREE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationSplit16x16' image.
            /// </summary>
            public static Image ApplicationSplit16x16
            {
                get
                {
                    // On the first read in a process, the static constructor runs, then GetImage
                    // receives APPLICATIONSPLIT16X16, GetObject resolves it for the current UI
                    // culture, and the as-cast either returns the stored image or falls through to
                    // a new 1x1 Bitmap. Later reads repeat every step except the constructor.
                    return GetImage(APPLICATIONSPLIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationTileHorizontal16x16' image.
            /// </summary>
            public static Image ApplicationTileHorizontal16x16
            {
                get
                {
                    return GetImage(APPLICATIONTILEHORIZONTAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationTileVertical16x16' image.
            /// </summary>
            public static Image ApplicationTileVertical16x16
            {
                get
                {
                    return GetImage(APPLICATIONTILEVERTICAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewColumns16x16' image.
            /// </summary>
            public static Image ApplicationViewColumns16x16
            {
                get
                {
                    return GetImage(APPLICATIONVIEWCOLUMNS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewDetail16x16' image.
            /// </summary>
            public static Image ApplicationViewDetail16x16
            {
                get
                {
                    // Only APPLICATIONVIEWDETAIL16X16 reaches the manager, so renaming this
                    // property leaves the lookup untouched. Renaming the resource entry without
                    // updating that key turns the result into the placeholder.
                    return GetImage(APPLICATIONVIEWDETAIL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewGallery16x16' image.
            /// </summary>
            public static Image ApplicationViewGallery16x16
            {
                get
                {
                    return GetImage(APPLICATIONVIEWGALLERY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewIcons16x16' image.
            /// </summary>
            public static Image ApplicationViewIcons16x16
            {
                get
                {
                    // Because the lookup runs on every read, a satellite assembly deployed for the
                    // current UI culture is consulted for this icon as soon as that culture is in
                    // use, without any change to this class.
                    return GetImage(APPLICATIONVIEWICONS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewList16x16' image.
            /// </summary>
            public static Image ApplicationViewList16x16
            {
                get
                {
                    return GetImage(APPLICATIONVIEWLIST16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationViewTile16x16' image.
            /// </summary>
            public static Image ApplicationViewTile16x16
            {
                get
                {
                    return GetImage(APPLICATIONVIEWTILE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationXp16x16' image.
            /// </summary>
            public static Image ApplicationXp16x16
            {
                get
                {
                    return GetImage(APPLICATIONXP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ApplicationXpTerminal16x16' image.
            /// </summary>
            public static Image ApplicationXpTerminal16x16
            {
                get
                {
                    return GetImage(APPLICATIONXPTERMINAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowBranch16x16' image.
            /// </summary>
            public static Image ArrowBranch16x16
            {
                get
                {
                    // Between two reads of this property the manager is not rebuilt. A change to
                    // the resources on disk during the run therefore does not replace the resource
                    // sets the manager has already loaded.
                    return GetImage(ARROWBRANCH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowDivide16x16' image.
            /// </summary>
            public static Image ArrowDivide16x16
            {
                get
                {
                    return GetImage(ARROWDIVIDE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowDown16x16' image.
            /// </summary>
            public static Image ArrowDown16x16
            {
                get
                {
                    return GetImage(ARROWDOWN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowIn16x16' image.
            /// </summary>
            public static Image ArrowIn16x16
            {
                get
                {
                    return GetImage(ARROWIN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowInout16x16' image.
            /// </summary>
            public static Image ArrowInout16x16
            {
                get
                {
                    return GetImage(ARROWINOUT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowJoin16x16' image.
            /// </summary>
            public static Image ArrowJoin16x16
            {
                get
                {
                    return GetImage(ARROWJOIN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowLeft16x16' image.
            /// </summary>
            public static Image ArrowLeft16x16
            {
                get
                {
                    // ArrowLeft16x16 and ArrowRight16x16 differ only in the key constant they
                    // pass. Swapping ARROWLEFT16X16 and ARROWRIGHT16X16 would compile and run
                    // without error, but it would mirror the arrows on screen, since both keys
                    // resolve to valid images.
                    return GetImage(ARROWLEFT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowMerge16x16' image.
            /// </summary>
            public static Image ArrowMerge16x16
            {
                get
                {
                    return GetImage(ARROWMERGE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowOut16x16' image.
            /// </summary>
            public static Image ArrowOut16x16
            {
                get
                {
                    return GetImage(ARROWOUT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRedo16x16' image.
            /// </summary>
            public static Image ArrowRedo16x16
            {
                get
                {
                    return GetImage(ARROWREDO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRefresh16x16' image.
            /// </summary>
            public static Image ArrowRefresh16x16
            {
                get
                {
                    return GetImage(ARROWREFRESH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRefreshSmall16x16' image.
            /// </summary>
            public static Image ArrowRefreshSmall16x16
            {
                get
                {
                    return GetImage(ARROWREFRESHSMALL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRight16x16' image.
            /// </summary>
            public static Image ArrowRight16x16
            {
                get
                {
                    return GetImage(ARROWRIGHT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRotateAnticlockwise16x16' image.
            /// </summary>
            public static Image ArrowRotateAnticlockwise16x16
            {
                get
                {
                    return GetImage(ARROWROTATEANTICLOCKWISE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowRotateClockwise16x16' image.
            /// </summary>
            public static Image ArrowRotateClockwise16x16
            {
                get
                {
                    return GetImage(ARROWROTATECLOCKWISE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowSwitch16x16' image.
            /// </summary>
            public static Image ArrowSwitch16x16
            {
                get
                {
                    return GetImage(ARROWSWITCH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowTurnLeft16x16' image.
            /// </summary>
            public static Image ArrowTurnLeft16x16
            {
                get
                {
                    return GetImage(ARROWTURNLEFT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowTurnRight16x16' image.
            /// </summary>
            public static Image ArrowTurnRight16x16
            {
                get
                {
                    return GetImage(ARROWTURNRIGHT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowUndo16x16' image.
            /// </summary>
            public static Image ArrowUndo16x16
            {
                get
                {
                    return GetImage(ARROWUNDO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'ArrowUp16x16' image.
            /// </summary>
            public static Image ArrowUp16x16
            {
                get
                {
                    return GetImage(ARROWUP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AsteriskOrange16x16' image.
            /// </summary>
            public static Image AsteriskOrange16x16
            {
                get
                {
                    return GetImage(ASTERISKORANGE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AsteriskYellow16x16' image.
            /// </summary>
            public static Image AsteriskYellow16x16
            {
                get
                {
                    return GetImage(ASTERISKYELLOW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Attach16x16' image.
            /// </summary>
            public static Image Attach16x16
            {
                get
                {
                    return GetImage(ATTACH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarAdd16x16' image.
            /// </summary>
            public static Image AwardStarAdd16x16
            {
                get
                {
                    return GetImage(AWARDSTARADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarBronze116x16' image.
            /// </summary>
            public static Image AwardStarBronze116x16
            {
                get
                {
                    // AWARDSTARBRONZE116X16, AWARDSTARBRONZE216X16 and AWARDSTARBRONZE316X16 are
                    // three separate keys, each resolved on its own. If one of them has no entry,
                    // only that getter returns the placeholder and the other two still load.
                    return GetImage(AWARDSTARBRONZE116X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarBronze216x16' image.
            /// </summary>
            public static Image AwardStarBronze216x16
            {
                get
                {
                    return GetImage(AWARDSTARBRONZE216X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarBronze316x16' image.
            /// </summary>
            public static Image AwardStarBronze316x16
            {
                get
                {
                    return GetImage(AWARDSTARBRONZE316X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarDelete16x16' image.
            /// </summary>
            public static Image AwardStarDelete16x16
            {
                get
                {
                    return GetImage(AWARDSTARDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarGold116x16' image.
            /// </summary>
            public static Image AwardStarGold116x16
            {
                get
                {
                    return GetImage(AWARDSTARGOLD116X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarGold216x16' image.
            /// </summary>
            public static Image AwardStarGold216x16
            {
                get
                {
                    return GetImage(AWARDSTARGOLD216X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarGold316x16' image.
            /// </summary>
            public static Image AwardStarGold316x16
            {
                get
                {
                    return GetImage(AWARDSTARGOLD316X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarSilver116x16' image.
            /// </summary>
            public static Image AwardStarSilver116x16
            {
                get
                {
                    return GetImage(AWARDSTARSILVER116X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarSilver216x16' image.
            /// </summary>
            public static Image AwardStarSilver216x16
            {
                get
                {
                    return GetImage(AWARDSTARSILVER216X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'AwardStarSilver316x16' image.
            /// </summary>
            public static Image AwardStarSilver316x16
            {
                get
                {
                    return GetImage(AWARDSTARSILVER316X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Basket16x16' image.
            /// </summary>
            public static Image Basket16x16
            {
                get
                {
                    return GetImage(BASKET16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketAdd16x16' image.
            /// </summary>
            public static Image BasketAdd16x16
            {
                get
                {
                    return GetImage(BASKETADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketDelete16x16' image.
            /// </summary>
            public static Image BasketDelete16x16
            {
                get
                {
                    return GetImage(BASKETDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketEdit16x16' image.
            /// </summary>
            public static Image BasketEdit16x16
            {
                get
                {
                    return GetImage(BASKETEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketError16x16' image.
            /// </summary>
            public static Image BasketError16x16
            {
                get
                {
                    return GetImage(BASKETERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketGo16x16' image.
            /// </summary>
            public static Image BasketGo16x16
            {
                get
                {
                    return GetImage(BASKETGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketPut16x16' image.
            /// </summary>
            public static Image BasketPut16x16
            {
                get
                {
                    return GetImage(BASKETPUT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BasketRemove16x16' image.
            /// </summary>
            public static Image BasketRemove16x16
            {
                get
                {
                    return GetImage(BASKETREMOVE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Bell16x16' image.
            /// </summary>
            public static Image Bell16x16
            {
                get
                {
                    // CurrentUICulture is set per thread, so the culture of the thread making this
                    // read decides which table answers. Changing the UI culture on another thread
                    // does not change what this getter returns here.
                    return GetImage(BELL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BellAdd16x16' image.
            /// </summary>
            public static Image BellAdd16x16
            {
                get
                {
                    return GetImage(BELLADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BellDelete16x16' image.
            /// </summary>
            public static Image BellDelete16x16
            {
                get
                {
                    return GetImage(BELLDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BellError16x16' image.
            /// </summary>
            public static Image BellError16x16
            {
                get
                {
                    return GetImage(BELLERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BellGo16x16' image.
            /// </summary>
            public static Image BellGo16x16
            {
                get
                {
                    return GetImage(BELLGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BellLink16x16' image.
            /// </summary>
            public static Image BellLink16x16
            {
                get
                {
                    return GetImage(BELLLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Bin16x16' image.
            /// </summary>
            public static Image Bin16x16
            {
                get
                {
                    return GetImage(BIN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BinClosed16x16' image.
            /// </summary>
            public static Image BinClosed16x16
            {
                get
                {
                    return GetImage(BINCLOSED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BinEmpty16x16' image.
            /// </summary>
            public static Image BinEmpty16x16
            {
                get
                {
                    return GetImage(BINEMPTY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Bomb16x16' image.
            /// </summary>
            public static Image Bomb16x16
            {
                get
                {
                    return GetImage(BOMB16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Book16x16' image.
            /// </summary>
            public static Image Book16x16
            {
                get
                {
                    return GetImage(BOOK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookAdd16x16' image.
            /// </summary>
            public static Image BookAdd16x16
            {
                get
                {
                    return GetImage(BOOKADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookAddresses16x16' image.
            /// </summary>
            public static Image BookAddresses16x16
            {
                get
                {
                    return GetImage(BOOKADDRESSES16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookDelete16x16' image.
            /// </summary>
            public static Image BookDelete16x16
            {
                get
                {
                    return GetImage(BOOKDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookEdit16x16' image.
            /// </summary>
            public static Image BookEdit16x16
            {
                get
                {
                    return GetImage(BOOKEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookError16x16' image.
            /// </summary>
            public static Image BookError16x16
            {
                get
                {
                    return GetImage(BOOKERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookGo16x16' image.
            /// </summary>
            public static Image BookGo16x16
            {
                get
                {
                    return GetImage(BOOKGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookKey16x16' image.
            /// </summary>
            public static Image BookKey16x16
            {
                get
                {
                    return GetImage(BOOKKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookLink16x16' image.
            /// </summary>
            public static Image BookLink16x16
            {
                get
                {
                    return GetImage(BOOKLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookNext16x16' image.
            /// </summary>
            public static Image BookNext16x16
            {
                get
                {
                    return GetImage(BOOKNEXT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookOpen16x16' image.
            /// </summary>
            public static Image BookOpen16x16
            {
                get
                {
                    // Read inside a loop over 100 rows, this getter performs 100 lookups, and if
                    // BOOKOPEN16X16 has no entry it creates 100 separate 1x1 bitmaps. Reading it
                    // once before the loop costs one lookup and at most one placeholder.
                    return GetImage(BOOKOPEN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BookPrevious16x16' image.
            /// </summary>
            public static Image BookPrevious16x16
            {
                get
                {
                    return GetImage(BOOKPREVIOUS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Box16x16' image.
            /// </summary>
            public static Image Box16x16
            {
                get
                {
                    return GetImage(BOX16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Brick16x16' image.
            /// </summary>
            public static Image Brick16x16
            {
                get
                {
                    return GetImage(BRICK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickAdd16x16' image.
            /// </summary>
            public static Image BrickAdd16x16
            {
                get
                {
                    return GetImage(BRICKADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickDelete16x16' image.
            /// </summary>
            public static Image BrickDelete16x16
            {
                get
                {
                    return GetImage(BRICKDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickEdit16x16' image.
            /// </summary>
            public static Image BrickEdit16x16
            {
                get
                {
                    return GetImage(BRICKEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickError16x16' image.
            /// </summary>
            public static Image BrickError16x16
            {
                get
                {
                    return GetImage(BRICKERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickGo16x16' image.
            /// </summary>
            public static Image BrickGo16x16
            {
                get
                {
                    return GetImage(BRICKGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BrickLink16x16' image.
            /// </summary>
            public static Image BrickLink16x16
            {
                get
                {
                    return GetImage(BRICKLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Bricks16x16' image.
            /// </summary>
            public static Image Bricks16x16
            {
                get
                {
                    // Nothing here checks the size of the stored image, so an entry of any size
                    // under BRICKS16X16 is returned as it is; only the placeholder is certain to
                    // be 1x1.
                    return GetImage(BRICKS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Briefcase16x16' image.
            /// </summary>
            public static Image Briefcase16x16
            {
                get
                {
                    return GetImage(BRIEFCASE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Bug16x16' image.
            /// </summary>
            public static Image Bug16x16
            {
                get
                {
                    return GetImage(BUG16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugAdd16x16' image.
            /// </summary>
            public static Image BugAdd16x16
            {
                get
                {
                    return GetImage(BUGADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugDelete16x16' image.
            /// </summary>
            public static Image BugDelete16x16
            {
                get
                {
                    return GetImage(BUGDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugEdit16x16' image.
            /// </summary>
            public static Image BugEdit16x16
            {
                get
                {
                    return GetImage(BUGEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugError16x16' image.
            /// </summary>
            public static Image BugError16x16
            {
                get
                {
                    return GetImage(BUGERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugGo16x16' image.
            /// </summary>
            public static Image BugGo16x16
            {
                get
                {
                    return GetImage(BUGGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BugLink16x16' image.
            /// </summary>
            public static Image BugLink16x16
            {
                get
                {
                    return GetImage(BUGLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Building16x16' image.
            /// </summary>
            public static Image Building16x16
            {
                get
                {
                    return GetImage(BUILDING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingAdd16x16' image.
            /// </summary>
            public static Image BuildingAdd16x16
            {
                get
                {
                    // An entry under BUILDINGADD16X16 stored as a byte array instead of an image
                    // comes back from GetObject as a byte array. That fails the as-cast, so this
                    // getter yields the placeholder.
                    return GetImage(BUILDINGADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingDelete16x16' image.
            /// </summary>
            public static Image BuildingDelete16x16
            {
                get
                {
                    return GetImage(BUILDINGDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingEdit16x16' image.
            /// </summary>
            public static Image BuildingEdit16x16
            {
                get
                {
                    return GetImage(BUILDINGEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingError16x16' image.
            /// </summary>
            public static Image BuildingError16x16
            {
                get
                {
                    return GetImage(BUILDINGERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingGo16x16' image.
            /// </summary>
            public static Image BuildingGo16x16
            {
                get
                {
                    return GetImage(BUILDINGGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingKey16x16' image.
            /// </summary>
            public static Image BuildingKey16x16
            {
                get
                {
                    return GetImage(BUILDINGKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BuildingLink16x16' image.
            /// </summary>
            public static Image BuildingLink16x16
            {
                get
                {
                    return GetImage(BUILDINGLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletAdd16x16' image.
            /// </summary>
            public static Image BulletAdd16x16
            {
                get
                {
                    return GetImage(BULLETADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletArrowBottom16x16' image.
            /// </summary>
            public static Image BulletArrowBottom16x16
            {
                get
                {
                    return GetImage(BULLETARROWBOTTOM16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletArrowDown16x16' image.
            /// </summary>
            public static Image BulletArrowDown16x16
            {
                get
                {
                    return GetImage(BULLETARROWDOWN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletArrowTop16x16' image.
            /// </summary>
            public static Image BulletArrowTop16x16
            {
                get
                {
                    return GetImage(BULLETARROWTOP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletArrowUp16x16' image.
            /// </summary>
            public static Image BulletArrowUp16x16
            {
                get
                {
                    return GetImage(BULLETARROWUP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletBlack16x16' image.
            /// </summary>
            public static Image BulletBlack16x16
            {
                get
                {
                    return GetImage(BULLETBLACK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletBlue16x16' image.
            /// </summary>
            public static Image BulletBlue16x16
            {
                get
                {
                    // The assembly searched was fixed when the static constructor ran. A read from
                    // code in another assembly still gets this icon from the assembly that
                    // contains Images, not from the caller's own resources.
                    return GetImage(BULLETBLUE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletDelete16x16' image.
            /// </summary>
            public static Image BulletDelete16x16
            {
                get
                {
                    return GetImage(BULLETDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletDisk16x16' image.
            /// </summary>
            public static Image BulletDisk16x16
            {
                get
                {
                    return GetImage(BULLETDISK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletError16x16' image.
            /// </summary>
            public static Image BulletError16x16
            {
                get
                {
                    return GetImage(BULLETERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletFeed16x16' image.
            /// </summary>
            public static Image BulletFeed16x16
            {
                get
                {
                    return GetImage(BULLETFEED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletGo16x16' image.
            /// </summary>
            public static Image BulletGo16x16
            {
                get
                {
                    return GetImage(BULLETGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletGreen16x16' image.
            /// </summary>
            public static Image BulletGreen16x16
            {
                get
                {
                    return GetImage(BULLETGREEN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletKey16x16' image.
            /// </summary>
            public static Image BulletKey16x16
            {
                get
                {
                    return GetImage(BULLETKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletOrange16x16' image.
            /// </summary>
            public static Image BulletOrange16x16
            {
                get
                {
                    return GetImage(BULLETORANGE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletPicture16x16' image.
            /// </summary>
            public static Image BulletPicture16x16
            {
                get
                {
                    return GetImage(BULLETPICTURE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletPink16x16' image.
            /// </summary>
            public static Image BulletPink16x16
            {
                get
                {
                    return GetImage(BULLETPINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletPurple16x16' image.
            /// </summary>
            public static Image BulletPurple16x16
            {
                get
                {
                    return GetImage(BULLETPURPLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletRed16x16' image.
            /// </summary>
            public static Image BulletRed16x16
            {
                get
                {
                    return GetImage(BULLETRED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletStar16x16' image.
            /// </summary>
            public static Image BulletStar16x16
            {
                get
                {
                    return GetImage(BULLETSTAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletToggleMinus16x16' image.
            /// </summary>
            public static Image BulletToggleMinus16x16
            {
                get
                {
                    // The getter has no side effect beyond the lookup and a possible placeholder
                    // allocation. Reading it several times, for example once per state change of a
                    // toggle, is harmless apart from the repeated lookup cost.
                    return GetImage(BULLETTOGGLEMINUS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletTogglePlus16x16' image.
            /// </summary>
            public static Image BulletTogglePlus16x16
            {
                get
                {
                    return GetImage(BULLETTOGGLEPLUS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletWhite16x16' image.
            /// </summary>
            public static Image BulletWhite16x16
            {
                get
                {
                    return GetImage(BULLETWHITE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletWrench16x16' image.
            /// </summary>
            public static Image BulletWrench16x16
            {
                get
                {
                    return GetImage(BULLETWRENCH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'BulletYellow16x16' image.
            /// </summary>
            public static Image BulletYellow16x16
            {
                get
                {
                    return GetImage(BULLETYELLOW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Cake16x16' image.
            /// </summary>
            public static Image Cake16x16
            {
                get
                {
                    return GetImage(CAKE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Calculator16x16' image.
            /// </summary>
            public static Image Calculator16x16
            {
                get
                {
                    return GetImage(CALCULATOR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalculatorAdd16x16' image.
            /// </summary>
            public static Image CalculatorAdd16x16
            {
                get
                {
                    return GetImage(CALCULATORADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalculatorDelete16x16' image.
            /// </summary>
            public static Image CalculatorDelete16x16
            {
                get
                {
                    return GetImage(CALCULATORDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalculatorEdit16x16' image.
            /// </summary>
            public static Image CalculatorEdit16x16
            {
                get
                {
                    return GetImage(CALCULATOREDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalculatorError16x16' image.
            /// </summary>
            public static Image CalculatorError16x16
            {
                get
                {
                    return GetImage(CALCULATORERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalculatorLink16x16' image.
            /// </summary>
            public static Image CalculatorLink16x16
            {
                get
                {
                    return GetImage(CALCULATORLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Calendar16x16' image.
            /// </summary>
            public static Image Calendar16x16
            {
                get
                {
                    // Evaluating this property in a debugger watch window performs the same lookup
                    // and may allocate a placeholder, just as a read from code does.
                    return GetImage(CALENDAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarAdd16x16' image.
            /// </summary>
            public static Image CalendarAdd16x16
            {
                get
                {
                    return GetImage(CALENDARADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarDelete16x16' image.
            /// </summary>
            public static Image CalendarDelete16x16
            {
                get
                {
                    return GetImage(CALENDARDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarEdit16x16' image.
            /// </summary>
            public static Image CalendarEdit16x16
            {
                get
                {
                    return GetImage(CALENDAREDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarLink16x16' image.
            /// </summary>
            public static Image CalendarLink16x16
            {
                get
                {
                    return GetImage(CALENDARLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarViewDay16x16' image.
            /// </summary>
            public static Image CalendarViewDay16x16
            {
                get
                {
                    return GetImage(CALENDARVIEWDAY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarViewMonth16x16' image.
            /// </summary>
            public static Image CalendarViewMonth16x16
            {
                get
                {
                    return GetImage(CALENDARVIEWMONTH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CalendarViewWeek16x16' image.
            /// </summary>
            public static Image CalendarViewWeek16x16
            {
                get
                {
                    return GetImage(CALENDARVIEWWEEK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'Camera16x16' image.
            /// </summary>
            public static Image Camera16x16
            {
                get
                {
                    return GetImage(CAMERA16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CameraAdd16x16' image.
            /// </summary>
            public static Image CameraAdd16x16
            {
                get
                {
                    return GetImage(CAMERAADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }

            /// <summary>
            /// Gets 'CameraDelete16x16' image.
            /// </summary>
            public static Image CameraDelete16x16
            {
                get
                {
                    // Every getter in this class has this same shape. Adding an icon takes a
                    // resource entry, a key constant and a getter like this one; without the
                    // entry, the new getter returns the 1x1 placeholder rather than failing.
                    return GetImage(CAMERADELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
        }
    }
}
