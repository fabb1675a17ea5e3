// Stands in for the Unity engine, which can't be had here: its clock, and its part of a frame.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale { get; set; } = 1f;

        /// <summary>
        /// Plays the engine's part of one frame of the given length: the clock moves on (game time
        /// by step × timeScale), then the given components get Start (on their first frame only),
        /// Update and LateUpdate, each message to all of them before the next.
        /// </summary>
        public static void Frame(float step, params MonoBehaviour[] behaviours)
        {
            unscaledTime += step;
            deltaTime = step * timeScale;
            time += deltaTime;
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.m_Started)
                {
                    behaviour.m_Started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
                Send(behaviour, "Update");
            foreach (MonoBehaviour behaviour in behaviours)
                Send(behaviour, "LateUpdate");
        }

        /// <summary>
        /// Calls the most derived parameterless method of that name, whatever its access.
        /// </summary>
        static void Send(MonoBehaviour behaviour, string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(behaviour, null);
                    return;
                }
            }
        }
    }
}
