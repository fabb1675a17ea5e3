/*
 * Drives an Animator by hand: Start disables it so Unity stops updating it automatically, and
 * Update advances it by Utils.DeltaTime each frame.
 */
using UnityEngine;

namespace Dorretix
{
    public class EarlyAnimatorUpdate : MonoBehaviour
    {
        public Animator m_Animator;
        [ReadOnly]
        public bool m_LateUpdateRefresh = false;

        protected void Start()
        {
            m_Animator.enabled = false;
        }

        protected void Update()
        {
            m_Animator.Update(Utils.DeltaTime);
        }
    }

    public class EarlyAnimatorUpdateWithLateRefresh : EarlyAnimatorUpdate
    {
        private void LateUpdate()
        {
            // A zero-time update re-evaluates the pose in LateUpdate without advancing time.
            m_Animator.Update(0);
        }
    }
}
