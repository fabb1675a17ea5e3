/*
 * Moves a Transform's position, its rotation, or both toward a target over a set time, shaped by
 * an easing curve. Each public Start records the transforms, their current pose as the starting
 * point and the target, and then the private Start begins the timer. The caller must then call
 * Update every frame. Update eases the timer's progress ratio and writes the lerped position or
 * slerped rotation back to the transform. The interpolation type stored by Start decides which
 * transforms Update touches.
 */
using UnityEngine;
using Dorretix;
using Easing = Dorretix.Utils.Easing;

namespace Mountain {
    public class Interpolator {
        public void Start(Transform transform, Vector3 targetPosition, float interpolationTime, Easing.Type easingType = Easing.Type.Linear) {
            SetupPositionInterpolation(transform, targetPosition);
            m_InterpolationType = InterpolationType.Position;
            Start(interpolationTime, easingType);
        }

        public void Start(Transform transform, Quaternion targetRotation, float interpolationTime, Easing.Type easingType = Easing.Type.Linear) {
            SetupRotationInterpolation(transform, targetRotation);
            m_InterpolationType = InterpolationType.Rotation;
            Start(interpolationTime, easingType);
        }

        /// <summary>
        /// Position and rotation may belong to different transforms; both share one timer and one
        /// easing curve.
        /// </summary>
        public void Start(Transform positionTransform, Vector3 targetPosition, Transform rotationTransform, Quaternion targetRotation, float interpolationTime, Easing.Type easingType = Easing.Type.Linear) {
            SetupPositionInterpolation(positionTransform, targetPosition);
            SetupRotationInterpolation(rotationTransform, targetRotation);
            m_InterpolationType = InterpolationType.PositionAndRotation;
            Start(interpolationTime, easingType);
        }

        public void Update() {
            if(m_Timer.IsStarted()) {
                // On expiry the ratio is forced to exactly 1 before the timer stops, so the
                // transform ends on the target rather than on the last eased value.
                if(m_Timer.IsElapsed()) {
                    UpdateInterpolation(1.0f);
                    m_Timer.Stop();
                } else {
                    // Easing reshapes the linear timer progress before it is used as the lerp or
                    // slerp ratio.
                    UpdateInterpolation(Easing.DoEase(m_EasingType, m_Timer.GetProgressRatio()));
                }
            }
        }

        /// <summary>
        /// Uses the pose captured at Start, not the current pose, so anything else that moves the
        /// transform during the interpolation is overwritten on the next Update.
        /// </summary>
        private void UpdateInterpolation(float ratio) {
            if(m_InterpolationType == InterpolationType.PositionAndRotation || m_InterpolationType == InterpolationType.Position) {
                m_PositionTransform.position = Vector3.Lerp(m_InitialPosition, m_TargetPosition, ratio);
            }
            if(m_InterpolationType == InterpolationType.PositionAndRotation || m_InterpolationType == InterpolationType.Rotation) {
                m_RotationTransform.rotation = Quaternion.Slerp(m_InitialRotation, m_TargetRotation, ratio);
            }
        }

        public bool IsStarted() {
            return m_Timer.IsStarted();
        }

        public bool IsFinished() {
            return (!m_Timer.IsStarted()) ;
        }

        /// <summary>
        /// Clears only the position transform; the rotation transform and the stored targets stay
        /// until the next Start.
        /// </summary>
        public void Reset() {
            m_Timer.Stop();
            m_PositionTransform = null;
        }

        /// <summary>
        /// Shared final step of every public Start; the setup calls before it must run first so
        /// that Update has its endpoints.
        /// </summary>
        void Start(float interpolationTime, Easing.Type easingType = Easing.Type.Linear) {
            m_Timer.Start(interpolationTime);
            m_EasingType = easingType;
        }

        private void SetupPositionInterpolation(Transform transform, Vector3 targetPosition) {
            m_PositionTransform = transform;
            m_InitialPosition = transform.position;
            m_TargetPosition = targetPosition;
        }

        private void SetupRotationInterpolation(Transform transform, Quaternion targetRotation) {
            m_RotationTransform = transform;
            m_InitialRotation = transform.rotation;
            m_TargetRotation = targetRotation;
        }
        
        enum InterpolationType {
            None,
            Position,
            Rotation,
            PositionAndRotation
        }

        Transform m_RotationTransform;
        Transform m_PositionTransform;

        Vector3 m_InitialPosition;
        Vector3 m_TargetPosition;
        Quaternion m_InitialRotation;
        Quaternion m_TargetRotation;
        Easing.Type m_EasingType;

        InterpolationType m_InterpolationType;
        Timer m_Timer = new Timer();
    }
}
