/*
 * Steers the particles of the attached ParticleSystem along random curves toward points scattered
 * around a target. Each Update gives newly born particles a goal and an id stored in custom data.
 * It then builds one curve per id from the particle's current position and places each particle on
 * its curve by eased lifetime progress. Custom2.x marks particles whose death event has fired, so
 * each fires once.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Events;

namespace RensaNix.CatRun.Map.Battle.Particle
{
    public class ParticleScattering : MonoBehaviour
    {
        #region variable

        public Transform TargetTrans { get; set; }

        #endregion

        #region field

        public float Amplitude;
        public float Radius;
        public Ease EaseType;
        public float MoveTimePercent;

        public float DeltaZ;

        public UnityEvent ParticleBornListener;
        public UnityEvent ParticleDeadListener;

        private ParticleSystem _particleSystem;

        private ParticleSystem.Particle[] _particles;

        private List<Vector4> _customData1 = new List<Vector4>();
        private List<Vector4> _customData2 = new List<Vector4>();

        Dictionary<int, RandomCurve> _curves = new Dictionary<int, RandomCurve>();

        int _uniqueId = 1;

        #endregion

        #region method

        #region 生命周期

        private void Awake()
        {
            _particleSystem = GetComponent<ParticleSystem>();

            // The buffer is sized to maxParticles so that GetParticles can return every live
            // particle.
            _particles = new ParticleSystem.Particle[_particleSystem.main.maxParticles];
        }

        private void OnEnable()
        {
            // Ids restart at 1 and old curves are dropped on each enable, so a reused id never
            // picks up a stale curve.
            _uniqueId = 1;
            _curves.Clear();
        }

        private void Update()
        {
            // Skips all work without a system or a target, or while the system is not playing.
            if (!_particleSystem || !TargetTrans || !_particleSystem.isPlaying)
                return;

            _particleSystem.GetCustomParticleData(_customData1, ParticleSystemCustomData.Custom1);
            _particleSystem.GetCustomParticleData(_customData2, ParticleSystemCustomData.Custom2);
            for (int i = 0; i < _customData1.Count; i++)
            {
                var customData = _customData1[i];
                // A w of 0 means no goal has been assigned yet; ids start at 1, so an assigned
                // particle never reads 0 here.
                if (customData.w == 0.0f)
                {
                    ParticleBornListener?.Invoke();
                    // The goal is a random point inside a sphere of Radius around the target,
                    // shifted by DeltaZ along z.
                    var randomPos = Random.insideUnitSphere * Radius + TargetTrans.position +
                                    new Vector3(0, 0, DeltaZ);
                    _customData1[i] = new Vector4(randomPos.x, randomPos.y, randomPos.z, _uniqueId);
                    _customData2[i] = new Vector4(0, 0, 0, _uniqueId);
                    _uniqueId++;
                }
            }

            int num = _particleSystem.GetParticles(_particles);
            for (int i = 0; i < num; i++)
            {
                var customData = _customData1[i];
                int customDataW = (int) customData.w;
                var targetPosition = (Vector3) _customData1[i];
                if (!this._curves.ContainsKey(customDataW))
                {
                    // The curve starts from the particle's position on the first frame its id is
                    // seen and is not rebuilt after that.
                    _curves.Add(customDataW, RandomCurve.CreateCurve(_particles[i].position, targetPosition, Amplitude));
                }

                // With 0.1 seconds or less left, the death listener fires; Custom2.x is then set
                // to 1 so that later frames skip it.
                if (_particles[i].remainingLifetime <= 0.1)
                {
                    if (_customData2[i].x == 0.0f)
                    {
                        var data2 = _customData2[i];
                        data2.x = 1f;
                        _customData2[i] = data2;
                        ParticleDeadListener?.Invoke();
                    }
                }

                // Example: MoveTimePercent 0.5, lifetime 2 and remaining life 1.5 give t = 0.25,
                // scaled to 0.5. The particle reaches its goal at half its life, and after that t
                // clamps to 1 and it stays there.
                float t = 1f - _particles[i].remainingLifetime / _particles[i].startLifetime;
                t = DOVirtual.EasedValue(0.0f, 1f / MoveTimePercent, t, Ease.Linear);
                t = Mathf.Clamp(t, 0.0f, 1f);
                // EaseType shapes the motion only after clamping, so easing never pushes t outside
                // the 0 to 1 range.
                t = DOVirtual.EasedValue(0.0f, 1f, t, EaseType);
                _particles[i].position = _curves[customDataW].GetPoint(t);
            }

            // Writes the particles and both custom data streams back, so the ids and death flags
            // carry into the next frame.
            _particleSystem.SetParticles(_particles, num);
            _particleSystem.SetCustomParticleData(_customData1, ParticleSystemCustomData.Custom1);
            _particleSystem.SetCustomParticleData(_customData2, ParticleSystemCustomData.Custom2);
        }

        #endregion

        #endregion
    }
}
