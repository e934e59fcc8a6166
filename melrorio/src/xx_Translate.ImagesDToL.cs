using System.Reflection;
using System.Resources;

namespace melrorio
{
	/// <summary>
	/// Helper class that provides access to all resources from a common place
	/// </summary>
	public partial class xx_Translate
	{
		#region Temi

		/// <summary>
		/// Helper class that provides the available images
		/// </summary>
		public static partial class Images
		{
			/// <value>
			/// DriveError16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveError16x16
			{
				// Every getter here has the same shape and no field of its own, so each read calls
				// GetImage again. The key is the property name in capitals: DriveError16x16 passes
				// DRIVEERROR16X16. Keep each property and its constant paired when adding,
				// renaming or removing an entry. Otherwise the property compiles against a
				// different constant or none.
				get { return GetImage( DRIVEERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveGo16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveGo16x16
			{
				// The assembly argument is typeof(Images).Assembly, the assembly that compiles
				// this nested class. It is not the caller's or the entry assembly. A partial class
				// cannot span assemblies, so every getter of Images resolves against the same
				// place, whoever calls it. If the images move to another assembly, this argument
				// must change in every getter so that no entry is left pointing at the old place.
				get { return GetImage( DRIVEGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveKey16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveKey16x16
			{
				// Entries are kept in alphabetical order by property name, from Drive through
				// Lock. A new name that sorts inside this range belongs at its alphabetical spot,
				// so a reader can find an entry by name and spot a duplicate.
				get { return GetImage( DRIVEKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveLink16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveLink16x16
			{
				// The getter returns whatever GetImage gives back, with no check of its own.
				// Whatever an unknown key or a failed lookup produces is decided there and reaches
				// the caller unchanged, whether that is null or an exception. Code that reads
				// these properties must be ready for that result.
				get { return GetImage( DRIVELINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveMagnify16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveMagnify16x16
			{
				// Any reuse of an already loaded image can only come from GetImage, because
				// nothing is stored here between reads. A caller that reads the same property many
				// times pays for the lookup each time unless GetImage keeps its own copy.
				get { return GetImage( DRIVEMAGNIFY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveNetwork16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveNetwork16x16
			{
				// These properties are static and keep no state, so reading them from several
				// threads adds no shared data here. Whether concurrent lookups are allowed depends
				// only on GetImage.
				get { return GetImage( DRIVENETWORK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveRename16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveRename16x16
			{
				get { return GetImage( DRIVERENAME16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveUser16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveUser16x16
			{
				get { return GetImage( DRIVEUSER16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DriveWeb16x16 icons
			/// </summary>
			public static System.Drawing.Image DriveWeb16x16
			{
				get { return GetImage( DRIVEWEB16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Dvd16x16 icons
			/// </summary>
			public static System.Drawing.Image Dvd16x16
			{
				get { return GetImage( DVD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdAdd16x16
			{
				get { return GetImage( DVDADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdDelete16x16
			{
				get { return GetImage( DVDDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdEdit16x16
			{
				get { return GetImage( DVDEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdError16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdError16x16
			{
				get { return GetImage( DVDERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdGo16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdGo16x16
			{
				get { return GetImage( DVDGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdKey16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdKey16x16
			{
				get { return GetImage( DVDKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// DvdLink16x16 icons
			/// </summary>
			public static System.Drawing.Image DvdLink16x16
			{
				get { return GetImage( DVDLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Email16x16 icons
			/// </summary>
			public static System.Drawing.Image Email16x16
			{
				get { return GetImage( EMAIL16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailAdd16x16
			{
				get { return GetImage( EMAILADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailAttach16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailAttach16x16
			{
				get { return GetImage( EMAILATTACH16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailDelete16x16
			{
				get { return GetImage( EMAILDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailEdit16x16
			{
				get { return GetImage( EMAILEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailError16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailError16x16
			{
				get { return GetImage( EMAILERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailGo16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailGo16x16
			{
				get { return GetImage( EMAILGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailLink16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailLink16x16
			{
				get { return GetImage( EMAILLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailOpen16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailOpen16x16
			{
				get { return GetImage( EMAILOPEN16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmailOpenImage16x16 icons
			/// </summary>
			public static System.Drawing.Image EmailOpenImage16x16
			{
				// EMAILOPENIMAGE16X16 begins with the same letters as EMAILOPEN16X16 just above,
				// but the two are separate keys. Pick the constant that matches the property's
				// full name.
				get { return GetImage( EMAILOPENIMAGE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonEvilgrin16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonEvilgrin16x16
			{
				get { return GetImage( EMOTICONEVILGRIN16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonGrin16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonGrin16x16
			{
				get { return GetImage( EMOTICONGRIN16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonHappy16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonHappy16x16
			{
				get { return GetImage( EMOTICONHAPPY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonSmile16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonSmile16x16
			{
				get { return GetImage( EMOTICONSMILE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonSurprised16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonSurprised16x16
			{
				get { return GetImage( EMOTICONSURPRISED16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonTongue16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonTongue16x16
			{
				get { return GetImage( EMOTICONTONGUE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonUnhappy16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonUnhappy16x16
			{
				get { return GetImage( EMOTICONUNHAPPY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonWaii16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonWaii16x16
			{
				get { return GetImage( EMOTICONWAII16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// EmoticonWink16x16 icons
			/// </summary>
			public static System.Drawing.Image EmoticonWink16x16
			{
				get { return GetImage( EMOTICONWINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Error16x16 icons
			/// </summary>
			public static System.Drawing.Image Error16x16
			{
				// Error16x16 is its own entry, apart from the names that merely end in Error such
				// as DriveError16x16 or FolderError16x16. Each one passes its own key.
				get { return GetImage( ERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ErrorAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image ErrorAdd16x16
			{
				get { return GetImage( ERRORADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ErrorDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image ErrorDelete16x16
			{
				get { return GetImage( ERRORDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ErrorGo16x16 icons
			/// </summary>
			public static System.Drawing.Image ErrorGo16x16
			{
				get { return GetImage( ERRORGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Exclamation16x16 icons
			/// </summary>
			public static System.Drawing.Image Exclamation16x16
			{
				get { return GetImage( EXCLAMATION16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Eye16x16 icons
			/// </summary>
			public static System.Drawing.Image Eye16x16
			{
				get { return GetImage( EYE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Feed16x16 icons
			/// </summary>
			public static System.Drawing.Image Feed16x16
			{
				get { return GetImage( FEED16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedAdd16x16
			{
				get { return GetImage( FEEDADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedDelete16x16
			{
				get { return GetImage( FEEDDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedDisk16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedDisk16x16
			{
				get { return GetImage( FEEDDISK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedEdit16x16
			{
				get { return GetImage( FEEDEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedError16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedError16x16
			{
				get { return GetImage( FEEDERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedGo16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedGo16x16
			{
				get { return GetImage( FEEDGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedKey16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedKey16x16
			{
				get { return GetImage( FEEDKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedLink16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedLink16x16
			{
				get { return GetImage( FEEDLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FeedMagnify16x16 icons
			/// </summary>
			public static System.Drawing.Image FeedMagnify16x16
			{
				get { return GetImage( FEEDMAGNIFY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Female16x16 icons
			/// </summary>
			public static System.Drawing.Image Female16x16
			{
				get { return GetImage( FEMALE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Film16x16 icons
			/// </summary>
			public static System.Drawing.Image Film16x16
			{
				get { return GetImage( FILM16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmAdd16x16
			{
				get { return GetImage( FILMADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmDelete16x16
			{
				get { return GetImage( FILMDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmEdit16x16
			{
				get { return GetImage( FILMEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmError16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmError16x16
			{
				get { return GetImage( FILMERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmGo16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmGo16x16
			{
				get { return GetImage( FILMGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmKey16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmKey16x16
			{
				get { return GetImage( FILMKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmLink16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmLink16x16
			{
				get { return GetImage( FILMLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FilmSave16x16 icons
			/// </summary>
			public static System.Drawing.Image FilmSave16x16
			{
				get { return GetImage( FILMSAVE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Find16x16 icons
			/// </summary>
			public static System.Drawing.Image Find16x16
			{
				get { return GetImage( FIND16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagBlue16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagBlue16x16
			{
				// Each flag colour has a separate key. Adding a colour means adding both a
				// constant and a property, in alphabetical place among the Flag entries.
				get { return GetImage( FLAGBLUE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagGreen16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagGreen16x16
			{
				get { return GetImage( FLAGGREEN16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagOrange16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagOrange16x16
			{
				get { return GetImage( FLAGORANGE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagPink16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagPink16x16
			{
				get { return GetImage( FLAGPINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagPurple16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagPurple16x16
			{
				get { return GetImage( FLAGPURPLE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagRed16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagRed16x16
			{
				get { return GetImage( FLAGRED16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FlagYellow16x16 icons
			/// </summary>
			public static System.Drawing.Image FlagYellow16x16
			{
				get { return GetImage( FLAGYELLOW16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Folder16x16 icons
			/// </summary>
			public static System.Drawing.Image Folder16x16
			{
				get { return GetImage( FOLDER16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderAdd16x16
			{
				get { return GetImage( FOLDERADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderBell16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderBell16x16
			{
				get { return GetImage( FOLDERBELL16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderBrick16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderBrick16x16
			{
				get { return GetImage( FOLDERBRICK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderBug16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderBug16x16
			{
				get { return GetImage( FOLDERBUG16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderCamera16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderCamera16x16
			{
				get { return GetImage( FOLDERCAMERA16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderDatabase16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderDatabase16x16
			{
				get { return GetImage( FOLDERDATABASE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderDelete16x16
			{
				get { return GetImage( FOLDERDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderEdit16x16
			{
				get { return GetImage( FOLDEREDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderError16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderError16x16
			{
				get { return GetImage( FOLDERERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderExplore16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderExplore16x16
			{
				get { return GetImage( FOLDEREXPLORE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderFeed16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderFeed16x16
			{
				get { return GetImage( FOLDERFEED16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderFind16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderFind16x16
			{
				get { return GetImage( FOLDERFIND16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderGo16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderGo16x16
			{
				get { return GetImage( FOLDERGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderHeart16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderHeart16x16
			{
				get { return GetImage( FOLDERHEART16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderImage16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderImage16x16
			{
				get { return GetImage( FOLDERIMAGE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderKey16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderKey16x16
			{
				get { return GetImage( FOLDERKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderLightbulb16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderLightbulb16x16
			{
				get { return GetImage( FOLDERLIGHTBULB16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderLink16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderLink16x16
			{
				get { return GetImage( FOLDERLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderMagnify16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderMagnify16x16
			{
				get { return GetImage( FOLDERMAGNIFY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderPage16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderPage16x16
			{
				get { return GetImage( FOLDERPAGE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderPageWhite16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderPageWhite16x16
			{
				// FOLDERPAGEWHITE16X16 and FOLDERPAGE16X16 share a prefix but are distinct keys.
				// Copying the line above when adding a Folder entry is an easy way to end up with
				// the wrong one.
				get { return GetImage( FOLDERPAGEWHITE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderPalette16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderPalette16x16
			{
				get { return GetImage( FOLDERPALETTE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderPicture16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderPicture16x16
			{
				get { return GetImage( FOLDERPICTURE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderStar16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderStar16x16
			{
				get { return GetImage( FOLDERSTAR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderTable16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderTable16x16
			{
				get { return GetImage( FOLDERTABLE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderUser16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderUser16x16
			{
				get { return GetImage( FOLDERUSER16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FolderWrench16x16 icons
			/// </summary>
			public static System.Drawing.Image FolderWrench16x16
			{
				get { return GetImage( FOLDERWRENCH16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Font16x16 icons
			/// </summary>
			public static System.Drawing.Image Font16x16
			{
				get { return GetImage( FONT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FontAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image FontAdd16x16
			{
				get { return GetImage( FONTADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FontDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image FontDelete16x16
			{
				get { return GetImage( FONTDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// FontGo16x16 icons
			/// </summary>
			public static System.Drawing.Image FontGo16x16
			{
				get { return GetImage( FONTGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Group16x16 icons
			/// </summary>
			public static System.Drawing.Image Group16x16
			{
				get { return GetImage( GROUP16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupAdd16x16
			{
				get { return GetImage( GROUPADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupDelete16x16
			{
				get { return GetImage( GROUPDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupEdit16x16
			{
				get { return GetImage( GROUPEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupError16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupError16x16
			{
				get { return GetImage( GROUPERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupGear16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupGear16x16
			{
				get { return GetImage( GROUPGEAR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupGo16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupGo16x16
			{
				get { return GetImage( GROUPGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupKey16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupKey16x16
			{
				get { return GetImage( GROUPKEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// GroupLink16x16 icons
			/// </summary>
			public static System.Drawing.Image GroupLink16x16
			{
				get { return GetImage( GROUPLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Heart16x16 icons
			/// </summary>
			public static System.Drawing.Image Heart16x16
			{
				get { return GetImage( HEART16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HeartAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image HeartAdd16x16
			{
				get { return GetImage( HEARTADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HeartDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image HeartDelete16x16
			{
				get { return GetImage( HEARTDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Help16x16 icons
			/// </summary>
			public static System.Drawing.Image Help16x16
			{
				get { return GetImage( HELP16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Hourglass16x16 icons
			/// </summary>
			public static System.Drawing.Image Hourglass16x16
			{
				get { return GetImage( HOURGLASS16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HourglassAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image HourglassAdd16x16
			{
				get { return GetImage( HOURGLASSADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HourglassDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image HourglassDelete16x16
			{
				get { return GetImage( HOURGLASSDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HourglassGo16x16 icons
			/// </summary>
			public static System.Drawing.Image HourglassGo16x16
			{
				get { return GetImage( HOURGLASSGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HourglassLink16x16 icons
			/// </summary>
			public static System.Drawing.Image HourglassLink16x16
			{
				get { return GetImage( HOURGLASSLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// House16x16 icons
			/// </summary>
			public static System.Drawing.Image House16x16
			{
				get { return GetImage( HOUSE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HouseGo16x16 icons
			/// </summary>
			public static System.Drawing.Image HouseGo16x16
			{
				get { return GetImage( HOUSEGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HouseLink16x16 icons
			/// </summary>
			public static System.Drawing.Image HouseLink16x16
			{
				get { return GetImage( HOUSELINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Html16x16 icons
			/// </summary>
			public static System.Drawing.Image Html16x16
			{
				get { return GetImage( HTML16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HtmlAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image HtmlAdd16x16
			{
				get { return GetImage( HTMLADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HtmlDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image HtmlDelete16x16
			{
				get { return GetImage( HTMLDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HtmlGo16x16 icons
			/// </summary>
			public static System.Drawing.Image HtmlGo16x16
			{
				get { return GetImage( HTMLGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// HtmlValid16x16 icons
			/// </summary>
			public static System.Drawing.Image HtmlValid16x16
			{
				get { return GetImage( HTMLVALID16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Image16x16 icons
			/// </summary>
			public static System.Drawing.Image Image16x16
			{
				// IMAGE16X16 here and IMAGES16X16 a few entries below differ by a single letter
				// and are separate keys. A slip between them still compiles and silently shows the
				// other icon.
				get { return GetImage( IMAGE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ImageAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image ImageAdd16x16
			{
				get { return GetImage( IMAGEADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ImageDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image ImageDelete16x16
			{
				get { return GetImage( IMAGEDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ImageEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image ImageEdit16x16
			{
				get { return GetImage( IMAGEEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// ImageLink16x16 icons
			/// </summary>
			public static System.Drawing.Image ImageLink16x16
			{
				get { return GetImage( IMAGELINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Images16x16 icons
			/// </summary>
			public static System.Drawing.Image Images16x16
			{
				// This property's name begins like the enclosing class Images. The typeof(Images)
				// in the getter still names the class, not this property, so the assembly argument
				// is unaffected.
				get { return GetImage( IMAGES16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Information16x16 icons
			/// </summary>
			public static System.Drawing.Image Information16x16
			{
				get { return GetImage( INFORMATION16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Ipod16x16 icons
			/// </summary>
			public static System.Drawing.Image Ipod16x16
			{
				get { return GetImage( IPOD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// IpodCast16x16 icons
			/// </summary>
			public static System.Drawing.Image IpodCast16x16
			{
				// The IpodCast entries use keys that start with IPODCAST, not IPOD alone.
				// Ipod16x16 and IpodCast16x16 are different keys even though one name contains the
				// other.
				get { return GetImage( IPODCAST16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// IpodCastAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image IpodCastAdd16x16
			{
				get { return GetImage( IPODCASTADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// IpodCastDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image IpodCastDelete16x16
			{
				get { return GetImage( IPODCASTDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// IpodSound16x16 icons
			/// </summary>
			public static System.Drawing.Image IpodSound16x16
			{
				get { return GetImage( IPODSOUND16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Joystick16x16 icons
			/// </summary>
			public static System.Drawing.Image Joystick16x16
			{
				get { return GetImage( JOYSTICK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// JoystickAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image JoystickAdd16x16
			{
				get { return GetImage( JOYSTICKADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// JoystickDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image JoystickDelete16x16
			{
				get { return GetImage( JOYSTICKDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// JoystickError16x16 icons
			/// </summary>
			public static System.Drawing.Image JoystickError16x16
			{
				get { return GetImage( JOYSTICKERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Key16x16 icons
			/// </summary>
			public static System.Drawing.Image Key16x16
			{
				get { return GetImage( KEY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyAdd16x16
			{
				get { return GetImage( KEYADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyDelete16x16
			{
				get { return GetImage( KEYDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyGo16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyGo16x16
			{
				get { return GetImage( KEYGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Keyboard16x16 icons
			/// </summary>
			public static System.Drawing.Image Keyboard16x16
			{
				// KEY16X16 and KEYBOARD16X16 share their first three letters only. The Keyboard
				// group is listed after the Key group because it sorts later, not because it
				// depends on it.
				get { return GetImage( KEYBOARD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyboardAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyboardAdd16x16
			{
				get { return GetImage( KEYBOARDADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyboardDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyboardDelete16x16
			{
				get { return GetImage( KEYBOARDDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// KeyboardMagnify16x16 icons
			/// </summary>
			public static System.Drawing.Image KeyboardMagnify16x16
			{
				get { return GetImage( KEYBOARDMAGNIFY16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Layers16x16 icons
			/// </summary>
			public static System.Drawing.Image Layers16x16
			{
				get { return GetImage( LAYERS16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Layout16x16 icons
			/// </summary>
			public static System.Drawing.Image Layout16x16
			{
				get { return GetImage( LAYOUT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutAdd16x16
			{
				get { return GetImage( LAYOUTADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutContent16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutContent16x16
			{
				get { return GetImage( LAYOUTCONTENT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutDelete16x16
			{
				get { return GetImage( LAYOUTDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutEdit16x16
			{
				get { return GetImage( LAYOUTEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutError16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutError16x16
			{
				get { return GetImage( LAYOUTERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutHeader16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutHeader16x16
			{
				get { return GetImage( LAYOUTHEADER16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutLink16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutLink16x16
			{
				get { return GetImage( LAYOUTLINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LayoutSidebar16x16 icons
			/// </summary>
			public static System.Drawing.Image LayoutSidebar16x16
			{
				get { return GetImage( LAYOUTSIDEBAR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Lightbulb16x16 icons
			/// </summary>
			public static System.Drawing.Image Lightbulb16x16
			{
				get { return GetImage( LIGHTBULB16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightbulbAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image LightbulbAdd16x16
			{
				get { return GetImage( LIGHTBULBADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightbulbDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image LightbulbDelete16x16
			{
				get { return GetImage( LIGHTBULBDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightbulbOff16x16 icons
			/// </summary>
			public static System.Drawing.Image LightbulbOff16x16
			{
				// LIGHTBULBOFF16X16 belongs to the Lightbulb group, which sorts before Lightning.
				// Both groups start with LIGHT, so check the full key when editing either.
				get { return GetImage( LIGHTBULBOFF16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Lightning16x16 icons
			/// </summary>
			public static System.Drawing.Image Lightning16x16
			{
				get { return GetImage( LIGHTNING16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightningAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image LightningAdd16x16
			{
				get { return GetImage( LIGHTNINGADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightningDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image LightningDelete16x16
			{
				get { return GetImage( LIGHTNINGDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LightningGo16x16 icons
			/// </summary>
			public static System.Drawing.Image LightningGo16x16
			{
				get { return GetImage( LIGHTNINGGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Link16x16 icons
			/// </summary>
			public static System.Drawing.Image Link16x16
			{
				get { return GetImage( LINK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkAdd16x16
			{
				get { return GetImage( LINKADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkBreak16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkBreak16x16
			{
				// LINKBREAK16X16 here and LOCKBREAK16X16 further down differ in only two letters
				// and map to different keys. Keep them matched to their own properties when
				// copying lines.
				get { return GetImage( LINKBREAK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkDelete16x16
			{
				get { return GetImage( LINKDELETE16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkEdit16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkEdit16x16
			{
				get { return GetImage( LINKEDIT16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkError16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkError16x16
			{
				get { return GetImage( LINKERROR16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LinkGo16x16 icons
			/// </summary>
			public static System.Drawing.Image LinkGo16x16
			{
				get { return GetImage( LINKGO16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// Lock16x16 icons
			/// </summary>
			public static System.Drawing.Image Lock16x16
			{
				get { return GetImage( LOCK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LockAdd16x16 icons
			/// </summary>
			public static System.Drawing.Image LockAdd16x16
			{
				get { return GetImage( LOCKADD16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LockBreak16x16 icons
			/// </summary>
			public static System.Drawing.Image LockBreak16x16
			{
				// This is the last entry in the D to L range. Names that sort after Lock do not
				// belong in this block, so the alphabetical order stays intact.
				get { return GetImage( LOCKBREAK16X16, typeof( Images ).Assembly ); }
			}

			/// <value>
			/// LockDelete16x16 icons
			/// </summary>
			public static System.Drawing.Image LockDelete16x16
			{
				get { return GetImage( LOCKDELETE16X16, typeof( Images ).Assembly ); }
			}
		}
		#endregion
	}
}
