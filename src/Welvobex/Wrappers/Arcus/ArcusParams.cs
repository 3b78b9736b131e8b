using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Fields shared by requests and responses. ArcusWrapper sends and reads every public property,
    /// inherited ones included.
    /// </summary>
    public class ArcusParams
    {
        public string RRN { get; set; }
    }

    /// <summary>
    /// Field names and text for the native library, taken from ArcusFieldAttribute when a property
    /// carries one, else from the property itself.
    /// </summary>
    public static class ArcusParamsExtensions
    {
        public static string GetArcusFieldName(this PropertyInfo property)
        {
            ArcusFieldAttribute field = property.GetCustomAttribute<ArcusFieldAttribute>();
            return field == null || string.IsNullOrEmpty(field.Name) ? property.Name : field.Name;
        }

        public static bool GetArcusNonSerialized(this PropertyInfo property)
        {
            ArcusFieldAttribute field = property.GetCustomAttribute<ArcusFieldAttribute>();
            return field != null && field.NonSerialized;
        }

        public static byte[] GetASCIIBytes(this object value)
        {
            return value.ToString().GetASCIIBytes();
        }
    }

    /// <summary>
    /// Loads the terminal's native library and finds its exports.
    /// </summary>
    public static class NativeLibraryWrapper
    {
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);
    }
}
