namespace Dorretix
{
    public static class Utils
    {
        /// <summary>
        /// Game time in seconds, scaled by Time.timeScale.
        /// </summary>
        public static float Time
        {
            get { return UnityEngine.Time.time; }
        }

        public static float DeltaTime
        {
            get { return UnityEngine.Time.deltaTime; }
        }

        public static class Easing
        {
            public enum Type
            {
                Linear, EaseIn, EaseOut, EaseInOut
            }

            /// <summary>
            /// Maps a ratio in 0..1 onto 0..1 along a quadratic curve, or unchanged for Linear.
            /// </summary>
            public static float DoEase(Type type, float ratio)
            {
                switch (type)
                {
                    case Type.EaseIn:
                        return ratio * ratio;
                    case Type.EaseOut:
                        return ratio * (2f - ratio);
                    case Type.EaseInOut:
                        return ratio < 0.5f ? 2f * ratio * ratio : 1f - 2f * (1f - ratio) * (1f - ratio);
                }
                return ratio;
            }
        }
    }
}
