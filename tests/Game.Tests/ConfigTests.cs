/*
 * Steps ConfigDataMgr's LoadAllConfig enumerator by hand and checks the load progress, typed row
 * fields and name-indexed columns. It then reloads under a comma-decimal culture to show that
 * decimals still parse the same way.
 */
using System.Collections;
using System.Globalization;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests : EngineTest
    {
        [Fact]
        public void ManagerLoadsTheShippedTablesOneAFrameAndRowsReadByKey()
        {
            ConfigDataMgr mgr = ConfigDataMgr.getInstance();
            // MoveNext is called directly rather than through a coroutine runner, so each call is
            // one loading step.
            IEnumerator loading = mgr.LoadAllConfig();
            Assert.True(loading.MoveNext());
            // After the first step the progress is 0.25. That fits one of the four tables read
            // below being done.
            Assert.Equal(0.25f, mgr.GetConfigLoadProcess());
            while (loading.MoveNext()) { }
            Assert.Equal(1f, mgr.GetConfigLoadProcess());
            Assert.True(mgr.heroBaseConfig.IsLoadedXML() && mgr.elementConfig.IsLoadedXML());

            HeroBaseConfigItem hero = mgr.heroBaseConfig.GetItem("1002");
            Assert.Equal("Hero 1002", hero.name);
            Assert.Equal(1.25f, hero.scale);
            // The indexer looks up a column by name and returns the value as the int 1001.
            Assert.Equal(1001, hero["multiplex_heroid"]);
            Assert.Equal(2.5f, mgr.heroBaseConfig.GetItem("1001").move_speed);
            Assert.Equal("3,3", mgr.skillBaseConfig.GetItem("102").cast_area_param);
            Assert.Equal(0.8f, mgr.magicConfig.GetItem("2").hurt_skill);
            Assert.Equal("element_2", mgr.elementConfig.GetItem("2")["name"]);
            // An unknown key returns null rather than throwing.
            Assert.Null(mgr.magicConfig.GetItem("404"));
            // Nothing mentioning "config" was logged during the load.
            Assert.False(Logged("config"));

            // A comma-decimal device reads the tables' dots as decimal points too.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // In de-DE the dot is the group separator, so a culture-dependent float.Parse would
            // read "1.25" as 125.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The tables are loaded a second time while de-DE is the current culture.
                loading = mgr.LoadAllConfig();
                while (loading.MoveNext()) { }
            }
            finally { CultureInfo.CurrentCulture = culture; }
            Assert.Equal(1.25f, mgr.heroBaseConfig.GetItem("1002").scale);
            Assert.Equal(0.8f, mgr.magicConfig.GetItem("2").hurt_skill);
            Assert.Equal(0.5f, mgr.skillBaseConfig.GetItem("101").action);
        }
    }
}
