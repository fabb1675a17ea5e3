// Stands in for the Unity engine, which can't be had here: the objects, components and attributes
// that src/ names, holding data only, plus the Animator's clock.
using System;

namespace UnityEngine
{
    public class GameObject { }

    public class Texture { }

    public class AnimationClip
    {
        public float length;
        public float frameRate;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
        public bool loop;
    }

    public class Animator
    {
        public bool enabled = true;

        /// <summary>Seconds the animator has been stepped through, in all.</summary>
        public float playedTime { get; private set; }

        /// <summary>How many times Update was called, zero steps included.</summary>
        public int updateCount { get; private set; }

        public void Update(float deltaTime)
        {
            playedTime += deltaTime;
            updateCount++;
        }

        /// <summary>
        /// 32-bit FNV-1a of the name's characters: the same hash for the same name on every run.
        /// </summary>
        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name)
                hash = (hash ^ c) * 16777619;
            return (int)hash;
        }
    }

    /// <summary>
    /// The engine creates these and sends them Start, Update and LateUpdate; here Time.Frame does.
    /// </summary>
    public class MonoBehaviour
    {
        internal bool m_Started;
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas { }
}

namespace UnityEngine.Scripting.APIUpdating
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
    public sealed class MovedFromAttribute : Attribute
    {
        public MovedFromAttribute(bool autoUpdateAPI, string sourceNamespace, string sourceAssembly, string sourceClassName) { }
    }
}
