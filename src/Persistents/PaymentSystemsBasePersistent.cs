namespace ZenviLor.Persistents
{
    /// <summary>
    /// Base for every provider class; callers cast to it to read error state.
    /// </summary>
    public class PaymentSystemsBasePersistent : BasePersistent
    {
        protected string ofd_id { get; set; }

        public PaymentSystemsBasePersistent() { }
    }
}
