using System;

namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Applies to properties only. Name starts as the vf.A() value and NonSerialized as false until
    /// they are set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ArcusFieldAttribute : Attribute
    {
        public ArcusFieldAttribute()
        { }
        string _name = ua.vf.A();
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        bool _nonSerialized = false;
        public bool NonSerialized
        {
            get
            {
                return _nonSerialized;
            }
            set
            {
                _nonSerialized = value;
            }
        }
    }
}
