/*
 * Derives a clip's frame count from length times frame rate, rounded.
 */
using UnityEngine;

namespace Dorretix {
    public static class AnimationClipExtensions {
        public static int GetFrameCount(this AnimationClip clip) {
            return Mathf.RoundToInt(clip.length * clip.frameRate);
        }
    }
}
