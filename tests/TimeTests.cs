/*
 * Drives the time-based helpers (blends, timers, a cooldown, an up/down timer, an occurrence
 * counter, an interpolator and the animator components) by stepping the engine clock with
 * Time.Frame and checking values after each step. The clock keeps counting across tests, so each
 * check rests on time passed since a helper's own start.
 */
using Dorretix;
using Mountain;
using UnityEngine;
using Xunit;

// The engine's clock is static, so the tests run one at a time. Every step is a binary fraction,
// which keeps the clock's sums exact.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TimeTests
{
    [Fact]
    public void BlendFloatMovesLinearlyRetargetsAndEndsOnTarget()
    {
        var blend = new BlendFloat();
        blend.Start(2f, 10f, 1f);
        Time.Frame(0.25f);
        Assert.True(blend.Update());
        // A quarter of the way from 2 to 10 is 2 + 8 × 0.25 = 4, and Update returns true while the
        // value changes.
        Assert.Equal(4f, blend.CurrentValue);

        blend.Start(20f, 1f);
        Time.Frame(0.5f);
        blend.Update();
        // The retarget runs from the current 4, not from 2: halfway to 20 is 4 + 16 × 0.5 = 12.
        Assert.Equal(12f, blend.CurrentValue);
        Time.Frame(0.5f);
        Assert.True(blend.Update());
        Assert.Equal(20f, blend.CurrentValue);
        Assert.False(blend.IsBlending);
        Assert.False(blend.Update());
    }

    [Fact]
    public void ZeroDurationBlendIsReportedOnceAndStopOrResetHoldTheValue()
    {
        var blend = new BlendColor();
        blend.Start(Colors.Black, Colors.White, 0f);
        // With zero duration the target is taken at once, yet the first Update still reports it,
        // and only once.
        Assert.Equal(Colors.White, blend.CurrentValue);
        Assert.True(blend.Update());
        Assert.False(blend.Update());

        blend.Start(Colors.Black, Colors.White, 1f);
        Time.Frame(0.5f);
        blend.Update();
        blend.Stop();
        Time.Frame(0.5f);
        Assert.False(blend.Update());
        // Stop freezes the colour at its halfway red of 0.5 though another half second passes.
        Assert.Equal(0.5f, blend.CurrentValue.r);

        blend.Start(Colors.Red, 0f);
        blend.Reset(Colors.Blue);
        Assert.False(blend.Update());
        Assert.Equal(Colors.Blue, blend.CurrentValue);
    }

    [Fact]
    public void UnscaledBlendGoesOnWhileGameTimeIsPaused()
    {
        var scaled = new BlendColor();
        var unscaled = new UnscaledBlendColor();
        scaled.Start(Colors.Black, Colors.White, 1f);
        unscaled.Start(Colors.Black, Colors.White, 1f);
        Time.timeScale = 0f;
        // The finally puts timeScale back even if the frame throws, since the clock is shared by
        // every test.
        try
        {
            Time.Frame(0.5f);
        }
        finally
        {
            Time.timeScale = 1f;
        }
        scaled.Update();
        unscaled.Update();
        Assert.Equal(0f, scaled.CurrentValue.r);
        // With timeScale at 0 the game clock stayed put while unscaled time moved 0.5 s, so only
        // the unscaled blend is halfway.
        Assert.Equal(0.5f, unscaled.CurrentValue.r);
    }

    [Fact]
    public void CooldownRefusesWhileActiveAndRestartsInFull()
    {
        var cooldown = new Cooldown(1f);
        Assert.False(cooldown.Active);
        Assert.True(cooldown.TryStart());
        Time.Frame(0.25f);
        Assert.False(cooldown.TryStart());
        // TryStart refused without restarting, so 1 − 0.25 = 0.75 s remain.
        Assert.Equal(0.75f, cooldown.RemainingTime);

        cooldown.Restart();
        Assert.Equal(1f, cooldown.RemainingTime);
        Time.Frame(1f);
        Assert.False(cooldown.Active);
        Assert.Equal(0f, cooldown.RemainingTime);
        cooldown.Start();
        Assert.True(cooldown.Active);
    }

    [Fact]
    public void BoundedUpDownTimerReversesMidRunAndCapsAtItsDuration()
    {
        var timer = new UpDownTimer();
        timer.StartCountDown(1f);
        Time.Frame(0.25f);
        Assert.Equal(0.75f, timer.Time);
        timer.Reverse();
        Assert.True(timer.IsCountingUp);
        Assert.Equal(0.75f, timer.Time);
        Time.Frame(0.25f);
        // After reversing it counts up from 0.75, reaches its duration after another 0.25 s, and
        // then holds there.
        Assert.Equal(1f, timer.Time);
        Assert.True(timer.IsElapsed);
        Time.Frame(1f);
        Assert.Equal(1f, timer.Time);
        timer.Stop();
        Assert.False(timer.IsStarted);
    }

    [Fact]
    public void UnboundedCountUpReversesToCountDownThenUpFromZero()
    {
        var timer = new UpDownTimer();
        timer.StartCountUp();
        Time.Frame(2f);
        Assert.Equal(2f, timer.Time);
        Assert.False(timer.IsElapsed);
        timer.Reverse();
        Time.Frame(0.5f);
        Assert.Equal(1.5f, timer.Time);
        timer.Reverse();
        // Reversing a countdown that has no duration starts counting up from zero, not from 1.5.
        Assert.Equal(0f, timer.Time);
        Time.Frame(0.25f);
        Assert.Equal(0.25f, timer.Time);
    }

    [Fact]
    public void CounterWindowIsInclusiveAndTheBufferWrapsAround()
    {
        var counter = new FrequencyWindowCounter(3);
        counter.OnOcurrence();
        Time.Frame(1f);
        counter.OnOcurrence();
        Time.Frame(1f);
        counter.OnOcurrence();
        // Occurrences at 0, 1 and 2 s: a 2 s window reaches back to 0 inclusive, while 1.5 s
        // catches only the last two.
        Assert.Equal(3, counter.NumOccurrencesLastXSeconds(2f));
        Assert.Equal(2, counter.NumOccurrencesLastXSeconds(1.5f));
        Assert.True(counter.IsBufferFull(2f));

        Time.Frame(1f);
        counter.OnOcurrence();
        // A fourth occurrence at 3 s takes the oldest slot of the three, leaving 1, 2 and 3, all
        // inside 2 s; a zero window still counts the one made now.
        Assert.Equal(3, counter.NumOccurrencesLastXSeconds(2f));
        Assert.Equal(1, counter.NumOccurrencesLastXSeconds(0f));
        counter.ClearOccurrences();
        Assert.Equal(0, counter.NumOccurrencesLastXSeconds(100f));
        counter.Reset(5);
        counter.OnOcurrence();
        Assert.False(counter.IsBufferFull(100f));
    }

    [Fact]
    public void InterpolatorEasesBothAndEndsExactlyOnTarget()
    {
        var mover = new Transform { position = new Vector3(0.1f, 0f, 0f) };
        var turner = new Transform();
        var targetPosition = new Vector3(0.3f, 1f, -2f);
        var targetRotation = new Quaternion(0f, 0.6f, 0f, 0.8f);
        var interpolator = new Interpolator();
        interpolator.Start(mover, targetPosition, turner, targetRotation, 1f, Utils.Easing.Type.EaseIn);
        Time.Frame(0.5f);
        interpolator.Update();
        // EaseIn at half time gives 0.5² = 0.25 of the 0 to 1 rise in y.
        Assert.Equal(0.25f, mover.position.y);
        Assert.True(interpolator.IsStarted());

        Time.Frame(0.5f);
        interpolator.Update();
        // The last frame is expected to leave exactly the targets, with no rounding carried over
        // from the 0.1 start.
        Assert.Equal(targetPosition, mover.position);
        Assert.Equal(targetRotation, turner.rotation);
        Assert.True(interpolator.IsFinished());
    }

    [Fact]
    public void InterpolatorMovesOnlyWhatWasStartedUntilReset()
    {
        var transform = new Transform();
        var rotation = transform.rotation;
        var interpolator = new Interpolator();
        interpolator.Start(transform, new Vector3(4f, 0f, 0f), 1f);
        Time.Frame(0.25f);
        interpolator.Update();
        // Without an easing argument the move is linear: a quarter of 4 is 1, and the rotation,
        // never started, is untouched.
        Assert.Equal(new Vector3(1f, 0f, 0f), transform.position);
        Assert.Equal(rotation, transform.rotation);

        interpolator.Reset();
        Time.Frame(0.25f);
        interpolator.Update();
        Assert.Equal(1f, transform.position.x);

        var targetRotation = new Quaternion(0f, 0.6f, 0f, 0.8f);
        interpolator.Start(transform, targetRotation, 0f);
        interpolator.Update();
        // A zero-duration rotation lands on the first Update and leaves the position that Reset
        // froze.
        Assert.Equal(targetRotation, transform.rotation);
        Assert.Equal(1f, transform.position.x);
    }

    [Fact]
    public void ComponentsDriveTheirAnimatorFromScriptTime()
    {
        var early = new EarlyAnimatorUpdate { m_Animator = new Animator() };
        var late = new EarlyAnimatorUpdateWithLateRefresh { m_Animator = new Animator() };
        Time.Frame(0.25f, early, late);
        Time.Frame(0.5f, early, late);
        Assert.False(early.m_Animator.enabled);
        Assert.False(late.m_Animator.enabled);
        Assert.Equal(0.75f, early.m_Animator.playedTime);
        // Both animators are switched off and stepped by the components, 0.25 + 0.5 = 0.75 s in
        // all.
        Assert.Equal(0.75f, late.m_Animator.playedTime);
        Assert.Equal(2, early.m_Animator.updateCount);
        // The late-refresh component steps its animator twice a frame, but as its played time also
        // sums to 0.75 s, the extra steps add no time.
        Assert.Equal(4, late.m_Animator.updateCount);
    }
}
