/*
 * Checks GridCellMgr against a 400x300 view with fixed-size cells, so every expected size and
 * position can be worked out by hand. MakeGrid builds the view, its ScrollRect, the content and a
 * template cell, and stores the ScrollRect and content in fields that each test reads back. The
 * tests then drive Init, scrolling through FrameDriver steps, UpdateCells, ScrollTo and
 * RePosition. They check the content's children, size and position.
 */
using System.Collections.Generic;
using DG.Tweening;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // GridCellMgr on a ScrollRect's content: layout, pooled cells, scrolling, ScrollTo, RePosition.
    public class GridCellMgrTests : EngineTest
    {
        private ScrollRect scroll;
        private RectTransform content;

        // A view of 400x300 (pivot centred) whose content holds the grid; cells of cellW x cellH.
        private GridCellMgr MakeGrid(bool horizontal, float cellW, float cellH)
        {
            var view = new GameObject("View");
            view.AddComponent<RectTransform>().sizeDelta = new Vector2(400f, 300f);
            scroll = view.AddComponent<ScrollRect>();
            scroll.horizontal = horizontal;
            var contentGo = new GameObject("Content");
            // The content stays inactive until cellTemplate is assigned, so whatever GridCellMgr
            // does on activation already sees the template; the template itself is then expected
            // to be hidden.
            contentGo.SetActive(false);
            content = contentGo.AddComponent<RectTransform>();
            content.SetParent(view.transform, false);
            scroll.content = content;
            var template = new GameObject("Cell");
            template.AddComponent<RectTransform>().sizeDelta = new Vector2(cellW, cellH);
            var grid = contentGo.AddComponent<GridCellMgr>();
            grid.cellTemplate = template.transform;
            contentGo.SetActive(true);
            return grid;
        }

        [Fact]
        public void InitFillsAPoolOfCellsAndScrollingRecyclesThem()
        {
            GridCellMgr grid = MakeGrid(false, 100f, 50f);
            // The content is pinned at its top-left corner: pivot (0,1), placed at (-200,150),
            // which is half the view's width left and half its height up from the view's centred
            // pivot.
            Assert.Equal(new Vector2(0f, 1f), content.pivot);
            Assert.Equal(new Vector3(-200f, 150f, 0f), content.localPosition);
            Assert.False(grid.cellTemplate.gameObject.activeSelf);

            var shown = new Dictionary<int, GameObject>();
            var pools = new HashSet<int>();
            grid.Init(25, (go, item, pool) => { shown[item] = go; pools.Add(pool); });
            // Four 100-wide columns fit in 400, and 25 items need ceil(25/4) = 7 rows, so the
            // content is 400x350; the pool holds 28 cells (7 rows of 4), but at first only 6 rows
            // (300/50) of 4 are in view, so 24 items are filled.
            Assert.Equal(28, content.childCount);
            Assert.Equal(new Vector2(400f, 350f), content.sizeDelta);
            Assert.Equal(24, shown.Count);
            // Item 6 is in column 2, row 1, and positions are cell centres: x = 2*100+50 = 250, y
            // = -(1*50+25) = -75.
            Assert.Equal(new Vector3(250f, -75f, 0f), shown[6].transform.localPosition);

            shown.Clear();
            // Moving the content up 130 puts the top of the view in row 2 (130/50); the only row
            // newly in view, row 6, holds just item 24, at x 50 and y -(6*50+25) = -325, so only
            // that cell is refilled.
            content.localPosition += new Vector3(0f, 130f, 0f);
            FrameDriver.Step();
            Assert.Equal(new[] { 24 }, shown.Keys);
            Assert.Equal(new Vector3(50f, -325f, 0f), shown[24].transform.localPosition);
            Assert.All(pools, p => Assert.InRange(p, 0, 27));

            shown.Clear();
            // UpdateCells refills every visible cell: rows 2 to 5 (items 8 to 23) plus item 24
            // make 17.
            grid.UpdateCells();
            Assert.Equal(17, shown.Count);
            Assert.Contains(8, shown.Keys);

            // ResetPosition is expected to bring y to 0 while x stays at the left edge, -200.
            grid.ResetPosition();
            Assert.Equal(0f, content.localPosition.y);
            Assert.Equal(-200f, content.localPosition.x);
        }

        [Fact]
        public void InitFromLuaCreatesEveryCellForAShortList()
        {
            GridCellMgr grid = MakeGrid(false, 100f, 50f);
            // With 8 items, fewer than a screenful, Init makes one cell per item, each in its own
            // pool slot, and UpdateCells fills the same eight again; createCellType and cell_w are
            // read back through the Lua binding.
            var run = (LuaFunction)StartLua().doString("return function(grid)\n" +
                "local shown = ''\n" +
                "grid:Init(8, function(go, item, pool) shown = shown .. item .. '/' .. pool .. ' ' end)\n" +
                "grid:UpdateCells()\n" +
                "return shown .. grid.createCellType .. ' ' .. grid.cell_w end");
            Assert.Equal("0/0 1/1 2/2 3/3 4/4 5/5 6/6 7/7 0/0 1/1 2/2 3/3 4/4 5/5 6/6 7/7 2 100.0", run.call(grid));
            Assert.Equal(8, content.childCount);
        }

        [Fact]
        public void ScrollToSnapsOrTweensTheItemIntoView()
        {
            GridCellMgr grid = MakeGrid(true, 100f, 100f);
            grid.Init(25, (go, item, pool) => { });
            // Horizontal layout: three 100-high rows fit in 300, so 25 items take ceil(25/3) = 9
            // columns, 900 wide.
            Assert.Equal(new Vector2(900f, 300f), content.sizeDelta);
            grid.ScrollTo(5, false);
            Assert.Equal(-400f, content.localPosition.x);
            // Items 4 and 5 share column 1 (4/3 and 5/3 are both 1), so ScrollTo lands on the same
            // x for both.
            grid.ScrollTo(4, false);
            Assert.Equal(-400f, content.localPosition.x);

            grid.ScrollTo(0, true);
            FrameDriver.RunFor(0.15f);
            // 0.15 s into the animated scroll the content is strictly between -400 and -200, so it
            // is mid-tween rather than snapped.
            Assert.InRange(content.localPosition.x, -399f, -201f);
            grid.ScrollTo(8, true);
            FrameDriver.Step();
            // After a second animated ScrollTo exactly one tween is left on the content, so the
            // earlier one does not run alongside it.
            Assert.Equal(1, content.DOKill());
        }

        [Fact]
        public void RePositionLaysOutChildrenAndSizesTheContent()
        {
            GridCellMgr grid = MakeGrid(false, 100f, 50f);
            for (int i = 0; i < 6; i++) new GameObject("Child" + i).AddComponent<RectTransform>().SetParent(content, false);
            // Six existing children are laid out in four 100-wide columns: child 5 is in column 1,
            // row 1, centred at (150,-75), and two 50-high rows give a 400x100 content.
            grid.RePosition();
            Assert.Equal(new Vector3(150f, -75f, 0f), content.GetChild(5).localPosition);
            Assert.Equal(new Vector2(400f, 100f), content.sizeDelta);
        }
    }
}
