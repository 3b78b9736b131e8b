/*
 * Holds a database version number and its date as two settable properties.
 */
using System;

namespace ZenviLor.Models
{
    public class DbUpdating
    {
        public uint db_version { get; set; }
        public DateTime date { get; set; }
    }
   
}
