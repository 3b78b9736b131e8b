using System;
using System.Data.SQLite;

namespace ZenviLor.Global
{
    /// <summary>
    /// Registered as the SQL scalar function MD5(x).
    /// </summary>
    [SQLiteFunction(Arguments = 1, FuncType = FunctionType.Scalar, Name = "MD5")]
    public class MD5 : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            // A non-text argument reaches MD5Hash as null through the "as" cast.
            return (args[0] as string).MD5Hash();
        }
    }

    [SQLiteFunction(Name = "UTF8CI", FuncType = FunctionType.Collation, Arguments = 2)]
    public class SQLiteCaseInsensitiveCollation : SQLiteFunction
    {
        /// <summary>
        /// The culture is created once and shared by every comparison the UTF8CI collation makes.
        /// </summary>
        private static readonly System.Globalization.CultureInfo _cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(vm.wz.KF());

        public override int Compare(string x, string y)
        {
            return String.Compare(x, y, true, _cultureInfo);
        }
    }
}
