/*
 * Gates an action behind a timer: TryStart starts the timer only when no cooldown is running and
 * reports whether it did.
 */
using System;

namespace Dorretix
{
    [Serializable]
    public class Cooldown
    {
        public float Seconds;

        Timer m_Timer = new Timer();

        /// <summary>
        /// Active only between a start and expiry. A timer that has elapsed but was not stopped
        /// counts as inactive, so TryStart can start it again without calling Stop.
        /// </summary>
        public bool Active
        {
            get
            {
                return m_Timer.IsStarted() && !m_Timer.IsElapsed();
            }
        }

        public float RemainingTime
        {
            get { return m_Timer.GetRemainingTime(); }
        }

        public Cooldown(float seconds)
        {
            Seconds = seconds;
        }

        public Cooldown()
        {
        }

        public bool TryStart()
        {
            if (!Active)
            {
                m_Timer.Start(Seconds);
                return true;
            }
            return false;
        }

        public void Start()
        {
            TryStart();
        }

        public void Restart()
        {
            m_Timer.Stop();
            Start();
        }
    }
}
