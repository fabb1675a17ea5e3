/*
 * Caches the data of one AnimationClip under an enum value of type T, so frame and normalized-time
 * conversions can run without the clip. Initialize copies the name hash, frame count, length and
 * frame rate from the clip. MarkAsInvalid stores the invalid hash and negative values instead. The
 * two frame helpers pass the cached frame count to AnimationUtils.
 */
using System;
using UnityEngine;

namespace Dorretix
{
    [Serializable]
    public class AnimationInfo<T>
    {
        [SerializeField]
        private int m_NameHash;
        [SerializeField]
        private int m_TotalFrames;
        [SerializeField]
        private T m_Animation;
        [SerializeField]
        private float m_FrameRate;
        [SerializeField]
        private float m_Length = -1f;

        public int NameHash
        {
            get { return m_NameHash; }
        }
        public int TotalFrames
        {
            get { return m_TotalFrames; }
        }
        public T Animation
        {
            get { return m_Animation; }
        }
        public float Length
        {
            get { return m_Length; }
        }
        public float FrameRate
        {
            get { return m_FrameRate; }
        }

        public void Initialize(T animation, AnimationClip clip)
        {
            m_Animation = animation;
            // Hashes the enum member's name the same way Animator hashes state names; T must be an
            // enum type or Enum.GetName throws.
            m_NameHash = Animator.StringToHash(Enum.GetName(typeof(T), m_Animation));
            // Clamped at zero, so only MarkAsInvalid ever stores a negative frame count.
            m_TotalFrames = Mathf.Max(0, clip.GetFrameCount());
            m_Length = clip.length;
            m_FrameRate = clip.frameRate;
        }

        public void MarkAsInvalid(T invalidAnimation)
        {
            m_Animation = invalidAnimation;
            m_NameHash = AnimationUtils.INVALID_HASH;
            m_TotalFrames = -1;
            m_Length = -1f;
            m_FrameRate = 0f;
        }

        public int GetFrameNumber(float normalizedTime)
        {
            return AnimationUtils.GetFrameNumber(m_TotalFrames, normalizedTime);
        }

        public float GetNormalizedTimeForFrame(int frameNumber)
        {
            return AnimationUtils.GetNormalizedTimeForFrame(m_TotalFrames, frameNumber);
        }
    }
}
