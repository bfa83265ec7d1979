// Unity stand-in: a particle system. Nothing is simulated: it keeps its play state, its main
// settings and the particles that were set on it; played with prewarm, it holds maxParticles
// particles at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color)
            {
                this.color = colorMin = colorMax = color;
            }

            public MinMaxGradient(Color min, Color max)
            {
                colorMin = min;
                colorMax = max;
                color = max;
            }

            public Color color { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }
            public float startSize { get; set; }
            public float remainingLifetime { get; set; }
        }

        /// <summary>The main settings; a copy still changes the system it came from.</summary>
        public struct MainModule
        {
            readonly ParticleSystem _system;

            internal MainModule(ParticleSystem system)
            {
                _system = system;
            }

            public MinMaxGradient startColor { get { return _system._startColor; } set { _system._startColor = value; } }
            public int maxParticles { get { return _system._maxParticles; } set { _system._maxParticles = value; } }
            public bool prewarm { get { return _system._prewarm; } set { _system._prewarm = value; } }
            public float startSizeMultiplier { get { return _system._startSizeMultiplier; } set { _system._startSizeMultiplier = value; } }
            public float startLifetimeMultiplier { get { return _system._startLifetimeMultiplier; } set { _system._startLifetimeMultiplier = value; } }
        }

        MinMaxGradient _startColor = new MinMaxGradient(Color.white);
        int _maxParticles = 1000;
        bool _prewarm;
        float _startSizeMultiplier = 1f;
        float _startLifetimeMultiplier = 5f;
        [NonSerialized] List<Particle> _particles = new List<Particle>();

        public MainModule main { get { return new MainModule(this); } }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public bool isEmitting { get { return isPlaying; } }
        public int particleCount { get { return _particles.Count; } }

        public void Play()
        {
            if (isPaused)
            {
                isPaused = false;
                isPlaying = true;
                return;
            }
            isPlaying = true;
            if (_prewarm)
                while (_particles.Count < _maxParticles) _particles.Add(new Particle { startSize = _startSizeMultiplier, remainingLifetime = _startLifetimeMultiplier });
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            isPaused = true;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
            // Particles are cleared at once here, as Unity does only with
            // ParticleSystemStopBehavior.StopEmittingAndClear; Unity's plain Stop() only stops
            // emitting and lets live particles run out their lifetime.
            _particles.Clear();
        }

        public int GetParticles(Particle[] particles)
        {
            int count = Math.Min(particles.Length, _particles.Count);
            _particles.CopyTo(0, particles, 0, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            _particles = new List<Particle>(particles);
            if (size < _particles.Count) _particles.RemoveRange(size, _particles.Count - size);
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
    }
}
