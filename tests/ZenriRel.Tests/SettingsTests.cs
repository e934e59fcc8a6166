using System;
using System.IO;
using melrorio;
using melrorio.Settings.Legacy;
using ZenriRel.Resource;
using Xunit;

namespace ZenriRel.Tests
{
    public class SettingsTests
    {
        static string WriteIni(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void IniEditReadsValuesOfEachType()
        {
            xx_IniEdit ini = new xx_IniEdit(WriteIni("a.ini", "; comment\nLanguage=N\nMinWidth=250.5\n\n[XmlExport]\nVersion=1.2\nUseSharedCoordinates=0\nBroken=maybe\n"));
            Assert.True(ini.Open());
            Assert.Equal("N", ini.GetString("Language", true));
            Assert.Equal(250.5, ini.GetDouble("MinWidth", true));
            Assert.Equal("1.2", ini.GetString("[xmlexport]Version", true));
            Assert.Equal(false, ini.GetBool("[XmlExport]UseSharedCoordinates", false));
            Assert.Null(ini.GetBool("[XmlExport]Broken", false));
            Assert.Null(ini.GetString("Version", false));
            Assert.Null(ini.GetDouble("[XmlExport]MinWidth", false));
            Assert.Null(ini.GetString("[Nothing]Language", true));
            ini.Close();
            Assert.False(new xx_IniEdit(Path.Combine(Path.GetTempPath(), "missing.ini")).Open());
        }

        [Fact]
        public void IniEditWritesAndUpdatesFromUserFile()
        {
            string file = WriteIni("ZenriRel.Revit.ini", "; keep me\nLanguage=N\nMinWidth=300\n");
            File.WriteAllText(Path.ChangeExtension(file, "inp"), "Language=F\n[XmlExport]\nVersion=2.0\n");
            xx_IniEdit ini = new xx_IniEdit(file);
            Assert.True(ini.Open());
            Assert.Equal(2, ini.Update(Path.ChangeExtension(file, "inp")));
            ini.WriteString("LastManufacturer", "Acme");
            ini.Close();

            ini.FlushBuffer();
            Assert.True(ini.Open());
            Assert.Equal("F", ini.GetString("Language", true));
            Assert.Equal(300, ini.GetDouble("MinWidth", true));
            Assert.Equal("2.0", ini.GetString("[XmlExport]Version", true));
            Assert.Equal("Acme", ini.GetString("LastManufacturer", false));
            ini.Close();
            Assert.StartsWith("; keep me", File.ReadAllText(file));
        }

        [Fact]
        public void WildcardsMatchListsAndSingleCharacters()
        {
            Assert.True(xx_String.WildcardMatch("2000", "1999, 2000"));
            Assert.True(xx_String.WildcardMatch("ab", "a?"));
            Assert.False(xx_String.WildcardMatch("abc", "a?"));
            System.Threading.Tasks.Task<bool> both = System.Threading.Tasks.Task.Run(() => xx_String.WildcardMatch("ab", "**"));
            Assert.True(both.Wait(5000) && both.Result);
        }

        [Fact]
        public void GetWcStringCollectsMatchingSections()
        {
            xx_IniEdit ini = new xx_IniEdit(WriteIni("Acme.INI", "[Catalog/Acme]\nFamilyDir=Families\n[Catalog/Old]\nFamilyDir=Old\nName=x\n[Other]\nFamilyDir=No\n"));
            Assert.True(ini.Open());
            var dirs = ini.GetWcString("[Catalog/*]FamilyDir", false);
            Assert.Equal(new[] { "Families", "Old" }, dirs.Values);
            Assert.Empty(ini.GetWcString("[Nothing/*]FamilyDir", false));
            ini.Close();
        }

        [Fact]
        public void TranslatePicksTheLanguageFromTheSettings()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Translate).Assembly.Location), "ZenriRel.Revit.ini");
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.WriteAllText(file, "Language=N\n");
                Translate translate = new Translate();
                Assert.Equal("nl", translate.ApplicationLanguage);
                Assert.Equal("Floor type", translate.FloorType);
                Assert.Equal("Yes to all", xx_Translate.YesToAll);

                File.WriteAllText(file, "Language=Q\n");
                Assert.Equal("en", new Translate().ApplicationLanguage);
            }
            finally
            {
                if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
            }
        }
    }
}
