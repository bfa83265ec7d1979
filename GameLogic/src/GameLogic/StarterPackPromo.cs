/*
 * Wraps a server-supplied selrizo.StarterPack. At construction it pairs the pack with its promo
 * item config and its in-app pack config, both looked up by the same PackId. End time and time
 * left read through to the wrapped data.
 */
namespace GameLogic
{
    public class StarterPackPromo
    {
        /// <summary>
        /// Both lookups run once, here, so Game.Parameters must already be loaded. Either property
        /// is null when no entry matches the id.
        /// </summary>
        public StarterPackPromo (selrizo.StarterPack data)
        {
            _starterPackData = data;
            PackParam = Game.Parameters.PromoParams.GetStarterPackItemParam(data.PackId);
            InappPackParam = Game.Parameters.InAppPacksParameters.AllPacks.Find(p => p.Id == data.PackId);
        }

        private selrizo.StarterPack _starterPackData;

        public StarterPackItemParam PackParam { get; private set; }
        public InAppPackParam InappPackParam { get; private set; }
        public int PackID
        {
            get { return _starterPackData.PackId; }
        }

        public long ServerEndTime
        {
            get
            {
                return _starterPackData.EndTime;
            }
        }

        /// <summary>
        /// Recomputed from the server end time on each read.
        /// </summary>
        public long TimeLeft
        {
            get
            {
                return Utils.GetTimeToServerEndTime(_starterPackData.EndTime);
            }
        }
    }
}
