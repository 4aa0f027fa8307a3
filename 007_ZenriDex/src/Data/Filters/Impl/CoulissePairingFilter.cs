namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Passes attribute reports tagged "coulisse" (Coulisse bridge pairing progress) on as the "COULISSE_PAIRING" message.
    /// </summary>
    public class CoulissePairingFilter : BaseBroadcastFilter<AttributeBroadCast>
    {
        public override Task<bool> HandleBroadcastAsync(AttributeBroadCast broadcast)
        {
            if (!(broadcast.tags?.Contains("coulisse") ?? false))
                return Task.FromResult(false);

            MessagingCenter.Send<object, AttributeBroadCast>(this, "COULISSE_PAIRING", broadcast);
            return Task.FromResult(true);
        }
    }
}
