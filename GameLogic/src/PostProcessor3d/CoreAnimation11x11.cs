/*
 * Describes one animator clip for the 3d pass, built in three stages: fixed metadata from the
 * constructor, per-blend-position tables from Init, and blend values from ApplyParameters. The
 * table-backed getters (duration, fix and end angles, event and ball coordinates) interpolate
 * their table at the current blend values. They therefore change after each ApplyParameters call
 * and work only once Init has run. A 0D tree reads the single entry, a 1D tree interpolates
 * linearly along one axis, and a 2D tree interpolates bilinearly over a grid indexed as column
 * plus row times _tableSize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PostProcessor3d;

namespace PostProcessor3d
{
    internal class CoreAnimation11x11 
    {
        private string _name;

        private UnitMovingState _startState;

        private UnitMovingState _endState;

        private AvatarTarget _avatarTarget;

        private AngleTarget _angleTarget;

        /// <summary>
        /// Fraction of Duration at which the event happens; TimeToEvent multiplies the two.
        /// </summary>
        private float _timeToEventNormalized;

        private float _startBallAnimationNormalizedTime;

        private float _stopBallAnimationNormalizedTime;

        private int _hashName;

        private BlendTreeType _blendTreeType;

        private BlendParametr _parametr1;

        private BlendParametr _parametr2;

        /// <summary>
        /// Entries per blend axis; 1D tables are read at positions 0 to _tableSize - 1, and 2D
        /// tables as rows of this length.
        /// </summary>
        private int _tableSize;

        // Table
        private float[] _duration;

        private float[] _fixAngleTable;

        private float[] _endAngleTable;

        private Vector3[] _eventCoordsTable;

        private Vector3[] _startBallCoordsTable;

        private Vector3[] _endBallCoordsTable;

        private float startAngle;

        private float enventAngle;

        /// <summary>
        /// Animator hash of the clip the unit settles into afterwards: its own hash for Self, or 0
        /// for a LoopAnimation with no mapping.
        /// </summary>
        private int _endAnimationHash;

        /// <summary>
        /// Only metadata is set here. The tables and blend ranges are set only by Init, so the
        /// table-backed getters must not be read before it.
        /// </summary>
        public CoreAnimation11x11(string name, UnitMovingState startState,UnitMovingState endState, AvatarTarget avatarTarget, 
            AngleTarget angleTarget, LoopAnimation endAnim, float timeToEventNormalized = 0f, float startBallAnimationNormalizedTime = 0, float stopBallAnimationNormalizedTime = 0)
        {
            _name = name;
            _hashName = Animator.StringToHash(name);
            _startState = startState;
            _endState = endState;
            _timeToEventNormalized = timeToEventNormalized;
            _startBallAnimationNormalizedTime = startBallAnimationNormalizedTime;
            _stopBallAnimationNormalizedTime = stopBallAnimationNormalizedTime;
            _avatarTarget = avatarTarget;
            _angleTarget = angleTarget;
            _endAnimationHash = endAnim == LoopAnimation.Self ? _hashName : GetEndAnimHash(endAnim);
        }

        /// <summary>
        /// Maps each looping clip to the animator hash of its state name; any other value yields 0.
        /// </summary>
        private int GetEndAnimHash(LoopAnimation anim)
        {
            switch(anim)
            {
                case LoopAnimation.BallIdle:
                return Animator.StringToHash("With Ball Idle");;
                case LoopAnimation.GkIdle:
                return Animator.StringToHash("Gk Idle");
                case LoopAnimation.IDLE:
                return Animator.StringToHash("HumanoidIdle");;
                case LoopAnimation.Run:
                return Animator.StringToHash("Run");;
                case LoopAnimation.Walk:
                return Animator.StringToHash("Walk");
                default: return 0;
            }
        }

        /// <summary>
        /// Copies each table into arrays owned by this instance, so later edits to animData's
        /// arrays do not reach it. Ball tables are copied only when a non-empty start-ball table
        /// exists, and the end-ball table is then expected too. Otherwise both stay null, and the
        /// ball-coordinate getters return zero.
        /// </summary>
        public void Init(AnimationsListCreator.AnimationListData animData)
        {
            _tableSize = animData.TableSize;
            _blendTreeType = animData.BlendTreeType;

            _duration = new float[animData.Duration.Length]; 
            _fixAngleTable = new float[animData.FixAngleTable.Length];
            _endAngleTable = new float[animData.EndAngleTable.Length];
            _eventCoordsTable = new Vector3[animData.EventCoordsTable.Length];
            animData.Duration.CopyTo(_duration, 0);
            animData.FixAngleTable.CopyTo(_fixAngleTable, 0);
            animData.EndAngleTable.CopyTo(_endAngleTable, 0);
            animData.EventCoordsTable.CopyTo(_eventCoordsTable, 0);

            if (animData.StartBallCoordsTable != null && animData.StartBallCoordsTable.Length > 0)
            {
                _startBallCoordsTable = new Vector3[animData.StartBallCoordsTable.Length];
                _endBallCoordsTable = new Vector3[animData.EndBallCoordsTable.Length];
                animData.StartBallCoordsTable.CopyTo(_startBallCoordsTable, 0);
                animData.EndBallCoordsTable.CopyTo(_endBallCoordsTable, 0);
            }
            // New parametrs are made on every Init, so blend values applied earlier are dropped.
            _parametr1 = new BlendParametr();
            _parametr2 = new BlendParametr();
            _parametr1.Setup(animData.Parametr1);
            _parametr2.Setup(animData.Parametr2);
        }

        /// <summary>
        /// Samples a table at the current blend values. isAngle switches to LerpAngle so entries
        /// blend the short way round; e.g. halfway from 350 to 10 gives 360 (that is, 0) rather
        /// than 180.
        /// </summary>
        private float GetFloatFromTable(float[] array, bool isAngle = false)
        {
            switch(_blendTreeType)
            {
                case BlendTreeType._0D: 
                    {
                        return array[0];
                    }
                case BlendTreeType._1D:
                    {
                        // Maps the value from [min, max] onto table positions 0 to _tableSize - 1.
                        // E.g. size 5, range 0 to 1 and value 0.3 give 1.2, so entries 1 and 2
                        // blend with weight 0.2.
                        float nVal = (_parametr1.Value - _parametr1.min) * (_tableSize - 1) / (_parametr1.max - _parametr1.min);
                        int first = Mathf.FloorToInt(nVal);
                        float c = nVal - first;
                        int second;
                        // A fraction under 0.001 reuses the lower entry. At the top of the range
                        // (position _tableSize - 1, fraction 0) this keeps the read from going
                        // past the last entry.
                        if (c < 0.001f){
                            second = first;
                        }else{
                            second = first + 1;
                        }
                        if (isAngle)
                        {
                            return Mathf.LerpAngle(array[first], array[second], c);
                        }
                        return Mathf.Lerp(array[first], array[second], c);
                    }
                case BlendTreeType._2D:
                    {
                        // The column position comes from the first parameter and the row position
                        // from the second, using the same mapping and the same 0.001 rule.
                        float x = (_parametr1.Value - _parametr1.min) * (_tableSize - 1) / (_parametr1.max - _parametr1.min);
                        int firstIndex = Mathf.FloorToInt(x);
                        float c1 = x - firstIndex;
                        int secondIndex; 
                        if (c1 < 0.001f){
                            secondIndex = firstIndex;
                        }else{
                            secondIndex = firstIndex + 1;
                        }

                        float y = (_parametr2.Value - _parametr2.min) * (_tableSize - 1) / (_parametr2.max - _parametr2.min);
                        int firstIndexY = Mathf.FloorToInt(y);
                        float c2 = y - firstIndexY;
                        int secondIndexY; 
                        if (c2 < 0.001f){
                            secondIndexY = firstIndexY;
                        }else{
                            secondIndexY = firstIndexY + 1;
                        }

                        float result = 0;
                        if (isAngle)
                        {
                            // Blends along x within the lower row and within the upper row, then
                            // between the two along y. E.g. size 3, x 0.5 and y 1.5 read entries 3
                            // and 4, then 6 and 7, each pair at weight 0.5.
                            float res1 = Mathf.LerpAngle(array[firstIndex + firstIndexY * _tableSize], array[secondIndex + firstIndexY * _tableSize], c1);
                            float res2 = Mathf.LerpAngle(array[firstIndex + secondIndexY * _tableSize], array[secondIndex + secondIndexY * _tableSize], c1);
                            result = Mathf.LerpAngle(res1, res2, c2);
                        }
                        else
                        {
                            float res1 = Mathf.Lerp(array[firstIndex + firstIndexY * _tableSize], array[secondIndex + firstIndexY * _tableSize], c1);
                            float res2 = Mathf.Lerp(array[firstIndex + secondIndexY* _tableSize], array[secondIndex + secondIndexY * _tableSize], c1);
                            result = Mathf.Lerp(res1, res2, c2);
                        }
 
                        return result;
                    }
                // Any other tree type yields 0.
                default: 
                    {
                        return 0;
                    }
            }
            
        }
        /// <summary>
        /// Uses the same sampling as GetFloatFromTable, but with component-wise Vector3.Lerp;
        /// unknown tree types give Vector3.zero.
        /// </summary>
        private Vector3 GetVector3FromTable(Vector3[] array)
        {
            switch(_blendTreeType)
            {
                case BlendTreeType._0D: 
                    {
                        return array[0];
                    }
                case BlendTreeType._1D:
                    {
                        float nVal = (_parametr1.Value - _parametr1.min) * (_tableSize - 1) / (_parametr1.max - _parametr1.min);
                        int first = Mathf.FloorToInt(nVal);
                        float c = nVal - first;
                        int second;
                        if (c < 0.001f){
                            second = first;
                        }else{
                            second = first + 1;
                        }
                        return Vector3.Lerp(array[first], array[second], c);
                    }
                case BlendTreeType._2D:
                    {
                        float x = (_parametr1.Value - _parametr1.min) * (_tableSize - 1) / (_parametr1.max - _parametr1.min);
                        int firstIndex = Mathf.FloorToInt(x);
                        float c1 = x - firstIndex;
                        int secondIndex; 
                        if (c1 < 0.001f){
                            secondIndex = firstIndex;
                        }else{
                            secondIndex = firstIndex + 1;
                        }

                        float y = (_parametr2.Value - _parametr2.min) * (_tableSize - 1) / (_parametr2.max - _parametr2.min);
                        int firstIndexY = Mathf.FloorToInt(y);
                        float c2 = y - firstIndexY;
                        int secondIndexY; 
                        if (c2 < 0.001f){
                            secondIndexY = firstIndexY;
                        }else{
                            secondIndexY = firstIndexY + 1;
                        }

                        Vector3 res1 = Vector3.Lerp(array[firstIndex + firstIndexY * _tableSize], array[secondIndex + firstIndexY * _tableSize], c1);
                        Vector3 res2 = Vector3.Lerp(array[firstIndex + secondIndexY* _tableSize], array[secondIndex + secondIndexY * _tableSize], c1);
                        Vector3 result = Vector3.Lerp(res1, res2, c2);
                        
                        return result;
                    }
                default: 
                    {
                        return Vector3.zero;
                    }
            }
        }

        /// <summary>
        /// Read as an angle, so table entries on either side of 0/360 degrees blend across the
        /// wrap.
        /// </summary>
        public float FixAngle
        {
            get
            {
                return GetFloatFromTable(_fixAngleTable, true);
            }
        }

        /// <summary>
        /// Also read as an angle, for the same wrap reason as FixAngle.
        /// </summary>
        public float EndAngle
        {
            get
            {
                return GetFloatFromTable(_endAngleTable, true);
            }
        }

        public float Duration
        {
            get
            {
                return GetFloatFromTable(_duration);
            }
        }

        public Vector3 AvatarTargetEventCoords
        {
            get
            {
                return GetVector3FromTable(_eventCoordsTable);
            }
        }
        public float StartBallAnimationNormalizedTime
        {
            get
            {
                return _startBallAnimationNormalizedTime;
            }
        }

        public float StopBallAnimationNormalizedTime
        {
            get
            {
                return _stopBallAnimationNormalizedTime;
            }
        }

        public UnitMovingState StartState
        {
            get
            {
                return _startState;
            }
        }

        public UnitMovingState EndState
        {
            get
            {
                return _endState;
            }
        }

        public float TimeToEventNormalized
        {
            get
            {
                return _timeToEventNormalized;
            }
        }

        public AvatarTarget AvatarTarget
        {
            get
            {
                return _avatarTarget;
            }
        }

        public AngleTarget AngleTarget
        {
            get
            {
                return _angleTarget;
            }
        }

        public int EndAnimationHash
        {
            get
            {
                return _endAnimationHash;
            }
        }

        /// <summary>
        /// E.g. a Duration of 2.0 with a normalized time of 0.25 gives 0.5. It follows the current
        /// blend values through Duration.
        /// </summary>
        public float TimeToEvent
        {
            get
            {
                return Duration * _timeToEventNormalized;
            }
        }

        public Vector3 EndBallCoords
        {
            get
            {
                if (_endBallCoordsTable != null)
                {
                    return GetVector3FromTable(_endBallCoordsTable);
                }
                return Vector3.zero;
            }
        }

        public Vector3 StartBallCoords
        {
            get
            {
                 if (_startBallCoordsTable != null)
                {
                    return GetVector3FromTable(_startBallCoordsTable);
                }
                return Vector3.zero;
            }
        }

        public int HashName
        {
            get
            {
                return _hashName;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Sets each matching axis value, clamped into its range so that table positions stay
        /// between 0 and _tableSize - 1. Names that match neither axis are ignored, and a null list
        /// changes nothing. The values stay on this instance, so every later table read uses them
        /// until the next call.
        /// </summary>
        public void ApplyParameters(List<BlendParam> blendParams, Library11x11.Footballer footballer, float eventTime = 0f, Viewer3d.FootballerPuppet3d puppet = null)
        {
            if (blendParams == null) { return; }
            foreach (BlendParam param in blendParams)
            {
                // Checked first, so a name equal to both axis names only sets the first axis; with
                // repeated names, the last one wins.
                if (param.Name.Equals(_parametr1.Name))
                {
                    _parametr1.Value = Mathf.Clamp(param.Value, _parametr1.min, _parametr1.max);
                }
                else if (param.Name.Equals(_parametr2.Name))
                {
                    _parametr2.Value = Mathf.Clamp(param.Value, _parametr2.min, _parametr2.max);
                }
            }
        }
    }
}
