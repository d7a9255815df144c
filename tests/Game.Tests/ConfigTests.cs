using System.Collections;
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests : EngineTest
    {
        public override void Dispose() { ConfigDataMgr.dataFolder = null; base.Dispose(); }

        [Fact]
        public void ManagerLoadsTheShippedTablesOneAFrameAndRowsReadByKey()
        {
            ConfigDataMgr mgr = ConfigDataMgr.getInstance();
            IEnumerator loading = mgr.LoadAllConfig();
            Assert.True(loading.MoveNext());
            Assert.Equal(0.25f, mgr.GetConfigLoadProcess());
            while (loading.MoveNext()) { }
            Assert.Equal(1f, mgr.GetConfigLoadProcess());
            Assert.True(mgr.heroBaseConfig.IsLoadedXML() && mgr.elementConfig.IsLoadedXML());

            HeroBaseConfigItem hero = mgr.heroBaseConfig.GetItem("1002");
            Assert.Equal("Hero 1002", hero.name);
            Assert.Equal(1.25f, hero.scale);
            Assert.Equal(1001, hero["multiplex_heroid"]);
            Assert.Equal(2.5f, mgr.heroBaseConfig.GetItem("1001").move_speed);
            Assert.Equal("3,3", mgr.skillBaseConfig.GetItem("102").cast_area_param);
            Assert.Equal(0.8f, mgr.magicConfig.GetItem("2").hurt_skill);
            Assert.Equal("element_2", mgr.elementConfig.GetItem("2")["name"]);
            Assert.Null(mgr.magicConfig.GetItem("404"));
            Assert.False(Logged("config"));
        }

        [Fact]
        public void MalformedNumberIsReportedAndOtherRowsStay()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cfg" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "export_xml"));
            File.WriteAllText(Path.Combine(dir, "export_xml/magic.bytes"),
                "<root><item key=\"1\" desc=\"a &amp; b\" goal=\"2\"/><item key=\"2\" goal=\"x2\"/></root>");
            ConfigDataMgr.dataFolder = dir;
            var magic = new MagicConfig();
            magic.LoadXML();
            Assert.True(magic.IsLoadedXML());
            Assert.Equal("a & b", magic.GetItem("1").desc);
            Assert.Equal(2, magic.GetItem("1").goal);
            Assert.Null(magic.GetItem("2"));
            Assert.True(Logged("export_xml/magic.bytes row 2"));

            var skills = new SkillBaseConfig();
            skills.LoadXML();
            Assert.False(skills.IsLoadedXML());
            Assert.True(Logged("config file not found"));
            magic.ClearData();
            Assert.False(magic.IsLoadedXML());
            Assert.Null(magic.GetItem("1"));
            Directory.Delete(dir, true);
        }
    }
}
