/*
 * Holds the GUID strings used as COM identifiers in this library: one library id (LIBID), class
 * ids (CLSID_ prefix) and interface ids (GUID_ prefix). The class only carries constants and has
 * no behaviour. Because every member is a const, the values are fixed when the code is compiled,
 * and nothing here checks them for duplicates or format.
 */
namespace albelix
{
	/// <summary>
	/// No access modifier is given, so the class is internal and its constants are visible only
	/// within this assembly.
	/// </summary>
	class ComGuids
	{
		/// <summary>
		/// Library identifier. Unlike the others, it is written in lower case; System.Guid parsing
		/// ignores case, but a plain string comparison against another spelling of it would fail.
		/// </summary>
		public const string LIBID                    = "9e731081-5036-47ed-86a2-7108e45eb4bd";
		/// <summary>
		/// Class identifiers follow. Each should stay unique, because any lookup by one of these
		/// strings has to resolve to a single class.
		/// </summary>
		public const string CLSID_LAYOUTPLAN         = "2BC37BEE-C9C4-4b02-8022-E6E83E5DB505";
	
		public const string CLSID_SLABDEFINITION     = "3327CDF3-88D1-4424-96AB-1F7C93629DC8";
		public const string CLSID_REBARDEFINITION    = "907D8248-7833-4dd8-9D9E-28D7BE694760";
        public const string CLSID_REINFORCEMENTDEFINITION = "689D7E15-5E2C-4b0e-B183-394DCC64B3A5";
		public const string CLSID_SUPPORTDEFINITION  = "15B23F02-61C8-4036-9B87-C579BC64FD86";
		public const string CLSID_CONTOUR            = "C5F117E2-B43E-440b-9F21-BF35C92AE0EE";
		public const string CLSID_SLABENTITY         = "9C495244-0DE5-469c-B521-9FC4BECC35FC";
		public const string CLSID_SUPPORTENTITY      = "E4D95083-08D1-404a-BFB0-31570A6C5A55";
		public const string CLSID_GIRDERDEFINITION   = "B0761B65-8D6E-43b7-A562-3E7B4FD6F704";
		public const string CLSID_WELDINGPOINTDEFINITION  = "725253D7-AC75-4456-90FC-2659BDAE4CB8";

		/// <summary>
		/// Interface identifiers follow, one per interface name. The hex digits mix upper and lower
		/// case, so callers that compare them should parse them as Guid instead of comparing
		/// strings.
		/// </summary>
		public const string GUID_IOBJECT             = "084FC472-F880-4a32-A53C-592F354AA422";
        public const string GUID_IATTRIBUTE          = "F6A3604F-67A4-4bf0-9622-D3BBE5559D4B";
		public const string GUID_ILAYOUTPLAN         = "DC5FAAF6-2DE3-43e3-9A44-CF550E25F4BE";
		
		public const string GUID_IFLOOR              = "BFFC590F-EA6C-49e1-A66C-6AEA1C957E38";
		public const string GUID_IAREA               = "66787024-DDC0-41fc-AEEB-E252191938DD";

		public const string GUID_IOBJECTDEFINITION   = "B52626D1-2DDE-43dd-B561-02BDC15AA2D5";
		public const string GUID_IGEOMETRYDEFINITION = "F561C47A-457E-46ad-977D-0DA0AB1DFF27";
		public const string GUID_ISLABDEFINITION     = "BEAB6239-C9AF-417c-970E-86FA9E537E0F";
		public const string GUID_ISUPPORTDEFINITION  = "290703B5-7E9B-4df4-8D68-BF26E4E5FAAC";
		public const string GUID_ISUPPORTSIDE        = "66FE5238-6D31-4d44-94CF-F198BDD9E075";
        public const string GUID_IPOINT3D            = "736F0BC9-7EBC-42fb-A0CA-BA53E8B74916";
        public const string GUID_ICONTOUR			 = "7F4AC1AB-F057-4c36-872E-F6C6FFE0EE75";
        public const string GUID_ISUPPLEMENT		 = "71C67C2A-5E0D-4ba7-9C89-DEA750588675";

        /// <summary>
        /// Interface identifiers for entities, geometry parts, reinforcement and related items.
        /// </summary>
        public const string GUID_ICARGOENTITY        = "617E9CA2-64E6-426d-A1F0-2FF91D261630";
        public const string GUID_IENTITY             = "86F8B765-BE3C-483f-AC0C-E28B7494E2AC";
        public const string GUID_ILOCATION           = "2B10A87A-C3CD-4537-BB27-7BDEF735A46B";
		public const string GUID_ISLABENTITY		 = "BE9E90A0-707F-4535-BFFB-A3C861EA470D";
		public const string GUID_ISUPPORTENTITY      = "4BE4AF9C-73EB-4e7e-AFD0-160B4954A328";
        public const string GUID_ILINE               = "719FE2FA-0263-4607-B253-A44479A8BE9D";
        public const string GUID_IRECESS             = "F4D7FDDD-9C9E-4cfc-AEAE-1F0C79DE7940";
        public const string GUID_ICONTOURPOINT		 = "60821727-61DC-4252-B45F-B3A12894DE1D";
        public const string GUID_IREINFORCEMENTTYPE  = "671C0E54-78EE-4464-B668-F6A7891F5E35";
        public const string GUID_IREBAR              = "D547E59E-0D5F-4d05-8810-675D5E83DED0";

        /// <summary>
        /// Interface identifiers for girders, welding points, articles, measures and finishes.
        /// </summary>
        public const string GUID_IGIRDER             = "5C364D4E-A00C-4fcb-922D-0ED86009ADEE";
        public const string GUID_IWELDINGPOINT       = "8229E410-2D4D-43a1-B7BE-C820056F69D3";
        public const string GUID_IARTICLE            = "BFDB94B2-CDD4-4718-BD1D-0FC4B351B7A2";
        public const string GUID_IMEASURE            = "0112DEA6-319F-4E39-A632-11219E44C852";
        public const string GUID_IFINISH             = "56A5F83C-AF01-4A8B-8C5E-0A97D40C7A16";
	}
}
