/*
 * Converts between Animator normalized time and frame numbers, and holds shared state hashes,
 * including the zero hash that marks an unset animation.
 */
using UnityEngine;

namespace Dorretix {
    public class AnimationUtils {
        public readonly static int INVALID_HASH = 0;
        public readonly static int TIMELINE_STATE_HASH = Animator.StringToHash("Timeline");
        public readonly static int INIT_STATE_HASH = Animator.StringToHash("Init");

        public const float kMinAnimationTime = 0.001f;

        public static float GetNormalizedTime(AnimatorStateInfo currentAnimStateInfo) {
            return GetClampedNormalizedTime(currentAnimStateInfo.normalizedTime, currentAnimStateInfo.loop);
        }

        /// <summary>
        /// Non-looping states clamp to 0..1, while looping states keep only the fractional part, so
        /// 2.25 becomes 0.25.
        /// </summary>
        public static float GetClampedNormalizedTime(float normalizedTime, bool loops) {
            if (!loops)
                normalizedTime = Mathf.Clamp01(normalizedTime);
            else
                normalizedTime %= 1.0f;

            return normalizedTime;
        }

        public static int GetFrameNumber(int totalFrames, float normalizedTime) {
            // Example: 30 frames at time 0.5 gives frame 15. Times of 1.0 or more cap at frame 30,
            // and the absolute value maps negative times to positive frames.
            return Mathf.Min(Mathf.FloorToInt(Mathf.Abs(normalizedTime) * totalFrames), totalFrames);
        }

        public static float GetNormalizedTimeForFrame(int totalFrames, int frameNumber) {
            // The kMinAnimationTime offset moves the time just past the frame boundary: frame 15
            // of 30 gives 0.501, which GetFrameNumber floors back to 15.
            return ((float)frameNumber / totalFrames) + kMinAnimationTime;
        }
    }
}
