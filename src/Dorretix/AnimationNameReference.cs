using System;
using UnityEngine;

namespace Dorretix {
    /// <summary>
    /// Unity uses this attribute to resolve serialized data and script references written under the
    /// namespace, assembly and class name it lists.
    /// </summary>
    [Serializable]
    [UnityEngine.Scripting.APIUpdating.MovedFrom(true, "Home", "Assembly-CSharp", "AnimationNameReference")]
    public class AnimationNameReference {
        public int AnimationHash;

        /// <summary>
        /// A hash of AnimationUtils.INVALID_HASH (0) means no animation is set.
        /// </summary>
        public bool IsValid() {
            return AnimationHash != AnimationUtils.INVALID_HASH;
        }
    }
}
