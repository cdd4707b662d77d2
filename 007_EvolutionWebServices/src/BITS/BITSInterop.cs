using System;
using System.Runtime.InteropServices;

namespace Evolution.Web.Services.BITS
{
    // COM interop declarations of the Windows Background Intelligent Transfer Service (bits.idl),
    // with the members BITSJob and BackgroundCopyCallback call. Methods they do not call are kept out
    // as _VtblGap slots, so each declared method sits at its place in the interface. BITS is a Windows
    // service: elsewhere (Mono on Linux) creating BackgroundCopyManager fails.

    public delegate void JobComplete(object sender, EventArgs e);
    public delegate void JobProgress(object sender, ProgressEventArgs e);
    public delegate void JobError(object sender, JobErrorEventArgs e);

    [ComImport, Guid("4991D34B-80A1-4291-83B6-3328366B9097")]
    internal class BackgroundCopyManager
    {
    }

    [ComImport, Guid("5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IBackgroundCopyManager
    {
        void CreateJob([MarshalAs(UnmanagedType.LPWStr)] string DisplayName, BG_JOB_TYPE Type, out Guid pJobId, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyJob ppJob);
        void _VtblGap1_1(); // GetJob
        void EnumJobs(uint dwFlags, [MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyJobs ppEnum);
    }

    [ComImport, Guid("1AF4F612-3B71-466F-8F58-7B6F73AC57AD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IEnumBackgroundCopyJobs
    {
        void Next(uint celt, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyJob rgelt, out uint pceltFetched);
    }

    [ComImport, Guid("37668D37-507E-4160-9316-26306D150B12"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IBackgroundCopyJob
    {
        void _VtblGap1_1(); // AddFileSet
        void AddFile([MarshalAs(UnmanagedType.LPWStr)] string RemoteUrl, [MarshalAs(UnmanagedType.LPWStr)] string LocalName);
        void _VtblGap2_1(); // EnumFiles
        void Suspend();
        void Resume();
        void Cancel();
        void Complete();
        void _VtblGap3_2(); // GetId, GetType
        void GetProgress(out _BG_JOB_PROGRESS pVal);
        void _VtblGap4_1(); // GetTimes
        void GetState(out State pVal);
        void _VtblGap5_3(); // GetError, GetOwner, SetDisplayName
        void GetDisplayName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void _VtblGap6_4(); // SetDescription, GetDescription, SetPriority, GetPriority
        void SetNotifyFlags(uint Val);
        void _VtblGap7_1(); // GetNotifyFlags
        void SetNotifyInterface([MarshalAs(UnmanagedType.IUnknown)] object Val);
    }

    [ComImport, Guid("97EA99C7-0186-4AD4-8DF9-C5B4E0ED6B22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IBackgroundCopyCallback
    {
        void JobTransferred([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob);
        void JobError([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob, [MarshalAs(UnmanagedType.Interface)] IBackgroundCopyError pError);
        void JobModification([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob, uint dwReserved);
    }

    [ComImport, Guid("19C613A0-FCB8-4F28-81AE-897C3D078F81"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IBackgroundCopyError
    {
        void GetError(out BG_ERROR_CONTEXT pContext, [MarshalAs(UnmanagedType.Error)] out int pCode);
        void GetFile([MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyFile pVal);
    }

    [ComImport, Guid("01B7BD23-FB88-4A77-8490-5891D3E4653A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IBackgroundCopyFile
    {
        void _VtblGap1_1(); // GetRemoteName
        void GetLocalName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
    }

    internal enum BG_JOB_TYPE
    {
        BG_JOB_TYPE_DOWNLOAD = 0
    }

    internal enum BG_ERROR_CONTEXT
    {
        BG_ERROR_CONTEXT_GENERAL_QUEUE_MANAGER = 2,
        BG_ERROR_CONTEXT_QUEUE_MANAGER_NOTIFICATION = 3,
        BG_ERROR_CONTEXT_LOCAL_FILE = 4,
        BG_ERROR_CONTEXT_REMOTE_FILE = 5,
        BG_ERROR_CONTEXT_GENERAL_TRANSPORT = 6
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct _BG_JOB_PROGRESS
    {
        public ulong BytesTotal;
        public ulong BytesTransferred;
        public uint FilesTotal;
        public uint FilesTransferred;
    }

    /// <summary>
    /// The state of a BITS job (BG_JOB_STATE: BITS numbers its states from Queued = 0 to Cancelled = 8).
    /// </summary>
    public enum State
    {
    }
}
