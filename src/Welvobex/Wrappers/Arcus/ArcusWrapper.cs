using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// The library is loaded once per instance. Each call creates its own native object and clears
    /// and deletes it before returning.
    /// </summary>
    public class ArcusWrapper
    {
        #region Properties
        private string dllPath { get; set; }
        /// <summary>
        /// The terminal's ini folder, where the library reads that terminal's settings. Blank
        /// means the calls run in the current working folder.
        /// </summary>
        private string iniFolder { get; set; } = "";
        /// <summary>
        /// Zero means the library is not loaded; Ping and the finalizer both check this.
        /// </summary>
        private nint dllHandle { get; set; } = IntPtr.Zero;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate nint ArcusITPosCreate();
        /// <summary>
        /// Create, clear and delete are bound in the constructor. The other entry points are bound
        /// on first use and stay null if the export is absent.
        /// </summary>
        private ArcusWrapper.ArcusITPosCreate f_create = null;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate nint ArcusITPosClear(nint pClassNameObject);
        private ArcusWrapper.ArcusITPosClear f_clear = null;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate int ArcusITPosRunCmd(nint pClassNameObject, byte[] key, byte[] value, int len);
        private ArcusWrapper.ArcusITPosRunCmd f_runcmd = null;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate nint ArcusITPosDelete(nint pClassNameObject);
        private ArcusWrapper.ArcusITPosDelete f_delete = null;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate int ArcusITPosSet(nint pClassNameObject, byte[] key, byte[] value, int len);
        private ArcusWrapper.ArcusITPosSet f_set = null;
        
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate int ArcusITPosGet(nint pClassNameObject, byte[] key, byte[] value, int len);
        private ArcusWrapper.ArcusITPosGet f_get = null;

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate int ArcusITPosRun(nint pClassNameObject, int cmd);
        private ArcusWrapper.ArcusITPosRun f_run = null;

        public enum ArcusOps
        {
            Pay = 1,
            CancelLast = 2,
            Refund = 3,
            Cancel = 4,
            XReportFull = 7,
            XReportShort = 8,
            Balance = 25,
            LastSlipCopy = 60,
            SlipCopy = 62,
            ShowMenu = 98
        }

        /// <summary>
        /// Ping and CallArcusOper also return -1 when the native object cannot be created, so that
        /// case reads the same as OperationError.
        /// </summary>
        public enum ArcusResults
        {
            ConnectionError = -2,
            OperationError = -1,
            Success = 0,
        }
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Throws if the path is blank or the library fails to load. A missing export only leaves
        /// its delegate null; a later call through it throws inside the try blocks, and the method
        /// returns -1.
        /// </summary>
        public ArcusWrapper(string dll_path = "")
        {
            if (string.IsNullOrWhiteSpace(dll_path))
            {
                throw new InvalidOperationException(ua.vf.B());
            }
            dllPath = dll_path;
            dllHandle = NativeLibraryWrapper.LoadLibrary(dllPath);
            if (dllHandle == IntPtr.Zero)
            {
                throw new InvalidOperationException(ua.vf.B());
            }
            f_create = GetITPosCreate();
            f_clear = GetITPosClear();
            f_delete = GetITPosDelete();
        }

        /// <summary>
        /// As the one-argument form, for the terminal whose ini folder is given: the library's
        /// calls run with that folder as the working folder. A folder that does not exist makes
        /// them return -1.
        /// </summary>
        public ArcusWrapper(string dll_path, string ini_folder) : this(dll_path)
        {
            iniFolder = ini_folder;
        }

        /// <summary>
        /// The library is freed only in the finalizer, so delegates taken from this instance must
        /// not be used after it is collected.
        /// </summary>
        ~ArcusWrapper()
        {
            if (dllHandle != IntPtr.Zero)
            {
                NativeLibraryWrapper.FreeLibrary(dllHandle);
            }
        }
        #endregion

        #region Function Delegates
        /// <summary>
        /// Returns null when the export is not found; the other getters below behave the same way.
        /// </summary>
        private ArcusITPosCreate GetITPosCreate()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.b());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosCreate)) as ArcusITPosCreate;
            }
            return null;
        }

        private ArcusITPosClear GetITPosClear()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.C());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosClear)) as ArcusITPosClear;
            }
            return null;
        }

        private ArcusITPosDelete GetITPosDelete()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.c());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosDelete)) as ArcusITPosDelete;
            }
            return null;
        }

        private ArcusITPosRunCmd GetITPosRunCmd()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.D());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosRunCmd)) as ArcusITPosRunCmd;
            }
            return null;
        }

        private ArcusITPosGet GetITPosGet()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.d());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosGet)) as ArcusITPosGet;
            }
            return null;
        }

        private ArcusITPosSet GetITPosSet()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.E());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosSet)) as ArcusITPosSet;
            }
            return null;
        }

        private ArcusITPosRun GetITPosRun()
        {
            nint funcPtr = NativeLibraryWrapper.GetProcAddress(dllHandle, ua.vf.e());
            if (funcPtr != IntPtr.Zero)
            {
                return Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(ArcusITPosRun)) as ArcusITPosRun;
            }
            return null;
        }
        #endregion

        #region Working Folder
        /// <summary>
        /// Makes the ini folder the working folder and returns the one it replaces, or null when
        /// no folder is set.
        /// </summary>
        private string EnterIniFolder()
        {
            if (string.IsNullOrWhiteSpace(iniFolder))
            {
                return null;
            }
            string previousFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = iniFolder;
            return previousFolder;
        }

        private void LeaveIniFolder(string previousFolder)
        {
            if (previousFolder != null)
            {
                Environment.CurrentDirectory = previousFolder;
            }
        }
        #endregion

        /// <summary>
        /// Returns the native result of the ping command. Returns -1 if the library is not loaded,
        /// no object could be created, or any call throws.
        /// </summary>
        public int Ping()
        {
            int iPing = -1;
            if (dllHandle != IntPtr.Zero)
            {
                nint handle = IntPtr.Zero;
                string previousFolder = null;

                try
                {
                    previousFolder = EnterIniFolder();
                    handle = f_create();
                    if (handle == IntPtr.Zero)
                    {
                        return -1;
                    }
                    if (f_runcmd == null)
                    {
                        f_runcmd = GetITPosRunCmd();
                    }
                    // GetASCIIBytes adds no terminating zero, and the length is passed as -1.
                    iPing = f_runcmd(handle, (ua.vf.F()).GetASCIIBytes(), (ua.vf.f()).GetASCIIBytes(), -1);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Clear runs before delete on every path, including early returns and
                    // exceptions.
                    if (handle != IntPtr.Zero)
                    {
                        f_clear(handle);
                        f_delete(handle);
                    }
                    LeaveIniFolder(previousFolder);
                }

            }

            return iPing;
        }

        /// <summary>
        /// Sets the request fields, runs the operation, then reads every response property into
        /// outParams. An Operation of zero or less skips everything and returns -1. If anything
        /// outside the per-field reads throws, the current iResult is returned.
        /// </summary>
        public int CallArcusOper(ArcusOps Operation, ArcusRequest inParams, ArcusResponse outParams)
        {
            int iResult = -1;
            if (Operation > 0)
            {
                nint handle = IntPtr.Zero;
                string previousFolder = null;
                try
                {
                    previousFolder = EnterIniFolder();
                    handle = f_create();
                    if (handle == IntPtr.Zero)
                    {
                        return -1;
                    }
                    if (inParams != null)
                    {
                        if (f_set == null)
                        {
                            f_set = GetITPosSet();
                        }
                        // GetProperties includes public properties inherited from ArcusParams.
                        // Properties marked NonSerialized are not sent.
                        PropertyInfo[] inProperties = typeof(ArcusRequest).GetProperties();
                        foreach (var inProperty in inProperties)
                        {
                            if (!inProperty.GetArcusNonSerialized())
                            {
                                if (inProperty.GetValue(inParams) != null)
                                {
                                    string str = inProperty.GetValue(inParams).ToString();
                                    // Int properties are never null, so a zero amount is sent
                                    // unless its text is empty or equals the vf.G() value.
                                    if (str.Length > 0 && str != ua.vf.G())
                                        f_set(handle, inProperty.GetArcusFieldName().GetASCIIBytes(), inProperty.GetValue(inParams).GetASCIIBytes(), -1);
                                }
                            }
                        }
                    }
                    if (f_run == null)
                    {
                        f_run = GetITPosRun();
                    }
                    // The run result is kept, and the response fields are read whether or not it
                    // signals success.
                    iResult = f_run(handle, (int)Operation);
                    if (f_get == null)
                    {
                        f_get = GetITPosGet();
                    }
                    // Every public ArcusResponse property receives a string here, inherited ones
                    // included; NonSerialized is not checked on this side.
                    PropertyInfo[] outProperties = typeof(ArcusResponse).GetProperties();
                    foreach (var outProperty in outProperties)
                    {
                        object objText;
                        try
                        {
                            // The first call with a null buffer returns the size. The second fills
                            // a buffer one byte larger, and trailing '\0' characters are trimmed
                            // from the decoded text.
                            int iSize = f_get(handle, outProperty.GetArcusFieldName().GetASCIIBytes(), null, -1);
                            byte[] bytes = new byte[iSize + 1];
                            f_get(handle, outProperty.GetArcusFieldName().GetASCIIBytes(), bytes, bytes.Length);
                            // Encoding.Default is the system ANSI code page, not UTF-8.
                            objText = Encoding.Default.GetString(bytes).TrimEnd('\0');
                        }
                        catch (Exception error)
                        {
                            // A failed read stores the exception message in that field, and the
                            // remaining fields are still read.
                            objText = error.Message;
                        }
                        outProperty.SetValue(outParams, objText);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (handle != IntPtr.Zero)
                    {
                        f_clear(handle);
                        f_delete(handle);
                    }
                    LeaveIniFolder(previousFolder);
                }
            }
            return iResult;
        }

        /// <summary>
        /// CallArcusOper on a pool thread, with the same result.
        /// </summary>
        public Task<int> CallArcusOperAsync(ArcusOps Operation, ArcusRequest inParams, ArcusResponse outParams)
        {
            return Task.Run(() => CallArcusOper(Operation, inParams, outParams));
        }
    }
}
