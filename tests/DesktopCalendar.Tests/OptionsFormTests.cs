/*
 * Checks that the options dialog opens with the stored settings and that pressing OK writes its
 * boxes back to the auto-starter and to the settings XML file. Each PressOk call builds a new
 * form, so every round starts from what the previous OK saved. SavedSettings reads the file again
 * on each call, so every assertion sees what was actually written. World.Services must already
 * exist, which the surrounding main form from TestSupport provides.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Configuration;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Services.AutoStart;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class OptionsFormTests
    {
        private static AppSettings SavedSettings()
        {
            // Deserializes AppSettings.xml from AppSettings.DataFolder with no cache, so it shows
            // the file as it stands now; it throws if nothing has been saved yet.
            using (FileStream stream = File.OpenRead(Path.Combine(AppSettings.DataFolder, "AppSettings.xml")))
                return (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
        }

        private static void PressOk(bool startAtLogIn, bool useProxy)
        {
            using (OptionsForm form = new OptionsForm(World.Services))
            {
                // The form is shown first because PerformClick fires only on a button that can be
                // selected, and that needs a visible form.
                form.Show();
                TestSupport.Find<CheckBox>(form, "checkBoxOpenControlAtStart").Checked = startAtLogIn;
                TestSupport.Find<CheckBox>(form, "checkBoxUseProxy").Checked = useProxy;
                // checkBox1 always gets the opposite of the proxy box; the test reads it back as
                // CheckForUpdates, false after the first OK and true after the second.
                TestSupport.Find<CheckBox>(form, "checkBox1").Checked = !useProxy;
                TestSupport.Find<Button>(form, "okButton").PerformClick();
            }
        }

        [Fact]
        public void OpensWithTheSavedSettingsAndOkSavesThem()
        {
            using (TestSupport.NewMainForm())
            {
                IAutoStarter autoStarter = World.Services.y7<IAutoStarter>();
                autoStarter.y77();
                AppSettings settings = AppSettings.al12();
                settings.al13 = true;
                settings.ProxyAddress = "http://proxy.example:3128";
                // Whatever is set on the object from al12 must be in place before the next
                // OptionsForm is built, because the form reads its values while it is constructed.
                settings.akp();

                using (OptionsForm form = new OptionsForm(World.Services))
                {
                    Assert.True(TestSupport.Find<CheckBox>(form, "checkBox1").Checked);
                    Assert.True(TestSupport.Find<CheckBox>(form, "checkBoxUseProxy").Checked);
                    Assert.Equal("http://proxy.example:3128", TestSupport.Find<TextBox>(form, "textBoxProxyAddress").Text);
                    // The log-in box follows the auto-starter, which this test expects to be
                    // unconfigured after y77.
                    Assert.False(TestSupport.Find<CheckBox>(form, "checkBoxOpenControlAtStart").Checked);
                    Assert.False(TestSupport.Find<GroupBox>(form, "groupBox2").Visible);
                }

                PressOk(startAtLogIn: true, useProxy: true);
                Assert.True(autoStarter.IsConfigured());
                Assert.True(SavedSettings().open_instance);
                Assert.Equal("http://proxy.example:3128", SavedSettings().ProxyAddress);
                Assert.False(SavedSettings().CheckForUpdates);

                PressOk(startAtLogIn: false, useProxy: false);
                Assert.False(autoStarter.IsConfigured());
                AppSettings saved = SavedSettings();
                Assert.False(saved.open_instance);
                // al13 keeps the value set before the form opened, because nothing in PressOk
                // touches it.
                Assert.True(saved.al13);
                Assert.True(saved.CheckForUpdates);
                // Clearing the proxy box stores an empty address rather than keeping the earlier
                // one.
                Assert.Equal("", saved.ProxyAddress);
            }
        }
    }
}
