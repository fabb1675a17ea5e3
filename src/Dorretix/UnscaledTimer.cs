namespace Dorretix
{
    /// <summary>
    /// A Timer on unscaled time, so Time.timeScale neither slows nor stops it.
    /// </summary>
    public class UnscaledTimer : Timer
    {
        protected override float GetCurrentTime()
        {
            return UnityEngine.Time.unscaledTime;
        }
    }
}
