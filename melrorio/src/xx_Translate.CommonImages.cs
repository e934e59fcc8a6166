/*
 * Exposes the application's shared pictures as static read-only properties on the partial class
 * xx_Translate, so callers can write xx_Translate.ImageError instead of passing resource keys
 * around. Each getter forwards a key constant of xx_Translate and an assembly to
 * xx_Resource.GetImage, or to GetIcon for the three Icon properties, and returns whatever that
 * call yields. Nothing in these getters stores the result, so every read performs a fresh lookup.
 * Most properties search the assembly that defines xx_Translate, while a block of them searches
 * the assembly that defines the type Images.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace melrorio
{
  public partial class xx_Translate
  {
    #region Common images
    /// <summary>
    /// Template for every property below: the key is an upper-case constant on xx_Translate
    /// mirroring the property name, e.g. ImageSortDescending uses IMAGESORTDESCENDING. The assembly
    /// argument is evaluated via typeof on each read and tells GetImage which assembly's resources
    /// to look in.
    /// </summary>
    public static Image ImageSortDescending
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESORTDESCENDING, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageTable
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETABLE, typeof(xx_Translate).Assembly);
      }
    }
    /// <summary>
    /// The 16, 32 and 48 variants are separate resources with separate keys. Nothing here scales
    /// one to another, so a caller needing a given pixel size must pick the matching property.
    /// </summary>
    public static Image ImageBelnonixIcon16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEBELNONIXICON16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageBelnonixIcon32
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEBELNONIXICON32, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageBelnonixIcon48
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEBELNONIXICON48, typeof(xx_Translate).Assembly);
      }
    }


    /// <summary>
    /// The tile, cascade and close-all pictures are likewise separate keys, so adding a new size or
    /// variant means adding both a constant and a property.
    /// </summary>
    public static Image ImageTileHorizontal16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETILEHORIZONTAL16X16, typeof(xx_Translate).Assembly);
      }
    }

  public static Image ImageSplashLogo
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESPLASHLOGO, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageOptions
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEOPTIONS, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageShowDebugOutput
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESHOWDEBUGOUTPUT, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageTileVertical16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETILEVERTICAL16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageTileCascade16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETILECASCADE16X16, typeof(xx_Translate).Assembly);
      }
    }
    /// <summary>
    /// The underscore and lower-case suffix carry over into the key (IMAGEORDERUP_SMALL), so
    /// renaming the property does not rename the resource; the constant must be changed on its own.
    /// </summary>
    public static Image ImageOrderup_small
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEORDERUP_SMALL, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageOrderdown_small
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEORDERDOWN_SMALL, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageError
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEERROR, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageBroom16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEBROOM16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageWarning
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEWARNING, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageMessage
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEMESSAGE, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageCategorized16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECATEGORIZED16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageClearAll16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECLEARALL16X16, typeof(xx_Translate).Assembly);
      }
    }
    /// <summary>
    /// Selected, unselected and highlighted stars are three distinct resources, not one image drawn
    /// three ways.
    /// </summary>
    public static Image ImageStarSel_16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESTARSEL_16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageStarUnsel_16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESTARUNSEL_16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageStarHigh_16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESTARHIGH_16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageHideColumn
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEHIDECOLUMN, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageShowColumn
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESHOWCOLUMN, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageReadme16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEREADME16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageCloseAll16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECLOSEALL16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageSelectAll16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGESELECTALL16X16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageAccept
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEACCEPT, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageCancel
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECANCEL, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageFontAdd
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEFONTADD, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageFontAddLight
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEFONTADDLIGHT, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageTick
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETICK, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageCross
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECROSS, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageHourglass
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEHOURGLASS, typeof(xx_Translate).Assembly);
      }
    }
    /// <summary>
    /// This key and IMAGEEXIT16x16 end in a lower-case x, unlike IMAGEBROOM16X16 above. C#
    /// identifiers are case-sensitive, so the spelling here must match the constant exactly or the
    /// code will not compile.
    /// </summary>
    public static Image ImageRename16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGERENAME16x16, typeof(xx_Translate).Assembly);
      }
    }
    public static Image ImageExit16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEEXIT16x16, typeof(xx_Translate).Assembly);
      }
    }


    /// <summary>
    /// From here through ImageQuestionYellow16x16 the lookup passes typeof(Images).Assembly instead
    /// of xx_Translate's assembly. GetImage therefore resolves these keys in whichever assembly
    /// defines Images. Moving a property into or out of this block changes where its resource is
    /// searched, so a resource added for one of these must live beside Images.
    /// </summary>
    public static Image ImageValueUp16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEVALUEUP16x16, typeof(Images).Assembly);
      }
    }
    public static Image ImageValueDown16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEVALUEDOWN16x16, typeof(Images).Assembly);
      }
    }
    public static Image ImageValueEqual16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEVALUEEQUAL16x16, typeof(Images).Assembly);
      }
    }
    /// <summary>
    /// Drawing, box and crane pictures follow the same Images-assembly lookup as the value arrows
    /// above.
    /// </summary>
    public static Image ImageDwg16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEDWG16X16, typeof(Images).Assembly);
      }
    }
    public static Image ImageBox16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEBOX16X16, typeof(Images).Assembly);
      }
    }
    public static Image ImageCrane16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGECRANE16X16, typeof(Images).Assembly);
      }
    }
    /// <summary>
    /// The green thumbs-up, red thumbs-down and yellow question mark each read a separate key from
    /// the Images assembly, so they do not share one resource.
    /// </summary>
    public static Image ImageThumbsUpGreen16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETHUMBSUPGREEN16X16, typeof(Images).Assembly);
      }
    }
    public static Image ImageThumbsDownRed16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGETHUMBSDOWNRED16X16, typeof(Images).Assembly);
      }
    }

    public static Image ImageQuestionYellow16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.IMAGEQUESTIONYELLOW16X16, typeof(Images).Assembly);
      }
    }

  /// <summary>
  /// The lookup returns to xx_Translate's assembly, and the key is named without the IMAGE prefix
  /// used elsewhere (INPUTDELAYTIMER16X16), so a search for IMAGE* constants will not find it.
  /// </summary>
  public static Image ImageInputDelayTimer16x16
    {
      get
      {
        return xx_Resource.GetImage(xx_Translate.INPUTDELAYTIMER16X16, typeof(xx_Translate).Assembly);
      }
    }

    /// <summary>
    /// Icon properties call GetIcon and return System.Drawing.Icon. Icon does not derive from
    /// Image, so code expecting an Image has to convert it, for example with Icon.ToBitmap, rather
    /// than cast it.
    /// </summary>
    public static Icon IconTs
    {
      get
      {
        return xx_Resource.GetIcon(xx_Translate.ICONTS, typeof(xx_Translate).Assembly);
      }
    }
    public static Icon IconFilter
    {
      get
      {
        return xx_Resource.GetIcon(xx_Translate.ICONFILTER, typeof(xx_Translate).Assembly);
      }
    }
    /// <summary>
    /// Same GetIcon lookup as the two icons above, resolved in xx_Translate's assembly.
    /// </summary>
    public static Icon IconSupportRequest
    {
      get
      {
        return xx_Resource.GetIcon(xx_Translate.ICONSUPPORTREQUEST, typeof(xx_Translate).Assembly);
      }
    }
    #endregion

  }
}
