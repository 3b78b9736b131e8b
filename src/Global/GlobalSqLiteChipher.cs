using System;
using System.Data.SQLite;

namespace ZenviLor.Global
{
    /// <summary>
    /// Registered with SQLite as CYR_UPPER taking one argument. A null or DBNull argument yields
    /// SQL NULL.
    /// </summary>
    [SQLiteFunction(Name = "CYR_UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class SqLiteCyrUpper : SQLiteFunction
    {

        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value)
            {
                return null;
            }
            else
            {
                // .NET ToUpper follows the current culture, so Cyrillic letters are converted too,
                // not only ASCII as with SQLite's built-in upper().
                return ((string)args[0]).ToUpper();
            }
        }

    }

    /// <summary>
    /// Lowercase counterpart of CYR_UPPER, with the same null handling.
    /// </summary>
    [SQLiteFunction(Name = "CYR_LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class SqLiteCyrLower : SQLiteFunction
    {

        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value)
            {
                return null;
            }
            else
            {
                return ((string)args[0]).ToLower();
            }
        }

    }

}
