/*
 * Takes the ObjectPools singleton through a pool's life. InitObj fills a pool with numbered clones
 * under a root, and GetObj hands them out, making more when none are free. RecycleObj and
 * RecycleAllObj return them, and DeleteObj and ClearData remove them. Removal is checked only
 * after a FrameDriver step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PoolTests : EngineTest
    {
        [Fact]
        public void ObjectPoolsHandsOutRecyclesAndDeletes()
        {
            var prefab = new GameObject("bullet");
            var root = new GameObject("root");
            root.transform.localScale = new Vector3(2, 2, 2);
            ObjectPools pools = ObjectPools.getInstance();
            pools.InitObj("b", prefab, root.transform, 3);
            Assert.Equal(new[] { "bullet_1", "bullet_2", "bullet_3" }, Children(root).Select(c => c.name));
            // Clones keep unit local scale even though root is scaled by 2.
            Assert.All(Children(root), c => Assert.Equal(Vector3.one, c.transform.localScale));

            GameObject first = pools.GetObj("b");
            Assert.Equal("bullet_1", first.name);
            pools.GetObj("b");
            pools.GetObj("b");
            // With all three out, a fourth clone is made with the next number, left inactive and
            // parented under root.
            GameObject extra = pools.GetObj("b");
            Assert.Equal("bullet_4", extra.name);
            Assert.False(extra.activeSelf);
            Assert.Same(root.transform, extra.transform.parent);
            Assert.Null(pools.GetObj("none"));

            first.SetActive(true);
            pools.RecycleObj("b", first);
            // Recycling the same object twice still returns it only once: it is handed out once,
            // and a different object comes next.
            pools.RecycleObj("b", first);
            Assert.False(first.activeSelf);
            Assert.Same(first, pools.GetObj("b"));
            Assert.NotSame(first, pools.GetObj("b"));

            pools.RecycleAllObj("b");
            // After RecycleAllObj all five are free again, so five gets return five distinct
            // objects and no new child is added.
            Assert.Equal(5, Enumerable.Range(0, 5).Select(_ => pools.GetObj("b")).Distinct().Count());
            Assert.Equal(5, Children(root).Length);

            pools.InitObj("c", new GameObject("coin"), root.transform, 1);
            pools.DeleteObj("b");
            // Deleted objects are gone only after a frame has run.
            FrameDriver.Step();
            Assert.Equal(new[] { "coin_1" }, Children(root).Select(c => c.name));
            pools.ClearData();
            FrameDriver.Step();
            Assert.Empty(Children(root));
            // After ClearData the c pool is unknown, so GetObj returns null.
            Assert.Null(pools.GetObj("c"));
        }

        /// <summary>
        /// Lists the root's direct children in sibling order.
        /// </summary>
        private static GameObject[] Children(GameObject root)
        {
            return Enumerable.Range(0, root.transform.childCount).Select(i => root.transform.GetChild(i).gameObject).ToArray();
        }
    }
}
