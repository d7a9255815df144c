/*
 * Checks a priority queue that pops its largest item first and throws once it is empty, and Timer
 * callbacks driven by FrameDriver frames. A game-time timer fires once after its delay, and one
 * with _active cleared never fires. With the extra argument 2, a zero-delay timer fires within
 * three frames while an hour-long one stays pending.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TimerTests : EngineTest
    {
        [Fact]
        public void PriorityQueuePopsTheGreatestFirst()
        {
            var queue = new PriorityQueue<int>(2);
            foreach (int v in new[] { 5, 1, 9, 3, 7, 2, 8, 6, 4, 0 }) queue.Push(v);
            for (int expected = 9; expected >= 0; expected--) Assert.Equal(expected, queue.Pop());
            Assert.Throws<InvalidOperationException>(() => queue.Pop());
        }

        [Fact]
        public void GameTimerRunsOnceAfterItsDelayAndInactiveOneNever()
        {
            FrameDriver.Step(0.5f);
            int late = 0, early = 0, cancelled = 0;
            new Timer(2f, () => late++);
            new Timer(1f, () => early++);
            new Timer(1f, () => cancelled++)._active = false;
            // Four frames of 0.25 s make 1 s, so only the 1-second timers are due. The next four
            // frames bring the 2-second one, and eight more show that none of them fires again.
            FrameDriver.Run(4, 0.25f);
            Assert.Equal((1, 0, 0), (early, late, cancelled));
            FrameDriver.Run(4, 0.25f);
            Assert.Equal((1, 1), (early, late));
            FrameDriver.Run(8, 0.25f);
            Assert.Equal((1, 1, 0), (early, late, cancelled));
        }

        [Fact]
        public void WallClockTimerRunsOnItsOwnClock()
        {
            int due = 0, later = 0;
            new Timer(0f, () => due++, 2);
            new Timer(3600f, () => later++, 2);
            FrameDriver.Run(3);
            Assert.Equal((1, 0), (due, later));
        }
    }
}
