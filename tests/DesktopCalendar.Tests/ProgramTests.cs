/*
 * Exercises parts of the start-up path and a few UI helpers: the licence gate on Startup2, the
 * single-instance guard, the /silent argument, the weekday label binder, the reminder state and
 * the order in which ControlUpdater visits controls. Startup2's members are private, so
 * TestSupport.CallStartup reaches them through reflection, in the same way Main calls them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using ControlUpdates;
using Launcher;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Design;
using Views;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartStopsAtTheLicenceCheck()
        {
            // LicenseManager.Validate throws LicenseException when no valid licence is granted for
            // the type, so start-up stops at this point under a test host.
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Startup2)));
        }

        [Fact]
        public void SecondInstanceIsBlocked()
        {
            // The test takes the instance guard itself under the application's name, so
            // IsStartBlocked sees another holder and reports true.
            Assert.True(OneInstanceChecker.Initialize("Polenter.DesktopCalendar"));
            try
            {
                Assert.True((bool)TestSupport.CallStartup("IsStartBlocked"));
            }
            finally
            {
                OneInstanceChecker.Release();
            }
            // Once the guard is free, IsStartBlocked returns false; the Release that follows
            // undoes any hold it took, so later tests start with the guard free.
            Assert.False((bool)TestSupport.CallStartup("IsStartBlocked"));
            OneInstanceChecker.Release();
        }

        [Fact]
        public void SilentArgumentStartsSilently()
        {
            TestSupport.CallStartup("InitializeApp", (object)new[] { "/silent" });
            Assert.True(SilentStarter.IsSilentMode);
            Assert.NotNull(World.Services);
            // Calling InitializeApp again without arguments clears silent mode, so the flag is set
            // again on every call rather than kept from the last one.
            TestSupport.CallStartup("InitializeApp", (object)new string[0]);
            Assert.False(SilentStarter.IsSilentMode);
        }

        [Fact]
        public void DayLinkLabelShowsTheDayOfItsWeek()
        {
            DateTime date = new DateTime(2026, 12, 7);
            LinkLabel label = new LinkLabel();
            DayLinkLabelBinder binder = new DayLinkLabelBinder(label, 3, date);

            // With Monday selected, slot 3 shows Wednesday, two days after the start date, in
            // bold.
            binder.SetDays(Views.DaysOfWeek.Monday);
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Wednesday) + " " + date.AddDays(2), label.Text);
            Assert.True(label.Font.Bold);

            binder.SetDays(Views.DaysOfWeek.None);
            // With no day selected, the same slot shows Monday four weeks (28 days) after the
            // start date.
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Monday) + " " + date.AddDays(28), label.Text);
        }

        [Fact]
        public void ReminderStateKeepsCaptionAndCategoryApart()
        {
            Formatting.ReminderState state = new Formatting.ReminderState();
            state.SetCaption("Dentist");
            state.SetCategory("Health");
            // Setting the category after the caption must not overwrite it; each value keeps its
            // own storage.
            Assert.Equal("Dentist", state.GetCaption());
            Assert.Equal("Health", state.GetCategory());
        }

        /// <summary>
        /// A control that adds its name to a shared log when asked to update, so the test can
        /// record the order of visits.
        /// </summary>
        private class UpdateableControl : Control, IUIUpdateable
        {
            private readonly List<string> log;

            public UpdateableControl(string name, List<string> log)
            {
                Name = name;
                this.log = log;
            }

            public void UpdateModelFromUI()
            {
                log.Add(Name);
            }
        }

        [Fact]
        public void ControlUpdaterUpdatesTheOuterControlsFirst()
        {
            List<string> log = new List<string>();
            Panel panel = new Panel();
            UpdateableControl inner = new UpdateableControl("inner", log);
            UpdateableControl deepest = new UpdateableControl("deepest", log);
            inner.Controls.Add(deepest);
            panel.Controls.Add(inner);
            Form form = new Form();
            form.Controls.Add(panel);
            form.Controls.Add(new UpdateableControl("outer", log));

            new ControlUpdater(form.Controls).UpdateModelFromUI();
            // Outer lies one level below the form, inner two levels down under the plain panel,
            // and deepest three levels down. The order is by depth, so outer comes first even
            // though the panel was added before it; the panel itself is not updateable but is
            // still searched.
            Assert.Equal(new[] { "outer", "inner", "deepest" }, log);
        }
    }
}
