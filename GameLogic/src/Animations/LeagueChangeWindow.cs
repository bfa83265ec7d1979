/*
 * Shows the league change after a match. Awake places a 3D cup under a mount point once. Each
 * parameterless Open sets the cup to the current league and compares that league with the one
 * stored in the last match info. It then toggles the promotion or demotion visuals and, through
 * Initialize, sets titles, sound, color styles and particle colors indexed by the current league.
 * Closing with the right button also informs the match state.
 */
using Selravex.UI;
using UIManager;
using UnityEngine;

namespace Animations
{
    public class LeagueChangeWindow : AnimationWindow
    {
        [SerializeField] private ResourceNames _leagueUpSound = ResourceNames.RewardSound;
        [SerializeField] private ResourceNames _leagueDownSound = ResourceNames.NoSound;

        [SerializeField] private ParticleSystem _particlesLightning;
        [SerializeField] private ColorStyle _particlesLightingStyle;
        [SerializeField] private ParticleSystem _particlesBokeh;
        [SerializeField] private ColorStyle _particlesBokehStyle;
        [SerializeField] private ParticleSystem _particlesSparks;
        [SerializeField] private SelravexUIText _upInfoText1;
        [SerializeField] private SelravexUIText _upInfoText2;
        [SerializeField] private SelravexUIText _downInfoText;
        [SerializeField] private RectTransform _cupMountedPoint;
        [SerializeField] private UIColorStyle[] _styles;
        [SerializeField] private SelravexUIText _leagueTitle;
        [SerializeField] private SelravexUIText _leagueRank;
        private Cup3D _cup3D;

        protected override void Awake()
        {
            base.Awake();
            _cup3D = Game.AssetsManager.AddObject<Cup3D>(PrefabNames.Cup3D, _cupMountedPoint);
        }

        protected override void InitWindow()
        {
            var league = Game.State.LeagueManager.CurrentLeague;
            _cup3D.SetCup(league);
            var matchInfo = Game.State.Match.LastMatchInfo;
            // The current league minus the one stored for the last match gives the direction: 4
            // against 3 is a promotion, 2 against 3 a demotion.
            var promotedToHigher = league - matchInfo.MatchStateInfo > 0;
            var demotedToLower = league - matchInfo.MatchStateInfo < 0;
            _particlesLightning.gameObject.SetActiveForAnimation(promotedToHigher);
            _particlesBokeh.gameObject.SetActiveForAnimation(promotedToHigher);
            _particlesSparks.gameObject.SetActiveForAnimation(promotedToHigher);
            _upInfoText1.gameObject.SetActiveForAnimation(promotedToHigher);
            _upInfoText2.gameObject.SetActiveForAnimation(promotedToHigher);
            _downInfoText.gameObject.SetActiveForAnimation(demotedToLower);

            // An unchanged league also takes the else branch with the down title and sound, but
            // its down info text stays hidden.
            if (promotedToHigher)
            {
                Initialize("league_up", _leagueUpSound);
            }
            else
            {
                Initialize("league_down", _leagueDownSound);
                _downInfoText.Format(Localization.Get($"upper_league_{matchInfo.MatchStateInfo}").String);
            }
        }

        private void Initialize(string alias, ResourceNames sound)
        {
            _leagueTitle.Alias = alias;
            _leagueRank.Alias = $"upper_league_{Game.State.LeagueManager.CurrentLeague}";
            GetComponent<SoundOnEnablePlayer>().SetSound(sound);

            // The current league number is used directly as the index into every style and color
            // style, so each of them needs an entry at that index.
            int index = Game.State.LeagueManager.CurrentLeague;
            for (int i = 0; i < _styles.Length; i++)
            {
                _styles[i].UpdateStyle(index);
            }
            
            SetParticleSystemStyle(_particlesLightning, _particlesLightingStyle, index);
            SetParticleSystemStyle(_particlesBokeh, _particlesBokehStyle, index);
        }

        private static void SetParticleSystemStyle(ParticleSystem system, ColorStyle style, int styleIndex)
        {
            var main = system.main;
            // main is a copy of a struct that writes through to the particle system, so setting
            // the color here changes the system itself.
            main.startColor = style.GetColorByIndex(styleIndex);
        }

        public override void RightButtonClick()
        {
            base.RightButtonClick();

            // The match state is told only after the base click handling has run.
            Game.State.Match.OnCloseLeagueChange();
        }
    }
}
