using System;

namespace Caltanex.IO
{
    /// <summary>
    /// The methods are bound by vtable slot, so their order here must match the native interface,
    /// and reordering or inserting a method calls the wrong entry. WriteMultiple returns its
    /// HRESULT as an int; the other methods turn a failing HRESULT into an exception.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00000138-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IPropertyStorage
    {
        // STDMETHOD(ReadMultiple)( ULONG cpspec, const PROPSPEC rgpspec[], PROPVARIANT rgpropvar[] ) PURE;
        void ReadMultiple([System.Runtime.InteropServices.In()] System.Int32 cpspec,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref PROPSPEC rgpspec,
            out Variant rgpropvar);
        //STDMETHOD(WriteMultiple)( ULONG cpspec, const PROPSPEC rgpspec[], const PROPVARIANT rgpropvar[], PROPID propidNameFirst ) PURE;
        [System.Runtime.InteropServices.PreserveSig()]
        int WriteMultiple([System.Runtime.InteropServices.In()] System.Int32 cpspec,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref PROPSPEC rgpspec,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()] ref Variant rgpropvar,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Optional()] System.Int32 propidNameFirst);
        //STDMETHOD(DeleteMultiple)( ULONG cpspec, const PROPSPEC rgpspec[] ) PURE;
        void DeleteMultiple([System.Runtime.InteropServices.In()] System.Int32 cpspec,
            [System.Runtime.InteropServices.In()] ref PROPSPEC rgpspec);
        //STDMETHOD(ReadPropertyNames)(ULONG cpropid, const PROPID rgpropid[],LPWSTR rglpwstrName[]) PURE;
        void ReadPropertyNames([System.Runtime.InteropServices.In()] System.Int32 cpropid,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()] ref System.Int32 rgpropid,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref System.String rglpwstrName);
        //STDMETHOD(WritePropertyNames)( ULONG cpropid, const PROPID rgpropid[], const LPWSTR rglpwstrName[]) PURE;
        void WritePropertyNames([System.Runtime.InteropServices.In()] System.Int32 cpropid,
            [System.Runtime.InteropServices.In()] ref System.Int32 rgpropid,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref System.String rglpwstrName);
        //STDMETHOD(DeletePropertyNames)(ULONG cpropid, const PROPID rgpropid[]) PURE;
        void DeletePropertyNames([System.Runtime.InteropServices.In()] System.Int32 cpropid,
            [System.Runtime.InteropServices.In()] ref System.Int32 rgpropid);
        //STDMETHOD(Commit)( DWORD grfCommitFlags ) PURE;
        void Commit([System.Runtime.InteropServices.In()] Storage.CommitFlags grfCommitFlags);
        //STDMETHOD(Revert)() PURE;
        void Revert();
        //STDMETHOD(Enum)( IEnumSTATPROPSTG** ppenum ) PURE;
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumSTATPROPSTG Enum();
        //STDMETHOD(SetTimes)(const FILETIME *pctime, const FILETIME *patime, const FILETIME *pmtime) PURE;
        void SetTimes([System.Runtime.InteropServices.In()] ref System.Int64 pctime,
            [System.Runtime.InteropServices.In()] ref System.Int64 patime,
            [System.Runtime.InteropServices.In()] ref System.Int64 pmtime);
        //STDMETHOD(SetClass)(REFCLSID clsid) PURE;
        void SetClass([System.Runtime.InteropServices.In()] ref System.Guid clsid);
        //STDMETHOD(Stat)( STATPROPSETSTG* pstatpsstg ) PURE;
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        StatPropSetStg Stat();
    }
    enum MoveFlags
    {
        STGMOVE_MOVE,
        STGMOVE_COPY,
        STGMOVE_SHALLOWCOPY
    }
    /// <summary>
    /// Name_Or_ID holds a string pointer when ulKind is PRSPEC_LPWSTR and a property ID when it is
    /// PRSPEC_PROPID. The 4-byte kind comes first.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
        CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    struct PROPSPEC
    {
        public PRPSPEC ulKind;
        public System.IntPtr Name_Or_ID;
    }
    enum PRPSPEC
    {
        PRSPEC_LPWSTR = 0,
        PRSPEC_PROPID = 1,
        PRSPEC_INVALID = -1
    }
    enum STGFMT
    {
        STGFMT_STORAGE = 0,
        STGFMT_FILE = 3,
        STGFMT_ANY = 4,
        STGFMT_DOCFILE = 5
    }
    /// <summary>
    /// The two 16-bit fields put ulSectorSize at offset 4. pwcsTemplateFile is marshaled as a
    /// pointer to a UTF-16 string.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 12,
        CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    struct STGOPTIONS
    {
        [System.Runtime.InteropServices.FieldOffset(0)] public System.Int16 usVersion;
        [System.Runtime.InteropServices.FieldOffset(2)] public System.Int16 reserved;
        [System.Runtime.InteropServices.FieldOffset(4)] public System.Int32 ulSectorSize;
        [System.Runtime.InteropServices.FieldOffset(8)]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public System.String pwcsTemplateFile;
    }
}

