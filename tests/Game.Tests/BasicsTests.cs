/*
 * Checks small helpers: TextUtils byte conversion and MD5, UniqueString interning and Clear,
 * SysUtil file-name date and time formats, and WorkerManager moving a worker's local x over time.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BasicsTests : EngineTest
    {
        [Fact]
        public void TextUtilsConvertsAndHashes()
        {
            // The é takes two bytes in UTF-8, so "héllo" gives 6 bytes.
            byte[] bytes = TextUtils.GetBytes("héllo");
            Assert.Equal(6, bytes.Length);
            Assert.Equal("héllo", TextUtils.GetString(bytes));
            Assert.Equal("5d41402abc4b2a76b9719d911017c592", TextUtils.MD5(new byte[] { 104, 101, 108, 108, 111 }));
            // Mixed case is expected to hash like lower case, and empty input gives an empty
            // string.
            Assert.Equal(TextUtils.MD5("hello"), TextUtils.MD5("HeLLo"));
            Assert.Equal("", TextUtils.MD5(new byte[0]));
            Assert.Equal("", TextUtils.MD5(""));
        }

        [Fact]
        public void UniqueStringKeepsOneInstancePerText()
        {
            // The Guid makes the text new to this run, and new string(char[]) makes distinct
            // instances, so Assert.Same checks which instance comes back.
            string text = "u" + Guid.NewGuid();
            string a = new string(text.ToCharArray());
            string b = new string(text.ToCharArray());
            Assert.Null(UniqueString.IsInterned(a));
            Assert.Same(a, UniqueString.Intern(a));
            Assert.Same(a, UniqueString.Intern(b));
            UniqueString.Clear();
            Assert.Null(UniqueString.IsInterned(b));
            // A string interned with false is expected to survive Clear.
            string kept = UniqueString.Intern(text + "k", false);
            UniqueString.Clear();
            Assert.Same(kept, UniqueString.IsInterned(new string((text + "k").ToCharArray())));
        }

        [Fact]
        public void SysUtilFormatsDateAndTime()
        {
            var moment = new DateTime(987, 3, 4, 5, 6, 7);
            Assert.Equal("0987-03-04", SysUtil.FormatDateAsFileNameString(moment));
            Assert.Equal("05-06-07", SysUtil.FormatTimeAsFileNameString(moment));
        }

        [Fact]
        public void WorkerManagerMovesLocalXOverTheDurationAndStops()
        {
            var manager = new GameObject("Workers").AddComponent<WorkerManager>();
            var worker = new GameObject("Worker");
            worker.transform.localPosition = new Vector3(0f, 2f, 0f);
            manager.AddWorker(1, worker);
            // Moving to x 3 over 1.5 seconds puts the worker near 1.5 at the halfway point. The
            // range allows for 0.05-second frames, and y stays 2.
            manager.StartMove(1, 3f, 1.5f);
            FrameDriver.RunFor(0.75f, 0.05f);
            Assert.InRange(worker.transform.localPosition.x, 1.45f, 1.55f);
            FrameDriver.RunFor(2f, 0.05f);
            Assert.Equal(new Vector3(3f, 2f, 0f), worker.transform.localPosition);

            // From x 3 toward 0 over one second, half a second reaches 1.5. StopMove holds it
            // there, and after ClearWorker a new move leaves it there too.
            manager.StartMove(1, 0f, 1f);
            FrameDriver.Step(0.5f);
            manager.StopMove(1);
            FrameDriver.Run(5, 0.5f);
            Assert.InRange(worker.transform.localPosition.x, 1.49f, 1.51f);

            manager.ClearWorker();
            manager.StartMove(1, 10f, 1f);
            FrameDriver.Run(5, 0.5f);
            Assert.InRange(worker.transform.localPosition.x, 1.49f, 1.51f);
        }
    }
}
