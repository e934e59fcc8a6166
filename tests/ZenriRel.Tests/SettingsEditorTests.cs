using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melrorio.Settings;
using melrorio.Settings.Forms;
using Xunit;

namespace ZenriRel.Tests
{
    public class SettingsEditorTests
    {
        [Fact]
        public void EditorShowsAndSavesASection()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "LanEN"));
            string ini = Path.Combine(dir, "app.ini");
            File.WriteAllText(ini, "[General]\r\nName=Alpha\r\nEnabled=1\r\nFixed=x\r\n[Other]\r\nName=Keep\r\nFlag=true\r\n");
            File.WriteAllText(Path.Combine(dir, "app.inr"), "[General]\r\nEnabled=bool\r\nFixed=text readonly=1\r\n");
            File.WriteAllText(Path.Combine(dir, "LanEN", "app.ind"), "[General]\r\nName=Shown name§second line\r\n");
            xx_IniDataSource source = new xx_IniDataSource(ini);
            source.ReadData();
            Assert.True(source.QueryValue("Other", "Flag").As<bool>(false));

            xx_Editor editor = new xx_Editor(source);
            editor.LoadSection("General");
            xx_EditorValueControl[] controls = editor.Controls[0].Controls.OfType<xx_EditorValueControl>().ToArray();
            Assert.Equal(new[] { typeof(xx_TextValueControl), typeof(xx_CheckBoxValueControl), typeof(xx_TextValueControl) }, controls.Select(c => c.GetType()).ToArray());
            Assert.True(controls[0].Matches("second line"));
            Assert.True(controls[2].ReadOnly);

            controls[0].Controls.OfType<TextBox>().Single().Text = "Beta";
            controls[1].Controls.OfType<CheckBox>().Single().Checked = false;
            controls[2].Controls.OfType<TextBox>().Single().Text = "y";
            editor.Save();

            xx_IniDataSource saved = new xx_IniDataSource(ini);
            saved.ReadData();
            Assert.Equal("Beta", saved.QueryValue("General", "Name").As<string>(null));
            Assert.False(saved.QueryValue("General", "Enabled").As<bool>(true));
            Assert.Equal("x", saved.QueryValue("General", "Fixed").As<string>(null));
            Assert.Equal("Keep", saved.QueryValue("Other", "Name").As<string>(null));
            Directory.Delete(dir, true);
        }
    }
}