namespace Caltanex.MathEx
{
    public enum DistanceUnits
    {
        Kilometers,
        Miles
    }
}

namespace Caltanex.Text
{
    /// <summary>
    /// Numbering starts at 1, so 0, the default of an unset field, matches no address or name part.
    /// PhoneParts instead uses 0 for All.
    /// </summary>
    public enum AddressParts { Street = 1, Street2, City, Prov, Postal, Country,
        // Other names the callers use for the same parts.
        Street1 = Street, Line1 = Street, Address = Street, Address1 = Street,
        Line2 = Street2, Address2 = Street2,
        CityState = City, CityTown = City,
        State = Prov, StateProv = Prov, StateProvince = Prov,
        PostalCode = Postal, PostalZipCode = Postal, PostCode = Postal, Zip = Postal, ZipCode = Postal,
        CountryName = Country, CountryCode = Country,
        // The city line read as "City, State ZIP" (see Parse.Address), and lines by number.
        CityStateZIP, CityStateZip = CityStateZIP, AddressLine1, AddressLine2, AddressLine3, AddressLine4, AddressLine6 }
    public enum NameParts { FirstName = 1, LastName, Initial, Salutation, Suffix,
        // Other names the callers use for the same parts.
        First = FirstName, FirstWord = FirstName, Name = FirstName,
        Last = LastName, LastWord = LastName,
        Middle = Initial, MiddleInitial = Initial, MiddleWords = Initial,
        Title = Salutation, Prefix = Salutation, Nickname = Salutation,
        Generation = Suffix,
        // First name and initial, with a space between them.
        FirstAndMiddle }
    public enum PhoneParts { All = 0, PhoneNumber = 1, Extension, AreaCode, CityCode, UID, CountryCode }
}

