/*
 * Checks the colour helpers (named colours, hex parsing, the colour map and random colours) and
 * the animation helpers that turn normalized time into frame numbers, state names into hashes and
 * clips into frame counts.
 */
using Dorretix;
using UnityEngine;
using Xunit;

public class ColorAndAnimationTests
{
    enum Anim
    {
        None, Idle, Run
    }

    [Fact]
    public void HexColoursReadOpaqueOrAlphaFirst()
    {
        Assert.Equal(new Color(30 / 255f, 144 / 255f, 1f, 1f), Colors.DodgerBlue);
        Assert.Equal(new Color(1f, 1f, 1f, 0f), Colors.Transparent);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), Colors.HexToRGB("ff0000"));
        // Five hex digits are not a valid colour, and the test expects magenta for them.
        Assert.Equal(Color.magenta, Colors.HexToRGB("#12345"));
        Assert.Equal(128 / 255f, Colors.ColorMap(0.5f).b);
        Color random = Colors.Random;
        Assert.InRange(random.g, 0f, 1f);
        Assert.Equal(1f, random.a);
    }

    [Fact]
    public void FrameArithmeticWrapsClampsAndRoundTrips()
    {
        // A looping state keeps only the fraction of 2.25, while one that doesn't loop is held at
        // 1.
        Assert.Equal(0.25f, AnimationUtils.GetNormalizedTime(new AnimatorStateInfo { normalizedTime = 2.25f, loop = true }));
        Assert.Equal(1f, AnimationUtils.GetNormalizedTime(new AnimatorStateInfo { normalizedTime = 2.25f, loop = false }));
        Assert.Equal(15, AnimationUtils.GetFrameNumber(30, 0.5f));
        // A time of 1.5 on 30 frames is capped at the last frame, 30.
        Assert.Equal(30, AnimationUtils.GetFrameNumber(30, 1.5f));
        Assert.Equal(3, AnimationUtils.GetFrameNumber(10, AnimationUtils.GetNormalizedTimeForFrame(10, 3)));
        // 0.51 s at 30 fps is 15.3 frames, counted as 15.
        Assert.Equal(15, new AnimationClip { length = 0.51f, frameRate = 30f }.GetFrameCount());
        Assert.Equal(Animator.StringToHash("Timeline"), AnimationUtils.TIMELINE_STATE_HASH);
    }

    [Fact]
    public void AnimationInfoInitializesFromEnumAndClipAndMarksInvalid()
    {
        var info = new AnimationInfo<Anim>();
        info.Initialize(Anim.Run, new AnimationClip { length = 1f, frameRate = 30f });
        // The hash comes from the enum member's name, and 1 s at 30 fps gives 30 frames.
        Assert.Equal(Animator.StringToHash("Run"), info.NameHash);
        Assert.Equal(30, info.TotalFrames);
        Assert.Equal(15, info.GetFrameNumber(info.GetNormalizedTimeForFrame(15)));

        info.MarkAsInvalid(Anim.None);
        Assert.Equal(AnimationUtils.INVALID_HASH, info.NameHash);
        Assert.Equal(-1f, info.Length);
        Assert.True(info.GetFrameNumber(0.5f) < 0);
    }

    [Fact]
    public void NameReferenceIsValidOnlyWithAHash()
    {
        Assert.False(new AnimationNameReference().IsValid());
        Assert.True(new AnimationNameReference { AnimationHash = Animator.StringToHash("Run") }.IsValid());
    }
}
