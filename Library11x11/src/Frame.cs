using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Кадр генерации: положение юнитов и мяча, счёт и события этого кадра.
    /// </summary>
    [Serializable]
    public class Frame
    {
        public Dictionary<Footballer, UnitInfo> FootballersInfo = new Dictionary<Footballer, UnitInfo>();
        public UnitInfo refereeInfo;
        public Coords3d ballCoords;
        /// <summary>
        /// Промежуточные точки мяча внутри кадра.
        /// </summary>
        public List<Coords3d> additionalBallCoords = new List<Coords3d>();
        public Coords3d ballSpin;
        public Scores scores;
        public Scores redCards;
        public int currentGameSeconds;
        public Footballer FootballerWithBall;
        public CameraMode cameraMode;
        /// <summary>
        /// Футболист, за которым следит камера в режиме Zoom.
        /// </summary>
        public Footballer unitFollowedByCamera;
        public bool isMatchRunning;
        public List<AbstractGameEvent> GameEvents = new List<AbstractGameEvent>();

        public Frame()
        {
        }

        /// <summary>
        /// Копия кадра: коллекции новые, юниты и события общие.
        /// </summary>
        public Frame(Frame frame)
        {
            FootballersInfo = new Dictionary<Footballer, UnitInfo>(frame.FootballersInfo);
            refereeInfo = frame.refereeInfo;
            ballCoords = frame.ballCoords;
            additionalBallCoords = new List<Coords3d>(frame.additionalBallCoords);
            ballSpin = frame.ballSpin;
            scores = frame.scores;
            redCards = frame.redCards;
            currentGameSeconds = frame.currentGameSeconds;
            FootballerWithBall = frame.FootballerWithBall;
            cameraMode = frame.cameraMode;
            unitFollowedByCamera = frame.unitFollowedByCamera;
            isMatchRunning = frame.isMatchRunning;
            GameEvents = new List<AbstractGameEvent>(frame.GameEvents);
        }

        public virtual bool IsDebug
        {
            get { return false; }
        }
    }
}