namespace Caltanex.WindowsInstaller
{
    /// <summary>
    /// The halves form one 64-bit count, (HighDateTime &lt;&lt; 32) | LowDateTime, so High 1 and
    /// Low 0 give 4294967296. IPropertyStorage.SetTimes passes the same 8 bytes as an Int64.
    /// </summary>
    [CLSCompliant(false)]
    public struct FILETIME
    {
        public UInt32 LowDateTime;
        public UInt32 HighDateTime;
    }
    [CLSCompliant(false)]
    public enum MsiAdvertismentOptions : uint
    {
        None = 0,
        Instance = 1
    }
    [CLSCompliant(false)]
    public enum MsiAssemblyInfo : uint
    {
        NetAssembly = 0,
        Win32Assembly = 1
    }
    public enum MsiColInfoType
    {
        Names = 0,
        Types = 1
    }
    public enum MsiCondition
    {
        /// <summary>
        /// None and Error are nonzero too, so compare with True rather than testing for nonzero.
        /// </summary>
        False = 0,
        True = 1,
        None = 2,
        Error = 3
    }
    [FlagsAttribute()]
    public enum MsiControlAttribute
    {
        Visible = 0x00000001,
        Enabled = 0x00000002,
        Sunken = 0x00000004,
        Indirect = 0x00000008,
        Integer = 0x00000010,
        RTLRO = 0x00000020,
        RightAligned = 0x00000040,
        LeftScroll = 0x00000080,
        /// <summary>
        /// BiDi is 0xE0, and HasFlag(BiDi) is true only when all three bits are set.
        /// </summary>
        BiDi = (RTLRO | RightAligned | LeftScroll),
        /// <summary>
        /// Bits repeat across members because each bit means something different per control type.
        /// Progress95 equals MultiLine, and 0x00010000 is shared by Transparent, RemovableVolume,
        /// Sorted and ImageHandle, so a name read back from a value can be any of them.
        /// </summary>
        Transparent = 0x00010000,
        NoPrefix = 0x00020000,
        NoWrap = 0x00040000,
        FormatSize = 0x00080000,
        UsersLanguage = 0x00100000,
        MultiLine = 0x00001000,
        PasswordInput = 0x00200000,
        Progress95 = 0x00001000,
        RemovableVolume = 0x00010000,
        FixedVolume = 0x00020000,
        RemoteVolume = 0x00040000,
        CDRomVolume = 0x00080000,
        RAMDiskVolume = 0x00100000,
        FloppyVolume = 0x00200000,
        ShowRollbackCost = 0x00400000,
        Sorted = 0x00010000,
        ComboList = 0x00020000,
        ImageHandle = 0x00010000,
        PushLike = 0x00020000,
        Bitmap = 0x00040000,
        Icon = 0x00080000,
        FixedSize = 0x00100000,
        IconSize16 = 0x00200000,
        IconSize32 = 0x00400000,
        /// <summary>
        /// IconSize48 is 0x00600000, so a test for IconSize16 or IconSize32 alone also matches a
        /// 48-pixel setting.
        /// </summary>
        IconSize48 = (IconSize16 | IconSize32),
        HasBorder = 0x01000000
    }
    public enum MsiCostTree
    {
        SelfOnly = 0,
        Children = 1,
        Parents = 2,
        /// <summary>
        /// Reserved works out to 3 (0 | 1 | 2), the same value as Children | Parents.
        /// </summary>
        Reserved = SelfOnly | Children | Parents
    }
    public enum MsiCustomActionType
    {
        //type
        Dll = 0x00000001,
        /// <summary>
        /// The type uses the low three bits, and Install (7) contains the bits of Dll and Exe. Test
        /// the type by masking with 0x07 and comparing, not by bit tests. The source works the same
        /// way with the mask 0x30, where Property holds both source bits.
        /// </summary>
        Exe = 0x00000002,
        TextData = 0x00000003,
        JScript = 0x00000005,
        VBScript = 0x00000006,
        Install = 0x00000007,

        //source
        BinaryData = 0x00000000,
        /// <summary>
        /// Since BinaryData is zero, HasFlag or a bit test for it is always true; compare the
        /// masked source with zero instead.
        /// </summary>
        SourceFile = 0x00000010,
        Directory = 0x00000020,
        Property = 0x00000030,

        //execution scheduling flags
        Continue = 0x00000040,
        /// <summary>
        /// ClientRepeat (0x300) is FirstSequence | OncePerProcess, and Rollback and Commit share
        /// those same bits, so these names cannot be told apart from a value alone.
        /// </summary>
        Async = 0x00000080,
        FirstSequence = 0x00000100,
        OncePerProcess = 0x00000200,
        ClientRepeat = 0x00000300,
        InScript = 0x00000400,
        Rollback = FirstSequence,
        Commit = OncePerProcess,
        //execution mode with respect to impersonation
        //only valid with no-DLL Actions
        //ignored by the RunScript table implementation which
        //always impersonates the user
        NoImpersonate = 0x00000800,
        // terminal server awareness flags
        TSAware = 0x00004000,

