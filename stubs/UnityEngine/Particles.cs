/*
 * Stand-in for the Unity engine's ParticleSystem: while it plays it emits particles at its rate
 * over time, ages them and lets them die at the end of their lifetime; each particle carries two
 * custom-data vectors. Nothing is drawn. A dying particle sends OnParticleCollision to its own
 * object when collision messages are on, as if it had reached what it flies to.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemCustomData
    {
        Custom1,
        Custom2
    }

    public partial class ParticleSystem : MonoBehaviour
    {
        public partial struct Particle
        {
            public Vector3 position;
            public float remainingLifetime;
            public float startLifetime;
        }

        public partial struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) => this.constant = constant;

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public partial struct MinMaxGradient
        {
            public Color color;

            public MinMaxGradient(Color color) => this.color = color;

            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }

        /// <summary>A view on the system's main settings, as the engine gives it.</summary>
        public partial struct MainModule
        {
            internal ParticleSystem System;

            public float duration => System.Duration;
            public int maxParticles => System.MaxParticles;

            public MinMaxGradient startColor
            {
                get => System.StartColor;
                set => System.StartColor = value;
            }
        }

        public partial struct EmissionModule
        {
            internal ParticleSystem System;

            public MinMaxCurve rateOverTime
            {
                get => System.Rate;
                set => System.Rate = value;
            }
        }

        public float Duration = 1f;
        public int MaxParticles = 100;
        public float StartLifetime = 1f;
        public MinMaxCurve Rate = new MinMaxCurve(10f);
        public MinMaxGradient StartColor = new MinMaxGradient(Color.white);
        public bool PlayOnAwake = true;
        public bool SendCollisionMessages;

        private readonly List<Particle> _particles = new List<Particle>();
        private readonly List<Vector4> _custom1 = new List<Vector4>();
        private readonly List<Vector4> _custom2 = new List<Vector4>();
        private float _toEmit;

        public bool isPlaying { get; private set; }

        public MainModule main => new MainModule { System = this };

        public EmissionModule emission => new EmissionModule { System = this };

        private void OnEnable()
        {
            if (PlayOnAwake) Play();
        }

        public void Play() => isPlaying = true;

        public void Emit(int count)
        {
            for (int i = 0; i < count && _particles.Count < MaxParticles; i++)
            {
                // Particles here stay where they were emitted, because Update only ages them; in
                // Unity they move at their start speed.
                _particles.Add(new Particle { position = transform.position, remainingLifetime = StartLifetime, startLifetime = StartLifetime });
                _custom1.Add(default);
                _custom2.Add(default);
            }
        }

        private void Update()
        {
            for (int i = _particles.Count - 1; i >= 0; i--)
            {
                Particle p = _particles[i];
                p.remainingLifetime -= Time.deltaTime;
                if (p.remainingLifetime > 0f)
                {
                    _particles[i] = p;
                    continue;
                }
                _particles.RemoveAt(i);
                _custom1.RemoveAt(i);
                _custom2.RemoveAt(i);
                // A particle's custom-data entries sit at the same index as the particle, so all
                // three lists must lose the same index together.
                if (SendCollisionMessages) gameObject.SendMessage("OnParticleCollision", gameObject);
            }
            if (!isPlaying) return;
            _toEmit += Rate.constant * Time.deltaTime;
            int whole = (int)Math.Floor(_toEmit);
            _toEmit -= whole;
            Emit(whole);
        }

        public int GetParticles(Particle[] particles)
        {
            int count = Math.Min(particles.Length, _particles.Count);
            _particles.CopyTo(0, particles, 0, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            // Only particles that already exist are overwritten: array entries past the current
            // count are dropped, and particles past size stay alive, whereas Unity leaves the
            // system with exactly size particles.
            for (int i = 0; i < size && i < _particles.Count; i++) _particles[i] = particles[i];
        }

        public void GetCustomParticleData(List<Vector4> customData, ParticleSystemCustomData streamIndex)
        {
            customData.Clear();
            customData.AddRange(streamIndex == ParticleSystemCustomData.Custom1 ? _custom1 : _custom2);
        }

        public void SetCustomParticleData(List<Vector4> customData, ParticleSystemCustomData streamIndex)
        {
            List<Vector4> target = streamIndex == ParticleSystemCustomData.Custom1 ? _custom1 : _custom2;
            for (int i = 0; i < customData.Count && i < target.Count; i++) target[i] = customData[i];
        }
    }
}
