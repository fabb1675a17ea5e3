/*
 * Wraps a Timer so one instance can count up, with or without a limit, or count down, and can
 * switch direction mid-run. Each Start method sets the direction and the stored duration together,
 * and Time and Reverse depend on both.
 */
using UnityEngine;

namespace Dorretix
{
    public class UpDownTimer
    {
        private enum Direction
        {
            Up, Down
        }


        Timer m_InternalTimer = new Timer();
        Direction m_Direction = Direction.Up;
        /// <summary>
        /// Null when counting up without a limit; Stop and the parameterless StartCountUp clear it.
        /// </summary>
        float? m_DurationSeconds;

        public float Time
        {
            get
            {
                // Counting up, Time is capped at the duration unless GetDuration is negative, in
                // which case the raw elapsed time is returned.
                if (m_Direction == Direction.Up)
                    return m_InternalTimer.GetDuration() < 0 ? m_InternalTimer.GetElapsedTime() : Mathf.Min(m_InternalTimer.GetElapsedTime(), m_InternalTimer.GetDuration());
                else
                    return m_InternalTimer.GetRemainingTime();
            }
        }

        public bool IsElapsed => m_InternalTimer.IsElapsed();
        public bool IsCountingUp => IsStarted && m_Direction == Direction.Up;
        public bool IsStarted => m_InternalTimer.IsStarted();

        public void StartCountUp()
        {
            m_Direction = Direction.Up;
            m_InternalTimer.Start();
            m_DurationSeconds = null;
        }

        public void Stop()
        {
            m_InternalTimer.Stop();
            m_DurationSeconds = null;
        }

        public void StartCountUp(float seconds)
        {
            m_Direction = Direction.Up;
            m_InternalTimer.Start(seconds);
            m_DurationSeconds = seconds;
        }

        public void StartCountDown(float seconds)
        {
            m_Direction = Direction.Down;
            m_InternalTimer.Start(seconds);
            m_DurationSeconds = seconds;
        }

        public void Reverse()
        {
            if (m_InternalTimer.IsStarted())
                SwitchDirection();
        }

        private void SwitchDirection()
        {
            float elapsed = m_InternalTimer.GetElapsedTime();
            float remaining = m_InternalTimer.GetRemainingTime();

            if (m_DurationSeconds.HasValue)
                m_InternalTimer.Start(m_DurationSeconds.Value, remaining);
            else
            {
                // Without a stored duration, an up-count restarts as a countdown of the elapsed
                // seconds so far.
                if (m_Direction == Direction.Up)
                    m_InternalTimer.Start(elapsed);
                else
                    m_InternalTimer.Start();
            }

            // The direction flips only after the restart because the branches above read the old
            // direction.
            m_Direction = m_Direction == Direction.Up ? Direction.Down : Direction.Up;
        }

    }
}
