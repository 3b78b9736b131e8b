namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Input fields set on the native object before an operation runs.
    /// </summary>
    public class ArcusRequest : ArcusParams
    {
        public string Currency { get; set; }
        public int Amount { get; set; }
        public int Original_amount { get; set; }
        public int Arcus_id { get; set; }
    }
}