        Type64BitScript = 0x00001000,
        HideTarget = 0x00002000
    }
    public enum MsiDbPersistMode
    {
        ReadOnly = 0,   //database is readonly, persist will error
        Transact = 1,   //database is open transacted
        Direct = 2,     //database is open direct
        Create = 3,     //create database file, fails if exists
        CreateDirect = 4, //create database file direct, fails if exists
        /// <summary>
        /// 8 shares no bit with modes 0 to 4.
        /// </summary>
        PatchFile = 8  //open database readonly as patch
    }
    public enum MsiDbState
    {
        Error = -1,
        Read = 0,
        Write = 1
    }
    [FlagsAttribute()]
    public enum MsiFeatureInstallState
    {
        /// <summary>
        /// With no zero member, default(MsiFeatureInstallState) and an unset field have no name.
        /// </summary>
        Advertised = 2,      // feature available but not installed
        Absent = 4,
        Local = 8,      // installed state
        Source = 16,     // run from source, CD or net
        Default = 32      // use default - favorLocal or favorSource
    }
    [FlagsAttribute()]
    public enum MsiInstallFeatureAttribute
    {
        FavorLocal = 0x00000001,      // favor local files
        FavorSource = 0x00000002,      // favor source files
        FollowParent = 0x00000004,      // force state of child features to track parent
        FavorAdvertise = 0x00000008,      // prefer advertise over local or source if parent is also advertised
        DisallowAdvertise = 0x00000010,      // disallow advertisement
        /// <summary>
        /// All is 0x1F and leaves out NounSupportedAdvertise (0x20).
        /// </summary>
        NounSupportedAdvertise = 0x00000020,      // advertisement is not supported by this feature, meaning that favor advertise 
        // is ignored and all children are marked as non-advertise.
        All = FavorLocal | FavorSource | FollowParent | FavorAdvertise | DisallowAdvertise
    }
    public enum MsiInstallLevel
    {
        Default = 0,
        Minimum = 1,       // levels of UI defined by author in the range 1-65535
        Maximum = 65535
    }
    [CLSCompliant(false)]
    [FlagsAttribute()]
    public enum MsiInstallLogMode : uint
    {
        None = 0,
        FatalExit = 1 << 0,
        Error = 1 << 1,
        Warning = 1 << 2,
        User = 1 << 3,
        Info = 1 << 4,
        /// <summary>
        /// Bit 5 (0x20) has no member.
        /// </summary>
        ResolveSource = 1 << 6,
        OutOfDiskSpace = 1 << 7,
        ActionStart = 1 << 8,
        ActionData = 1 << 9,
        CommonData = 1 << 11,
        PropertyDump = 1 << 10, // log only
        Verbose = 1 << 12,
        ExtraDebug = 1 << 13,

        // NT5.0 & Microsoft Installer 2.0
        Progress = 1 << 10,
        /// <summary>
        /// Progress, Initialize and Terminate reuse the bits of PropertyDump, Verbose and
        /// ExtraDebug (1 &lt;&lt; 10, 1 &lt;&lt; 12, 1 &lt;&lt; 13), so a value alone cannot tell a
        /// log option from a UI message filter.
        /// </summary>
        Initialize = 1 << 12,
        Terminate = 1 << 13,
        ShowDialog = 1 << 14,
        /// <summary>
        /// ExternalUI works out to 0x4F0F and leaves out Info, ResolveSource and OutOfDiskSpace.
        /// </summary>
        ExternalUI = FatalExit | Error | Warning | User
        | ActionStart | ActionData | CommonData | Progress
        | ShowDialog
    }

    /// <summary>
    /// Message types passed to external UI message handlers of installers.
    /// </summary>
    public enum MsiInstallMessage : long
    {
        /// <summary>
        /// Each type is its ordinal shifted left 24 bits, e.g. Progress = 10 &lt;&lt; 24 =
        /// 0x0A000000. The lower 24 bits of every member are zero, so mask a received value with
        /// 0xFF000000 before comparing. All members fit in 32 bits, matching the uint messageType
        /// of MsiInstallUIHandler.
        /// </summary>
        FatalExit = 0x00000000L,
        Error = 0x01000000L,
        Warning = 0x02000000L,
        User = 0x03000000L,
        Info = 0x04000000L,
        FilesInUse = 0x05000000L,
        ResolveSource = 0x06000000L,
        OutOfDiskSpace = 0x07000000L,
        ActionStart = 0x08000000L,
        ActionData = 0x09000000L,
        Progress = 0x0A000000L,
        CommonData = 0x0B000000L,
        Initialize = 0x0C000000L, // Expected return: IDOK
        Terminate = 0x0D000000L, // Expected return: IDOK
        ShowDialog = 0x0E000000L // Expected return: 0 - Failed / guiless, 1 - MsiDoActionStatus
    }
    public enum MsiInstallMode
    {
        /// <summary>
        /// These modes are negative so that they never collide with an install level or a
        /// nonnegative value.
        /// </summary>
        NoSourceResolution = -3, // Don't do source path resolution.  Consider all features Advertised
        NoDetection = -2, // Don't detect advertised or actually installed features.  Unresolved features are Absent
        Existing = -1, // Use actual reinstall mode for currently installed patches
        // Only valid if the product is already installed
        // If product is not installed, this returns ERROR_UNKNOWN_PRODUCT
        Default = 0 // Installs missing patches
        // Will not reinstall currently installed patches
    }
    public enum MsiInstallType
    {
        Default = 0x00,
        NetworkImage = 0x01,
        SingleInstance = 0x02
    }
    /// <summary>
    /// Native code keeps only a pointer to this delegate, so the managed instance must stay
    /// referenced while it is registered, or the garbage collector may reclaim it.
    /// </summary>
    [CLSCompliant(false)]
    public delegate int MsiInstallUIHandler(
    IntPtr context,
    uint messageType,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
    string message);

