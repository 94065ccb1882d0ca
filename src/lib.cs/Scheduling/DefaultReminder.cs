/*
 * Provides a ReminderBase whose overrides have no effect: it reports itself as always due, with
 * zero delay, priority and repeat count, and offers no actions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Polenter.AutoUpdate;

namespace Scheduling
{
    class DefaultReminder : ReminderBase
    {
        private int frameIndex;
        private bool isBackgroundImageAnnounced;
        private bool digImageFolderExists;

        protected override int GetDelay()
        {
            return 0;
        #pragma warning disable 162
        }
        #pragma warning restore 162

        protected override void SetDelay(int delay)
        {
        }

        public override void SetTitle(string title)
        {
        }

        public override void SetMessage(string message)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before
        /// enumerating actions.
        /// </summary>
        public override IList<LicenseItem> GetActions()
        {
            return null;
        }

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public override void Reset()
        {
        }

        /// <summary>
        /// Returns true unconditionally; Start, Stop and Reset keep no state here that could change
        /// it.
        /// </summary>
        public override bool IsDue()
        {
            return true;
        #pragma warning disable 162
        }
        #pragma warning restore 162

        public override int GetPriority()
        {
            return 0;
        }

        public override int GetRepeatCount()
        {
            return 0;
        }
    }
}
