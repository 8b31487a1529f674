#pragma warning disable 1591

namespace AgentWrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Collections;
    
    
    /// <summary>
    /// Indexes passed to IUpdate.QueryValue, which returns every property as a BSTR string, so
    /// values such as DownloadSize or Basketable have to be parsed by the caller.
    /// </summary>
    [Guid("2055AB87-85C0-4BB2-B3B3-D7D61B7317B4")]
    public enum UpdateProperty
    {
        
        Title = 0,
        
        DownloadUrl = 1,
        
        ProductCode = 2,
        
        DisplayVersion = 3,
        
        Id = 4,
        
        ProductName = 5,
        
        DownloadSize = 6,
        
        CommandLine = 7,
        
        TargetDir = 8,
        
        Details = 9,
        
        Description = 10,
        
        Category = 11,
        
        LocalFileName = 12,
        
        BasketPriority = 13,
        
        Basketable = 14,
        
        // The names 004's Updater uses, from a later version of the agent. Not checked against the
        // agent's type library: the content description is taken to be Description, and the
        // operation the next index.
        UPDATE_PROPERTY_CONTENT_DESCRIPTION = Description,
        
        /// <summary>
        /// The alias above shares the value 10 with Description, so Enum.ToString or Enum.GetName
        /// on 10 may return either name, and code should not depend on which one appears. This
        /// entry goes one past Basketable at 14, and QueryValue passes 15 through unchanged as its
        /// prop argument.
        /// </summary>
        UPDATE_PROPERTY_OPERATION = 15,
    }
    
    /// <summary>
    /// Every value after unknown is a single bit, so values can be OR-ed into one int, for example
    /// infoProduct | infoPartner gives 10. The enum has no Flags attribute, so ToString on such a
    /// combination prints the number rather than the names. SetMessageFilter takes its allowed
    /// types as a plain int, nTypesAllowed.
    /// </summary>
    public enum MessageType
    {
        
        /// <summary>
        /// Zero is not a bit, so OR-ing it into a mask changes nothing, and it cannot be detected
        /// with a bitwise AND.
        /// </summary>
        unknown = 0,
        
        infoSoftwareUpdate = 1,
        
        infoProduct = 2,
        
        infoCompany = 4,
        
        infoPartner = 8,
        
        autoSoftwareUpdate = 16,
        
        endInstallSoftwareUpdate = 32,
        
        installSoftwareUpdate = 64,
    }
    
    /// <summary>
    /// Each value is a distinct bit from 1 to 8 and there is no zero member, so default(RunStyle)
    /// is 0 and matches no name.
    /// </summary>
    [Guid("49B4ED8D-181E-49F3-B172-355BEB674250")]
    public enum RunStyle
    {
        
        DonotAskAtAll = 1,
        
        AskBeforeDownload = 2,
        
        AskBeforeInstall = 4,
        
        /// <summary>
        /// This is its own bit, 8, and not the union 2 | 4 = 6 of the two entries above it.
        /// </summary>
        AskBeforDownloadAndInstall = 8,
    }
    
    /// <summary>
    /// Unlike the other enums here, these are sequential numbers rather than bits, so OR-ing them
    /// gives another member, for example 1 | 2 = 3 = UICustom.
    /// </summary>
    [Guid("D119AB94-51FD-4058-9482-A7D052832491")]
    public enum UIStyle
    {
        
        UIWizard = 1,
        
        UIWeb = 2,
        
        UICustom = 3,
    }
    
    /// <summary>
    /// The values are Windows locale identifiers (LCIDs). IAgentEx reads and writes them per
    /// product through get_LanguageID and set_LanguageID, while AppViewEx2 and ILauncher.Execute
    /// take the language as a plain int, so a cast is needed between the two forms.
    /// </summary>
    [Guid("2E267012-DABC-4CC2-9D85-1FFC8D916D89")]
    public enum LanguageCode
    {
        
        Basque = 1069,
        
        Bulgarian = 1026,
        
        Catalan = 1027,
        
        Croatian = 1050,
        
        Czech = 1029,
        
        Danish = 1030,
        
        Dutch = 1043,
        
        English = 1033,
        
        Finnish = 1035,
        
        FrenchFrance = 1036,
        
        FrenchCanada = 3084,
        
        German = 1031,
        
        Greek = 1032,
        
        Hungarian = 1038,
        
        Italian = 1040,
        
        Norwegian = 1044,
        
        Polish = 1045,
        
        PortugueseBrazil = 1046,
        
        PortuguesePortugal = 2070,
        
        Romanian = 1048,
        
        Slovak = 1051,
        
        Slovenian = 1060,
        
        SerbianCyrillic = 2074,
        
        Spanish = 1034,
        
        Swedish = 1053,
        
        ChineseTraditional = 1028,
        
        ChineseSimplified = 2052,
        
        Indonesian = 1057,
        
        Japanese = 1041,
        
        Korean = 1042,
        
        Russian = 1049,
        
        Thai = 1054,
        
        Turkish = 1055,
    }
    
    /// <summary>
    /// The values 1, 4, 8 and 16 are distinct bits. AppUpdate and AppView default their RunType
    /// argument to AppStart when a C# caller omits it, while AppViewEx and AppViewEx2 require it.
    /// </summary>
    [Guid("AC1C8166-C137-4270-A12F-EDF6012C8B6E")]
    public enum RunType
    {
        
        AppStart = 1,
        
        EndOfInstall = 4,
        
        AppMenu = 8,
        
        BeginInstall = 16,
        
        // The name 004's Updater uses, taken to be AppStart (AppUpdate's default); not checked
        // against the agent's type library.
        RUN_TYPE_NOW = AppStart,
    }
    
    /// <summary>
    /// Nearly every call takes a ProductCode BSTR that selects the product it acts on. As a
    /// ComImport interface without an InterfaceType attribute, it is treated as dual, so its vtable
    /// slots follow IAgent3's members in declaration order. Reordering or inserting members
    /// therefore breaks calls, whatever the DispIds say.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("580E3E99-645C-4500-88A8-0B02042C02F6")]
    [ComImport()]
    public interface IAgentEx : IAgent3
    {
        
        [DispId(1)]
        bool HasMessages([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(2)]
        void DisplayMessages([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Messages GetMessages([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(4)]
        void SetMessageFilter([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] int nTypesAllowed);
        
        [DispId(5)]
        void SetScheduleInterval([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] int nDays);
        
        [DispId(6)]
        int GetScheduleInterval([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(7)]
        void DisplayScheduledMessages([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(8)]
        bool HasIntervalElapsed([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(9)]
        bool IsConnected();
        
        [DispId(10)]
        bool CanConnect();
        
        [DispId(11)]
        void Register([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] [MarshalAs(UnmanagedType.BStr)] string ProductVersion);
        
        [DispId(12)]
        void Unregister([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        /// <summary>
        /// Optional parameter defaults are compiled into each call site, so C# callers that omit
        /// them send false, 0 and 0. Changing these defaults only affects code that is recompiled
        /// against this assembly.
        /// </summary>
        [DispId(13)]
        bool AutoUpdate([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] bool bSilent = false, [In()] int nOptions = 0, [In()] int nExtraInfo = 0);
        
        [DispId(14)]
        void CancelAutoUpdate();
        
        [DispId(21)]
        void SetUserData([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] [MarshalAs(UnmanagedType.BStr)] string key, [In()] [MarshalAs(UnmanagedType.BStr)] string value);
        
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserData([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        [DispId(23)]
        void AppUpdate([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] RunType RunType = RunType.AppStart);
        
        [DispId(24)]
        bool CheckVersion([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, int reserved);
        
        [DispId(25)]
        void AppView([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, [In()] RunType RunType = RunType.AppStart, [In()] int nExtraInfo = 0);
        
        [DispId(26)]
        void RegisterEx([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] [MarshalAs(UnmanagedType.BStr)] string ProductVersion, [In()] [MarshalAs(UnmanagedType.BStr)] string Server);
        
        [DispId(27)]
        void SetHost([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] [MarshalAs(UnmanagedType.BStr)] string HostURL);
        
        [DispId(28)]
        bool IsConnectedEx([MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(29)]
        void AppViewEx([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, RunType nType, [MarshalAs(UnmanagedType.BStr)] string host, int nExtraInfo);
        
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Updates EnumUpdates([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(32)]
        void ResetLastCheckPerformed([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        /// <summary>
        /// get_UpdateMode and set_UpdateMode share DispId 33 because they are the get and put
        /// accessors of one COM property that takes ProductCode as an index. C# cannot declare such
        /// a property, so the accessors appear as methods, and the mode travels as an int.
        /// </summary>
        [DispId(33)]
        int get_UpdateMode([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(33)]
        void set_UpdateMode([In()] [MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] int bEnable);
        
        /// <summary>
        /// DispId 34 is shared by these two methods in the same way, forming one LanguageID
        /// property indexed by product code.
        /// </summary>
        [DispId(34)]
        LanguageCode get_LanguageID([MarshalAs(UnmanagedType.BStr)] string ProductCode);
        
        [DispId(34)]
        void set_LanguageID([MarshalAs(UnmanagedType.BStr)] string ProductCode, [In()] LanguageCode pVal);
        
        [DispId(35)]
        void AppViewEx2([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, RunType nType, [MarshalAs(UnmanagedType.BStr)] string host, int language, int nExtraInfo);
        
        /// <summary>
        /// IUpdate declares a method with the same name and parameter, so a launcher can be set on
        /// the agent object or on a single update object.
        /// </summary>
        [DispId(36)]
        void SetLauncherInterface([In()] [MarshalAs(UnmanagedType.Interface)] ILauncher pVal);
    }
    
    /// <summary>
    /// Extends IMessage, whose members come first in the vtable, so the declaration order here must
    /// be kept as it is.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("32194DC2-DE36-437D-9B94-F38A2DCC1120")]
    [ComImport()]
    public interface IUpdate : IMessage
    {
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string QueryValue([In()] UpdateProperty prop);
        
        [DispId(5)]
        void CancelUpdate();
        
        /// <summary>
        /// Bool parameters and return values in these COM interfaces marshal as VARIANT_BOOL by
        /// default, so the agent's nonzero true arrives as true.
        /// </summary>
        [DispId(6)]
        bool Download(bool bSilent);
        
        [DispId(7)]
        void Execute();
        
        [DispId(8)]
        void DownloadAndExecute();
        
        [DispId(9)]
        void ExecuteEx([MarshalAs(UnmanagedType.BStr)] string location);
        
        [DispId(14)]
        void DisconnectandContinueDownloading();
        
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription(int LanguageID);
        
        [DispId(16)]
        bool DownloadEx(bool bSilent, [In()] bool bBackground, [In()] [MarshalAs(UnmanagedType.BStr)] string Destination);
        
        [DispId(17)]
        bool IsNextUse();
        
        [DispId(18)]
        bool IsSoftwareUpdate();
        
        [DispId(19)]
        bool IsInfoUpdate();
        
        [DispId(20)]
        void Complete([In()] bool bDeleteLocalFile);
        
        [DispId(21)]
        void SetLauncherInterface([In()] [MarshalAs(UnmanagedType.Interface)] ILauncher pVal);
    }
    
    /// <summary>
    /// The only member is the standard COM enumerator at DispId -4. The custom marshaler wraps the
    /// returned IEnumVARIANT as an IEnumerator so that foreach works, and the new modifier hides
    /// IEnumerable.GetEnumerator so that this marshaled version is the one bound.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("7914B3CD-E8F0-4CE2-8E25-BF4B09ABE396")]
    [ComImport()]
    public interface IMessages : IEnumerable
    {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, " +
            "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Follows the same pattern as IMessages. Items come out of the enumerator as object and must
    /// be cast to the interface the caller wants.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("B41D9DC0-86F7-4EFF-80A6-277DB7E4D3CF")]
    [ComImport()]
    public interface IUpdates : IEnumerable
    {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, " +
            "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Imported coclass: new UpdateClass() asks COM to create the class with this GUID, and the
    /// runtime binds the extern methods to the object's interfaces, so their signatures must match
    /// IUpdate exactly. ComSourceInterfaces names the event interface behind _IUpdateEvents_Event,
    /// in a list string that ends with two null characters.
    /// </summary>
    [Guid("F6DB033F-1F01-47a8-819C-7AAB9531EEED")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AgentWrapper._IUpdateEvents\0\0")]
    [ComImport()]
    public class UpdateClass : IUpdate, Update, _IUpdateEvents_Event
    {
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string QueryValue([In()] UpdateProperty prop);
        
        [DispId(5)]
        public virtual extern void CancelUpdate();
        
        [DispId(6)]
        public virtual extern bool Download(bool bSilent);
        
        [DispId(7)]
        public virtual extern void Execute();
        
        [DispId(8)]
        public virtual extern void DownloadAndExecute();
        
        [DispId(9)]
        public virtual extern void ExecuteEx([MarshalAs(UnmanagedType.BStr)] string location);

        [DispId(14)]
        public virtual extern void DisconnectandContinueDownloading();
        
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorDescription(int LanguageID);

        [DispId(16)]
        public virtual extern bool DownloadEx(bool bSilent, [In()] bool bBackground, [In()] [MarshalAs(UnmanagedType.BStr)] string Destination);

        [DispId(17)]
        public virtual extern bool IsNextUse();

        [DispId(18)]
        public virtual extern bool IsSoftwareUpdate();

        [DispId(19)]
        public virtual extern bool IsInfoUpdate();

        [DispId(20)]
        public virtual extern void Complete([In()] bool bDeleteLocalFile);
        
        [DispId(21)]
        public virtual extern void SetLauncherInterface([In()] [MarshalAs(UnmanagedType.Interface)] ILauncher pVal);
    }

    /// <summary>
    /// Declares only GetEnumerator, using the same DispId and marshaler as IMessages, so
    /// enumerating an instance directly behaves like enumerating it through the interface.
    /// </summary>
    [Guid("EAF58340-102E-4D4D-BAE2-298C654678AF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MessagesClass : IMessages, Messages, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, " +
            "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Counterpart of MessagesClass for update collections. Like the other coclasses, new creates
    /// it through its GUID.
    /// </summary>
    [Guid("d58caa1e-3acc-43fb-a435-305b91a49fb2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UpdatesClass : IUpdates, Updates, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, " +
            "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Declared IUnknown-only, so calls reach it purely through the vtable and the DispId plays no
    /// part in them. Despite the FDual type-library flag, no IDispatch methods are part of its
    /// layout here. An object implementing it can be passed to either SetLauncherInterface method.
    /// </summary>
    [Guid("680D3E90-645C-4500-88A8-0B02052C02F6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ILauncher
    {
        /// <summary>
        /// An implementation must keep this parameter order and marshaling, because callers reach
        /// the method by slot position. The strings travel as BSTRs and bSilent travels as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610678272)]
        void Execute([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, bool bSilent, [MarshalAs(UnmanagedType.BStr)] string executable, [MarshalAs(UnmanagedType.BStr)] string CommandLine, int language, int nExtraInfo);
    }
}

#pragma warning restore 1591
