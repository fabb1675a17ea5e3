/*
 * Blends a value from a start to a target over a duration driven by a timer, with float and Color
 * variants that supply the interpolation. Callers call Start, then call Update each frame. Update
 * reads the timer's progress, stores the interpolated CurrentValue and reports whether it changed.
 * Reset snaps every field to one value. A zero-duration Start jumps straight to the target and
 * flags the next Update to report a change.
 */
using UnityEngine;

namespace Dorretix
{
    public class BlendFloat : BlendValue<float, Timer>
    {
        public override float Interpolate()
        {
            return ((1 - m_progressRatio) * m_from) + (m_progressRatio * m_target);
        }
    }
    
    public class UnscaledBlendColor : BlendColorTemplate<UnscaledTimer> { }
    
    public class BlendColor : BlendColorTemplate<Timer> { }
    
    /// <summary>
    /// The timer type decides which clock drives the blend: UnscaledBlendColor uses UnscaledTimer
    /// and BlendColor uses Timer.
    /// </summary>
    public class BlendColorTemplate<T> : BlendValue<Color, T> where T : Timer, new()
    {
        public override Color Interpolate()
        {
            return Color.Lerp(m_from, m_target, m_progressRatio);
        }
    }

    public abstract class BlendValue<V, T> where V : struct where T : Timer, new()
    {
        protected V m_from;
        protected V m_target;
        protected V m_current;
        protected T m_timer;
        protected float m_progressRatio;
        protected bool m_ForceUpdate;

        public BlendValue()
        {
            m_timer = new T();
        }

        public abstract V Interpolate();

        public void Reset(V value)
        {
            m_from = value;
            m_target = value;
            m_current = value;
            m_timer.Stop();
            m_progressRatio = 0.0f;
            m_ForceUpdate = false;
        }

        public void Start(V target, float duration)
        {
            // Starts from the current value, so retargeting in the middle of a blend continues
            // from wherever the blend has reached.
            Start(CurrentValue, target, duration);
        }

        public void Start(V from, V target, float duration)
        {
            m_from = from;
            m_target = target;

            // A zero duration skips the timer; m_ForceUpdate makes the next Update return true
            // even though no blend is running.
            if (duration == 0.0f)
            {
                m_timer.Stop();
                m_progressRatio = 1.0f;
                m_current = m_target;
                m_ForceUpdate = true;
            }
            else
            {
                m_progressRatio = 0.0f;
                m_timer.Start(duration);
            }
        }

        public void Stop()
        {
            m_timer.Stop();
            m_progressRatio = 0.0f;
        }

        /// <summary>
        /// Returns true while blending, or once after a forced change. When the timer has elapsed,
        /// the ratio is pinned at 1 so the final value is exactly the target.
        /// </summary>
        public bool Update()
        {
            bool valueChanged = m_ForceUpdate;
            m_ForceUpdate = false;
            if (IsBlending)
            {
                if (m_timer.IsElapsed())
                {
                    m_timer.Stop();
                    m_progressRatio = 1.0f;
                }
                else
                {
                    m_progressRatio = m_timer.GetProgressRatio();
                }
                m_current = Interpolate();
                return true;
            }
            return valueChanged;
        }

        public bool IsBlending
        {
            get { return m_timer.IsStarted(); }
        }

        public bool IsUpdateForced
        {
            get { return m_ForceUpdate; }
        }

        public V TargetValue
        {
            get { return m_target; }
        }

        public V CurrentValue
        {
            get { return m_current; }
        }

        public float ProgressRatio
        {
            get { return m_progressRatio; }
        }
    }
}
