/*
 * Base for the builder's two-button bar. The constructor subscribes both buttons to click handlers
 * that forward to the first and second IBtnBehaviour, which the subclasses set. Create picks the
 * subclass from the builder type and, before a match, from whether the match is a PvP tournament;
 * other builder types get null. Handlers read the behaviour fields at click time, so a subclass
 * can replace its behaviours later through UpdateBehaviours. Clear detaches both buttons and
 * destroys the behaviours.
 */
using UnityEngine.UI;

namespace Builder
{
    public abstract class BaseBtnController
    {
        protected WindowButton _btnFirst;
        protected WindowButton _btnSecond;

        protected IBtnBehaviour _firstBtnBhvr;
        protected IBtnBehaviour _secondBtnBhvr;

        protected TeamBuilder _teamBuilder;

        protected BuilderButtonsSoundData _soundsData;

        protected BaseBtnController(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData buttonsSoundData)
        {
            _teamBuilder = builder;
            _btnFirst = first;
            _btnSecond = second;
            _soundsData = buttonsSoundData;

            // The handlers look up the behaviour fields when clicked, so they invoke whichever
            // behaviours the subclass assigned last.
            _btnFirst.onClick.AddListener(OnFirstClick);
            _btnSecond.onClick.AddListener(OnSecondClick);
        }

        public static BaseBtnController Create(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData buttonsSoundData)
        {
            switch (builder.BuilderType)
            {
                case BuilderType.Team:
                    return new TeamBtnController(builder, first, second, buttonsSoundData);
                case BuilderType.BeforeMatch:
                    // Only the before-match bar depends on the match type: PvP tournaments get the
                    // timer-based start button.
                    return Game.State.Match.Type == GameLogic.MatchType.PvPTournament ?
                        (BaseBtnController)new PvPBtnController(builder, first, second, buttonsSoundData) :
                        new PvEBtnController(builder, first, second, buttonsSoundData);
                case BuilderType.HalfTime:
                    return new HalfTimeBtnController(builder, first, second, buttonsSoundData);
                default:
                    return null;
            }
        }

        public void Clear()
        {
            // RemoveAllListeners also drops any other runtime listeners on these buttons, not only
            // the two added here.
            _btnFirst.onClick.RemoveAllListeners();
            _btnSecond.onClick.RemoveAllListeners();
            _firstBtnBhvr.Destroy();
            _secondBtnBhvr.Destroy();
        }

        public void UpdateBtnState()
        {
            UpdateFirstBtnState();
            UpdateSecondBtnState();
        }

        public void UpdateFirstBtnState()
        {
            _firstBtnBhvr.UpdateState();
        }

        public void UpdateSecondBtnState()
        {
            _secondBtnBhvr.UpdateState();
        }

        /// <summary>
        /// Empty by default; HalfTimeBtnController overrides it to rebuild both behaviours.
        /// </summary>
        public virtual void UpdateBehaviours() { }

        protected void OnFirstClick()
        {
            _firstBtnBhvr.Invoke();
        }

        protected void OnSecondClick()
        {
            _secondBtnBhvr.Invoke();
        }
    }
}
