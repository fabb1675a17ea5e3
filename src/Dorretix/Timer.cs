using UnityEngine;

namespace Dorretix
{
    /// <summary>
    /// Measures game time (Utils.Time) from Start. A negative duration means no limit. The timer
    /// stays started after its time is up, until Stop is called.
    /// </summary>
    public class Timer
    {
        float m_StartTime;
        float m_Duration = -1f;
        bool m_Started;

        protected virtual float GetCurrentTime()
        {
            return Utils.Time;
        }

        public void Start()
        {
            Start(-1f);
        }

        public void Start(float duration)
        {
            Start(duration, 0f);
        }

        /// <summary>
        /// Starts as if elapsedTime had already passed.
        /// </summary>
        public void Start(float duration, float elapsedTime)
        {
            m_Duration = duration;
            m_StartTime = GetCurrentTime() - elapsedTime;
            m_Started = true;
        }

        public void Stop()
        {
            m_Started = false;
        }

        public bool IsStarted()
        {
            return m_Started;
        }

        public bool IsElapsed()
        {
            return m_Started && m_Duration >= 0f && GetElapsedTime() >= m_Duration;
        }

        public float GetElapsedTime()
        {
            return m_Started ? GetCurrentTime() - m_StartTime : 0f;
        }

        public float GetRemainingTime()
        {
            return m_Started ? Mathf.Max(0f, m_Duration - GetElapsedTime()) : 0f;
        }

        public float GetDuration()
        {
            return m_Duration;
        }

        /// <summary>
        /// Elapsed time over duration, 0..1. A run with no limit or a zero duration gives 0 until
        /// it is elapsed, then 1.
        /// </summary>
        public float GetProgressRatio()
        {
            if (m_Duration <= 0f)
                return IsElapsed() ? 1f : 0f;
            return Mathf.Clamp01(GetElapsedTime() / m_Duration);
        }
    }
}
