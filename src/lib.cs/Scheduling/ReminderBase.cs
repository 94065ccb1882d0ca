/*
 * Defines the abstract contract for reminders: subclasses supply delay, text, actions, lifecycle,
 * due check, priority and repeat count, while the base answers alarm, visibility and state queries
 * itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Scheduling
{
    abstract class ReminderBase
    {
        private DisplayInfo window;
        private bool isSelectionModeActivated;

        public bool HasAlarm()
        {
            return true;
        }

        public void SetVisible(bool visible)
        {
        }

        /// <summary>
        /// Returns the private window field, which no code in this class assigns, so callers
        /// receive null.
        /// </summary>
        public DisplayInfo CurrentState()
        {
            return window;
        }

        /// <summary>
        /// Delay accessors are protected, so only subclasses read or change it; the remaining
        /// abstract members are public.
        /// </summary>
        protected abstract int GetDelay();
        protected abstract void SetDelay(int delay);
        public abstract void SetTitle(string title);
        public abstract void SetMessage(string message);
        public abstract IList<LicenseItem> GetActions();
        public abstract void Start();
        public abstract void Stop();
        public abstract void Reset();
        public abstract bool IsDue();
        public abstract int GetPriority();
        public abstract int GetRepeatCount();
    }
}
