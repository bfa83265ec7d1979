/*
 * Holds a selrizo.Profile set through Init and exposes it read-only, together with a settable flag
 * marking the primary profile.
 */
namespace ServerConnection
{
    public class SelrizoProfileInfo
    {
        protected selrizo.Profile _profile;

        public selrizo.Profile Profile
        {
            get { return _profile; }
        }

        public bool PrimaryProfile { get; set; }

        /// <summary>
        /// Profile is null until this runs, and each call replaces the previous profile.
        /// </summary>
        public void Init(selrizo.Profile profile)
        {
            _profile = profile;
        }
    }
}
