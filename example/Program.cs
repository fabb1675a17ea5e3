using System;
using Dorretix;
using Mountain;
using UnityEngine;

// Plays the engine's part: creates the components, then runs frames of 0.1 s through the Unity
// stand-in, which sends Start, Update and LateUpdate to the component. The interpolator and the
// blend are updated each frame as a game script would.
var animator = new Animator();
var animatorUpdate = new EarlyAnimatorUpdateWithLateRefresh { m_Animator = animator };

var transform = new Transform();
var interpolator = new Interpolator();
interpolator.Start(transform, new Vector3(2f, 1f, 0f), 1f, Utils.Easing.Type.EaseInOut);

var fade = new BlendColor();
fade.Start(Colors.Black, Colors.White, 1f);

for (int frame = 1; frame <= 12; frame++)
{
    Time.Frame(0.1f, animatorUpdate);
    interpolator.Update();
    fade.Update();
    Console.WriteLine($"frame {frame,2}: animator {animator.playedTime:F2} s, position {transform.position}, colour {fade.CurrentValue}");
}