    [CLSCompliant(false)]
    public enum MsiInstallUILevel : uint
    {
        NoChange = 0,
        Default = 1,
        None = 2,
        Basic = 3,
        Reduced = 4,
        Full = 5,
        /// <summary>
        /// Levels 1 to 5 stay below 0x20, so the flags from 0x20 up can be OR-ed onto a level, e.g.
        /// Basic | ProgressOnly = 0x43.
        /// </summary>
        EndDialog = 0x00000080,
        ProgressOnly = 0x00000040,
        HideCancel = 0x00000020,
        SourceResOnly = 0x00000100
    }
    public enum MsiLogAttribute
    {
        Append = 0x00000001, // append to existing log file
        FlushEachLine = 0x00000002// flush and commit to disk for each line
    }
    [CLSCompliant(false)]
    public enum MsiOpenPackageFlags : uint
    {
        None = 0,
        IgnoreMachineState = 1
    }
    [CLSCompliant(false)]
    [FlagsAttribute]
    public enum MsiReinstallMode : uint
    {
        // Reinstall Settings
        Repair = 0x00000001, // Reinstall all files regardless of version 
        // Must be combined with file mode flags
        FileMissing = 0x00000002, // reinstall only if file is missing
        FileOlderVersion = 0x00000004, // reinstall if file missing or an older version
        FileEqualVersion = 0x00000008, // reinstall if file missing or equal or older version
        FileExact = 0x00000010, // reinstall if file missing or not exact version
        FileVerify = 0x00000020, // verify by file hash, reinstall if missing or corrupt
        FileReplace = 0x00000040, // unconditional file reinstall
        MachineData = 0x00000080, // validates machine-wide registry and shell information
        UserData = 0x00000100, // verifies user registry and shell information
        Shortcut = 0x00000200, // validates shortcuts owned by installer
        Package = 0x00000400  // rebinds all files safeguarded by SFP, fonts and assemblies
        // unprotected files will be reinstalled based on normal file logic
    }
    [FlagsAttribute]
    public enum MsiTransformError
    {
        None = 0,
        AddExistingRow = 0x1, // Add existing row
        DelMissingRow = 0x2, // Delete missing row
        AddExistingTable = 0x4, // Add existing table
        DelMissingTable = 0x8, // Delete missing table
        UpdateMissingRow = 0x10,// Update missing row
        ChangeCodePage = 0x20,// Change in the code page
        /// <summary>
        /// Bits 0x40 and 0x80 have no member.
        /// </summary>
        ViewTransform = 0x100// Error condition that can be suppressed when applying
    }
    public enum MsiUserInfoState
    {
        MoreData = -3,
        InvalidArg = -2,
        Unknown = -1,
        Absent = 0,
        Present = 1
    }
    [FlagsAttribute(), CLSCompliant(false)]
    public enum PlatformArchitecture : uint
    {
        /// <summary>
        /// Because Current is zero, HasFlag(Current) is always true; test for it by equality.
        /// </summary>
        Current = 0,
        X86 = 0x1,      //x86 architecture.
        IA64 = 0x2 //IA64 architecture.
    }
}

namespace System.Collections.Generic
{
    /// <summary>
    /// A <see cref="TreeTraversalDirection"/> object is used to trace the direction of traversal of tree collection objects.
    /// </summary>
    public enum TreeTraversalDirection { TopDown, BottomUp };
    /// <summary>
    /// A <see cref="TreeTraversalType"/> object is used to trace the traversal type of tree collection objects.
    /// </summary>
    public enum TreeTraversalType { DepthFirst, BreadthFirst };
}
