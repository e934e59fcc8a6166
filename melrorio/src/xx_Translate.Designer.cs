namespace melrorio {
    public partial class xx_Translate {
        public static partial class Images {
            /// <summary>
            /// Looks up an image similar to ( PictureEmpty16x16 )
            /// </summary>
            public static System.Drawing.Image PictureEmpty16x16 {
                get {
                    return GetImage(PICTUREEMPTY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PictureError16x16 )
            /// </summary>
            public static System.Drawing.Image PictureError16x16 {
                get {
                    return GetImage(PICTUREERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PictureGo16x16 )
            /// </summary>
            public static System.Drawing.Image PictureGo16x16 {
                get {
                    return GetImage(PICTUREGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PictureKey16x16 )
            /// </summary>
            public static System.Drawing.Image PictureKey16x16 {
                get {
                    return GetImage(PICTUREKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PictureLink16x16 )
            /// </summary>
            public static System.Drawing.Image PictureLink16x16 {
                get {
                    return GetImage(PICTURELINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PictureSave16x16 )
            /// </summary>
            public static System.Drawing.Image PictureSave16x16 {
                get {
                    return GetImage(PICTURESAVE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Pictures16x16 )
            /// </summary>
            public static System.Drawing.Image Pictures16x16 {
                get {
                    return GetImage(PICTURES16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Pilcrow16x16 )
            /// </summary>
            public static System.Drawing.Image Pilcrow16x16 {
                get {
                    return GetImage(PILCROW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Pill16x16 )
            /// </summary>
            public static System.Drawing.Image Pill16x16 {
                get {
                    return GetImage(PILL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PillAdd16x16 )
            /// </summary>
            public static System.Drawing.Image PillAdd16x16 {
                get {
                    return GetImage(PILLADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PillDelete16x16 )
            /// </summary>
            public static System.Drawing.Image PillDelete16x16 {
                get {
                    return GetImage(PILLDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PillGo16x16 )
            /// </summary>
            public static System.Drawing.Image PillGo16x16 {
                get {
                    return GetImage(PILLGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Plugin16x16 )
            /// </summary>
            public static System.Drawing.Image Plugin16x16 {
                get {
                    return GetImage(PLUGIN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginAdd16x16 )
            /// </summary>
            public static System.Drawing.Image PluginAdd16x16 {
                get {
                    return GetImage(PLUGINADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginDelete16x16 )
            /// </summary>
            public static System.Drawing.Image PluginDelete16x16 {
                get {
                    return GetImage(PLUGINDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginDisabled16x16 )
            /// </summary>
            public static System.Drawing.Image PluginDisabled16x16 {
                get {
                    return GetImage(PLUGINDISABLED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginEdit16x16 )
            /// </summary>
            public static System.Drawing.Image PluginEdit16x16 {
                get {
                    return GetImage(PLUGINEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginError16x16 )
            /// </summary>
            public static System.Drawing.Image PluginError16x16 {
                get {
                    return GetImage(PLUGINERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginGo16x16 )
            /// </summary>
            public static System.Drawing.Image PluginGo16x16 {
                get {
                    return GetImage(PLUGINGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PluginLink16x16 )
            /// </summary>
            public static System.Drawing.Image PluginLink16x16 {
                get {
                    return GetImage(PLUGINLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Printer16x16 )
            /// </summary>
            public static System.Drawing.Image Printer16x16 {
                get {
                    return GetImage(PRINTER16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PrinterAdd16x16 )
            /// </summary>
            public static System.Drawing.Image PrinterAdd16x16 {
                get {
                    return GetImage(PRINTERADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PrinterDelete16x16 )
            /// </summary>
            public static System.Drawing.Image PrinterDelete16x16 {
                get {
                    return GetImage(PRINTERDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PrinterEmpty16x16 )
            /// </summary>
            public static System.Drawing.Image PrinterEmpty16x16 {
                get {
                    return GetImage(PRINTEREMPTY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( PrinterError16x16 )
            /// </summary>
            public static System.Drawing.Image PrinterError16x16 {
                get {
                    return GetImage(PRINTERERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Rainbow16x16 )
            /// </summary>
            public static System.Drawing.Image Rainbow16x16 {
                get {
                    return GetImage(RAINBOW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Report16x16 )
            /// </summary>
            public static System.Drawing.Image Report16x16 {
                get {
                    return GetImage(REPORT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportAdd16x16 )
            /// </summary>
            public static System.Drawing.Image ReportAdd16x16 {
                get {
                    return GetImage(REPORTADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportDelete16x16 )
            /// </summary>
            public static System.Drawing.Image ReportDelete16x16 {
                get {
                    return GetImage(REPORTDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportDisk16x16 )
            /// </summary>
            public static System.Drawing.Image ReportDisk16x16 {
                get {
                    return GetImage(REPORTDISK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportEdit16x16 )
            /// </summary>
            public static System.Drawing.Image ReportEdit16x16 {
                get {
                    return GetImage(REPORTEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportGo16x16 )
            /// </summary>
            public static System.Drawing.Image ReportGo16x16 {
                get {
                    return GetImage(REPORTGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportKey16x16 )
            /// </summary>
            public static System.Drawing.Image ReportKey16x16 {
                get {
                    return GetImage(REPORTKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportLink16x16 )
            /// </summary>
            public static System.Drawing.Image ReportLink16x16 {
                get {
                    return GetImage(REPORTLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportMagnify16x16 )
            /// </summary>
            public static System.Drawing.Image ReportMagnify16x16 {
                get {
                    return GetImage(REPORTMAGNIFY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportPicture16x16 )
            /// </summary>
            public static System.Drawing.Image ReportPicture16x16 {
                get {
                    return GetImage(REPORTPICTURE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportUser16x16 )
            /// </summary>
            public static System.Drawing.Image ReportUser16x16 {
                get {
                    return GetImage(REPORTUSER16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ReportWord16x16 )
            /// </summary>
            public static System.Drawing.Image ReportWord16x16 {
                get {
                    return GetImage(REPORTWORD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ResultsetFirst16x16 )
            /// </summary>
            public static System.Drawing.Image ResultsetFirst16x16 {
                get {
                    return GetImage(RESULTSETFIRST16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ResultsetLast16x16 )
            /// </summary>
            public static System.Drawing.Image ResultsetLast16x16 {
                get {
                    return GetImage(RESULTSETLAST16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ResultsetNext16x16 )
            /// </summary>
            public static System.Drawing.Image ResultsetNext16x16 {
                get {
                    return GetImage(RESULTSETNEXT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ResultsetPrevious16x16 )
            /// </summary>
            public static System.Drawing.Image ResultsetPrevious16x16 {
                get {
                    return GetImage(RESULTSETPREVIOUS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Rosette16x16 )
            /// </summary>
            public static System.Drawing.Image Rosette16x16 {
                get {
                    return GetImage(ROSETTE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Rss16x16 )
            /// </summary>
            public static System.Drawing.Image Rss16x16 {
                get {
                    return GetImage(RSS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RssAdd16x16 )
            /// </summary>
            public static System.Drawing.Image RssAdd16x16 {
                get {
                    return GetImage(RSSADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RssDelete16x16 )
            /// </summary>
            public static System.Drawing.Image RssDelete16x16 {
                get {
                    return GetImage(RSSDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RssGo16x16 )
            /// </summary>
            public static System.Drawing.Image RssGo16x16 {
                get {
                    return GetImage(RSSGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RssValid16x16 )
            /// </summary>
            public static System.Drawing.Image RssValid16x16 {
                get {
                    return GetImage(RSSVALID16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Ruby16x16 )
            /// </summary>
            public static System.Drawing.Image Ruby16x16 {
                get {
                    return GetImage(RUBY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyAdd16x16 )
            /// </summary>
            public static System.Drawing.Image RubyAdd16x16 {
                get {
                    return GetImage(RUBYADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyDelete16x16 )
            /// </summary>
            public static System.Drawing.Image RubyDelete16x16 {
                get {
                    return GetImage(RUBYDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyGear16x16 )
            /// </summary>
            public static System.Drawing.Image RubyGear16x16 {
                get {
                    return GetImage(RUBYGEAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyGet16x16 )
            /// </summary>
            public static System.Drawing.Image RubyGet16x16 {
                get {
                    return GetImage(RUBYGET16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyGo16x16 )
            /// </summary>
            public static System.Drawing.Image RubyGo16x16 {
                get {
                    return GetImage(RUBYGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyKey16x16 )
            /// </summary>
            public static System.Drawing.Image RubyKey16x16 {
                get {
                    return GetImage(RUBYKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyLink16x16 )
            /// </summary>
            public static System.Drawing.Image RubyLink16x16 {
                get {
                    return GetImage(RUBYLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( RubyPut16x16 )
            /// </summary>
            public static System.Drawing.Image RubyPut16x16 {
                get {
                    return GetImage(RUBYPUT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Script16x16 )
            /// </summary>
            public static System.Drawing.Image Script16x16 {
                get {
                    return GetImage(SCRIPT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptAdd16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptAdd16x16 {
                get {
                    return GetImage(SCRIPTADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptCode16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptCode16x16 {
                get {
                    return GetImage(SCRIPTCODE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptCodeRed16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptCodeRed16x16 {
                get {
                    return GetImage(SCRIPTCODERED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptDelete16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptDelete16x16 {
                get {
                    return GetImage(SCRIPTDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptEdit16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptEdit16x16 {
                get {
                    return GetImage(SCRIPTEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptError16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptError16x16 {
                get {
                    return GetImage(SCRIPTERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptGear16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptGear16x16 {
                get {
                    return GetImage(SCRIPTGEAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptGo16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptGo16x16 {
                get {
                    return GetImage(SCRIPTGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptKey16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptKey16x16 {
                get {
                    return GetImage(SCRIPTKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptLightning16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptLightning16x16 {
                get {
                    return GetImage(SCRIPTLIGHTNING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptLink16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptLink16x16 {
                get {
                    return GetImage(SCRIPTLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptPalette16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptPalette16x16 {
                get {
                    return GetImage(SCRIPTPALETTE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ScriptSave16x16 )
            /// </summary>
            public static System.Drawing.Image ScriptSave16x16 {
                get {
                    return GetImage(SCRIPTSAVE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Server16x16 )
            /// </summary>
            public static System.Drawing.Image Server16x16 {
                get {
                    return GetImage(SERVER16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerAdd16x16 )
            /// </summary>
            public static System.Drawing.Image ServerAdd16x16 {
                get {
                    return GetImage(SERVERADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerChart16x16 )
            /// </summary>
            public static System.Drawing.Image ServerChart16x16 {
                get {
                    return GetImage(SERVERCHART16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerCompressed16x16 )
            /// </summary>
            public static System.Drawing.Image ServerCompressed16x16 {
                get {
                    return GetImage(SERVERCOMPRESSED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerConnect16x16 )
            /// </summary>
            public static System.Drawing.Image ServerConnect16x16 {
                get {
                    return GetImage(SERVERCONNECT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerDatabase16x16 )
            /// </summary>
            public static System.Drawing.Image ServerDatabase16x16 {
                get {
                    return GetImage(SERVERDATABASE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerDelete16x16 )
            /// </summary>
            public static System.Drawing.Image ServerDelete16x16 {
                get {
                    return GetImage(SERVERDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerEdit16x16 )
            /// </summary>
            public static System.Drawing.Image ServerEdit16x16 {
                get {
                    return GetImage(SERVEREDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerError16x16 )
            /// </summary>
            public static System.Drawing.Image ServerError16x16 {
                get {
                    return GetImage(SERVERERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerGo16x16 )
            /// </summary>
            public static System.Drawing.Image ServerGo16x16 {
                get {
                    return GetImage(SERVERGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerKey16x16 )
            /// </summary>
            public static System.Drawing.Image ServerKey16x16 {
                get {
                    return GetImage(SERVERKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerLightning16x16 )
            /// </summary>
            public static System.Drawing.Image ServerLightning16x16 {
                get {
                    return GetImage(SERVERLIGHTNING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerLink16x16 )
            /// </summary>
            public static System.Drawing.Image ServerLink16x16 {
                get {
                    return GetImage(SERVERLINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ServerUncompressed16x16 )
            /// </summary>
            public static System.Drawing.Image ServerUncompressed16x16 {
                get {
                    return GetImage(SERVERUNCOMPRESSED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Shading16x16 )
            /// </summary>
            public static System.Drawing.Image Shading16x16 {
                get {
                    return GetImage(SHADING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignBottom16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignBottom16x16 {
                get {
                    return GetImage(SHAPEALIGNBOTTOM16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignCenter16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignCenter16x16 {
                get {
                    return GetImage(SHAPEALIGNCENTER16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignLeft16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignLeft16x16 {
                get {
                    return GetImage(SHAPEALIGNLEFT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignMiddle16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignMiddle16x16 {
                get {
                    return GetImage(SHAPEALIGNMIDDLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignRight16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignRight16x16 {
                get {
                    return GetImage(SHAPEALIGNRIGHT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeAlignTop16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeAlignTop16x16 {
                get {
                    return GetImage(SHAPEALIGNTOP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeFlipHorizontal16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeFlipHorizontal16x16 {
                get {
                    return GetImage(SHAPEFLIPHORIZONTAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeFlipVertical16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeFlipVertical16x16 {
                get {
                    return GetImage(SHAPEFLIPVERTICAL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeGroup16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeGroup16x16 {
                get {
                    return GetImage(SHAPEGROUP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeHandles16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeHandles16x16 {
                get {
                    return GetImage(SHAPEHANDLES16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeMoveBack16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeMoveBack16x16 {
                get {
                    return GetImage(SHAPEMOVEBACK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeMoveBackwards16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeMoveBackwards16x16 {
                get {
                    return GetImage(SHAPEMOVEBACKWARDS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeMoveForwards16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeMoveForwards16x16 {
                get {
                    return GetImage(SHAPEMOVEFORWARDS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeMoveFront16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeMoveFront16x16 {
                get {
                    return GetImage(SHAPEMOVEFRONT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeRotateAnticlockwise16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeRotateAnticlockwise16x16 {
                get {
                    return GetImage(SHAPEROTATEANTICLOCKWISE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeRotateClockwise16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeRotateClockwise16x16 {
                get {
                    return GetImage(SHAPEROTATECLOCKWISE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquare16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquare16x16 {
                get {
                    return GetImage(SHAPESQUARE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareAdd16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareAdd16x16 {
                get {
                    return GetImage(SHAPESQUAREADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareDelete16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareDelete16x16 {
                get {
                    return GetImage(SHAPESQUAREDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareEdit16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareEdit16x16 {
                get {
                    return GetImage(SHAPESQUAREEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareError16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareError16x16 {
                get {
                    return GetImage(SHAPESQUAREERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareGo16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareGo16x16 {
                get {
                    return GetImage(SHAPESQUAREGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareKey16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareKey16x16 {
                get {
                    return GetImage(SHAPESQUAREKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeSquareLink16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeSquareLink16x16 {
                get {
                    return GetImage(SHAPESQUARELINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShapeUngroup16x16 )
            /// </summary>
            public static System.Drawing.Image ShapeUngroup16x16 {
                get {
                    return GetImage(SHAPEUNGROUP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Shield16x16 )
            /// </summary>
            public static System.Drawing.Image Shield16x16 {
                get {
                    return GetImage(SHIELD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShieldAdd16x16 )
            /// </summary>
            public static System.Drawing.Image ShieldAdd16x16 {
                get {
                    return GetImage(SHIELDADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShieldDelete16x16 )
            /// </summary>
            public static System.Drawing.Image ShieldDelete16x16 {
                get {
                    return GetImage(SHIELDDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( ShieldGo16x16 )
            /// </summary>
            public static System.Drawing.Image ShieldGo16x16 {
                get {
                    return GetImage(SHIELDGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Sitemap16x16 )
            /// </summary>
            public static System.Drawing.Image Sitemap16x16 {
                get {
                    return GetImage(SITEMAP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SitemapColor16x16 )
            /// </summary>
            public static System.Drawing.Image SitemapColor16x16 {
                get {
                    return GetImage(SITEMAPCOLOR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Sound16x16 )
            /// </summary>
            public static System.Drawing.Image Sound16x16 {
                get {
                    return GetImage(SOUND16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SoundAdd16x16 )
            /// </summary>
            public static System.Drawing.Image SoundAdd16x16 {
                get {
                    return GetImage(SOUNDADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SoundDelete16x16 )
            /// </summary>
            public static System.Drawing.Image SoundDelete16x16 {
                get {
                    return GetImage(SOUNDDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SoundLow16x16 )
            /// </summary>
            public static System.Drawing.Image SoundLow16x16 {
                get {
                    return GetImage(SOUNDLOW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SoundMute16x16 )
            /// </summary>
            public static System.Drawing.Image SoundMute16x16 {
                get {
                    return GetImage(SOUNDMUTE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SoundNone16x16 )
            /// </summary>
            public static System.Drawing.Image SoundNone16x16 {
                get {
                    return GetImage(SOUNDNONE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Spellcheck16x16 )
            /// </summary>
            public static System.Drawing.Image Spellcheck16x16 {
                get {
                    return GetImage(SPELLCHECK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Sport8ball16x16 )
            /// </summary>
            public static System.Drawing.Image Sport8ball16x16 {
                get {
                    return GetImage(SPORT8BALL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportBasketball16x16 )
            /// </summary>
            public static System.Drawing.Image SportBasketball16x16 {
                get {
                    return GetImage(SPORTBASKETBALL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportFootball16x16 )
            /// </summary>
            public static System.Drawing.Image SportFootball16x16 {
                get {
                    return GetImage(SPORTFOOTBALL16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportGolf16x16 )
            /// </summary>
            public static System.Drawing.Image SportGolf16x16 {
                get {
                    return GetImage(SPORTGOLF16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportRaquet16x16 )
            /// </summary>
            public static System.Drawing.Image SportRaquet16x16 {
                get {
                    return GetImage(SPORTRAQUET16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportShuttlecock16x16 )
            /// </summary>
            public static System.Drawing.Image SportShuttlecock16x16 {
                get {
                    return GetImage(SPORTSHUTTLECOCK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportSoccer16x16 )
            /// </summary>
            public static System.Drawing.Image SportSoccer16x16 {
                get {
                    return GetImage(SPORTSOCCER16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( SportTennis16x16 )
            /// </summary>
            public static System.Drawing.Image SportTennis16x16 {
                get {
                    return GetImage(SPORTTENNIS16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Star16x16 )
            /// </summary>
            public static System.Drawing.Image Star16x16 {
                get {
                    return GetImage(STAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StatusAway16x16 )
            /// </summary>
            public static System.Drawing.Image StatusAway16x16 {
                get {
                    return GetImage(STATUSAWAY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StatusBusy16x16 )
            /// </summary>
            public static System.Drawing.Image StatusBusy16x16 {
                get {
                    return GetImage(STATUSBUSY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StatusOffline16x16 )
            /// </summary>
            public static System.Drawing.Image StatusOffline16x16 {
                get {
                    return GetImage(STATUSOFFLINE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StatusOnline16x16 )
            /// </summary>
            public static System.Drawing.Image StatusOnline16x16 {
                get {
                    return GetImage(STATUSONLINE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Stop16x16 )
            /// </summary>
            public static System.Drawing.Image Stop16x16 {
                get {
                    return GetImage(STOP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Style16x16 )
            /// </summary>
            public static System.Drawing.Image Style16x16 {
                get {
                    return GetImage(STYLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StyleAdd16x16 )
            /// </summary>
            public static System.Drawing.Image StyleAdd16x16 {
                get {
                    return GetImage(STYLEADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StyleDelete16x16 )
            /// </summary>
            public static System.Drawing.Image StyleDelete16x16 {
                get {
                    return GetImage(STYLEDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StyleEdit16x16 )
            /// </summary>
            public static System.Drawing.Image StyleEdit16x16 {
                get {
                    return GetImage(STYLEEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( StyleGo16x16 )
            /// </summary>
            public static System.Drawing.Image StyleGo16x16 {
                get {
                    return GetImage(STYLEGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Sum16x16 )
            /// </summary>
            public static System.Drawing.Image Sum16x16 {
                get {
                    return GetImage(SUM16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Tab16x16 )
            /// </summary>
            public static System.Drawing.Image Tab16x16 {
                get {
                    return GetImage(TAB16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TabAdd16x16 )
            /// </summary>
            public static System.Drawing.Image TabAdd16x16 {
                get {
                    return GetImage(TABADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TabDelete16x16 )
            /// </summary>
            public static System.Drawing.Image TabDelete16x16 {
                get {
                    return GetImage(TABDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TabEdit16x16 )
            /// </summary>
            public static System.Drawing.Image TabEdit16x16 {
                get {
                    return GetImage(TABEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TabGo16x16 )
            /// </summary>
            public static System.Drawing.Image TabGo16x16 {
                get {
                    return GetImage(TABGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Table16x16 )
            /// </summary>
            public static System.Drawing.Image Table16x16 {
                get {
                    return GetImage(TABLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableAdd16x16 )
            /// </summary>
            public static System.Drawing.Image TableAdd16x16 {
                get {
                    return GetImage(TABLEADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableDelete16x16 )
            /// </summary>
            public static System.Drawing.Image TableDelete16x16 {
                get {
                    return GetImage(TABLEDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableEdit16x16 )
            /// </summary>
            public static System.Drawing.Image TableEdit16x16 {
                get {
                    return GetImage(TABLEEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableError16x16 )
            /// </summary>
            public static System.Drawing.Image TableError16x16 {
                get {
                    return GetImage(TABLEERROR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableGear16x16 )
            /// </summary>
            public static System.Drawing.Image TableGear16x16 {
                get {
                    return GetImage(TABLEGEAR16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableGo16x16 )
            /// </summary>
            public static System.Drawing.Image TableGo16x16 {
                get {
                    return GetImage(TABLEGO16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableKey16x16 )
            /// </summary>
            public static System.Drawing.Image TableKey16x16 {
                get {
                    return GetImage(TABLEKEY16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableLightning16x16 )
            /// </summary>
            public static System.Drawing.Image TableLightning16x16 {
                get {
                    return GetImage(TABLELIGHTNING16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableLink16x16 )
            /// </summary>
            public static System.Drawing.Image TableLink16x16 {
                get {
                    return GetImage(TABLELINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableMultiple16x16 )
            /// </summary>
            public static System.Drawing.Image TableMultiple16x16 {
                get {
                    return GetImage(TABLEMULTIPLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableRefresh16x16 )
            /// </summary>
            public static System.Drawing.Image TableRefresh16x16 {
                get {
                    return GetImage(TABLEREFRESH16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableRelationship16x16 )
            /// </summary>
            public static System.Drawing.Image TableRelationship16x16 {
                get {
                    return GetImage(TABLERELATIONSHIP16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableRowDelete16x16 )
            /// </summary>
            public static System.Drawing.Image TableRowDelete16x16 {
                get {
                    return GetImage(TABLEROWDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableRowInsert16x16 )
            /// </summary>
            public static System.Drawing.Image TableRowInsert16x16 {
                get {
                    return GetImage(TABLEROWINSERT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableSave16x16 )
            /// </summary>
            public static System.Drawing.Image TableSave16x16 {
                get {
                    return GetImage(TABLESAVE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TableSort16x16 )
            /// </summary>
            public static System.Drawing.Image TableSort16x16 {
                get {
                    return GetImage(TABLESORT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Tag16x16 )
            /// </summary>
            public static System.Drawing.Image Tag16x16 {
                get {
                    return GetImage(TAG16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagBlue16x16 )
            /// </summary>
            public static System.Drawing.Image TagBlue16x16 {
                get {
                    return GetImage(TAGBLUE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagBlueAdd16x16 )
            /// </summary>
            public static System.Drawing.Image TagBlueAdd16x16 {
                get {
                    return GetImage(TAGBLUEADD16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagBlueDelete16x16 )
            /// </summary>
            public static System.Drawing.Image TagBlueDelete16x16 {
                get {
                    return GetImage(TAGBLUEDELETE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagBlueEdit16x16 )
            /// </summary>
            public static System.Drawing.Image TagBlueEdit16x16 {
                get {
                    return GetImage(TAGBLUEEDIT16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagGreen16x16 )
            /// </summary>
            public static System.Drawing.Image TagGreen16x16 {
                get {
                    return GetImage(TAGGREEN16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagOrange16x16 )
            /// </summary>
            public static System.Drawing.Image TagOrange16x16 {
                get {
                    return GetImage(TAGORANGE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagPink16x16 )
            /// </summary>
            public static System.Drawing.Image TagPink16x16 {
                get {
                    return GetImage(TAGPINK16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagPurple16x16 )
            /// </summary>
            public static System.Drawing.Image TagPurple16x16 {
                get {
                    return GetImage(TAGPURPLE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagRed16x16 )
            /// </summary>
            public static System.Drawing.Image TagRed16x16 {
                get {
                    return GetImage(TAGRED16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( TagYellow16x16 )
            /// </summary>
            public static System.Drawing.Image TagYellow16x16 {
                get {
                    return GetImage(TAGYELLOW16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
            
            /// <summary>
            /// Looks up an image similar to ( Telephone16x16 )
            /// </summary>
            public static System.Drawing.Image Telephone16x16 {
                get {
                    return GetImage(TELEPHONE16X16, typeof(xx_Translate.Images).Assembly);
                }
            }
        }
    }
}
