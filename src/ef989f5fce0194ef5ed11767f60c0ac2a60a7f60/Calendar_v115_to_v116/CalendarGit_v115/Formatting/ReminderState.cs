/*
 * Holds one mutable set of reminder settings and flags: start time and recurrence, priority and
 * timing counters, window position and size, sound and balloon options, display and lifecycle
 * flags, three task slots and a sorted task list. Each value sits behind a Get/Set pair. Every
 * setter only assigns its field and every getter only returns it, so the class checks no ranges
 * and keeps no rules between fields; callers must keep those themselves. StateProvider creates one
 * instance in its static constructor and hands it out through Current(), so all code that goes
 * through it reads and changes the same object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Formatting
{
    /// <summary>
    /// Instances start with field defaults because the constructor does nothing: false for bools, 0
    /// for ints, null for strings, the task slots and the task list, and DateTime.MinValue for the
    /// start time.
    /// </summary>
    internal class ReminderState
    {
        /// <summary>
        /// Stays DateTime.MinValue until SetStartTime is called, so readers should not take that
        /// value as a real scheduled time.
        /// </summary>
        private DateTime startTime;

        private bool isRecurring;

        private bool isVisible;

        /// <summary>
        /// Plain int with no bounds; a call such as SetPriority(-5) is stored, and GetPriority then
        /// returns -5.
        /// </summary>
        private int priority;

        private int interval;

        private int retryCount;

        private int offset;

        private int snoozeMinutes;

        private bool isLocked;

        /// <summary>
        /// No other setter raises this flag, so a change made through SetCaption or SetTop leaves
        /// it false unless the caller also calls SetIsDirty(true).
        /// </summary>
        private bool isDirty;

        private int height;

        private bool isTopmost;

        private int top;

        private int width;

        private int left;

        private bool showBalloon;

        private bool playSound;

        private bool isHidden;

        private string soundFile;

        /// <summary>
        /// Null until SetTasks is given a list. A SortedList keeps its entries ordered by key,
        /// throws ArgumentException on a duplicate key and on a null key, and needs keys that can
        /// be compared with each other.
        /// </summary>
        private SortedList tasks;

        /// <summary>
        /// Held separately from the tasks list; nothing here keeps the three slots in step with
        /// that list's entries.
        /// </summary>
        private ComponentState primaryTask;

        private ComponentState secondaryTask;

        private ComponentState tertiaryTask;

        /// <summary>
        /// Stored as given; no setter here changes it to match isRecurring or interval.
        /// </summary>
        private ComponentKind schedule;

        private bool isEnabled;

        private string caption;

        private string category;

        private bool autoClose;

        private bool isSaved;

        private bool isLoaded;

        private bool isExpanded;

        private bool isSelected;

        private bool isCompleted;

        private bool isArchived;

        /// <summary>
        /// Has no Get/Set pair; code in the same assembly reads and writes it directly, and it
        /// stays null until then.
        /// </summary>
        internal Licensing.LicenseKeyProvider.LicenseInfo owner;

        /// <summary>
        /// Does nothing, so an instance has meaningful values only after the setters are called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReminderState()
        {
        }

        /// <summary>
        /// Returns the stored reference, so changes made through it show in every holder of this
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public ComponentState GetPrimaryTask() => this.primaryTask;

        /// <summary>
        /// Stores the reference as given; null is accepted and makes later GetPrimaryTask calls
        /// return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetPrimaryTask(ComponentState value)
        {
            this.primaryTask = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public ComponentState GetSecondaryTask() => this.secondaryTask;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSecondaryTask(ComponentState value)
        {
            this.secondaryTask = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public ComponentState GetTertiaryTask() => this.tertiaryTask;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetTertiaryTask(ComponentState value)
        {
            this.tertiaryTask = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public ComponentKind GetSchedule() => this.schedule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSchedule(ComponentKind value)
        {
            this.schedule = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsEnabled() => this.isEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsEnabled(bool value)
        {
            this.isEnabled = value;
        }

        /// <summary>
        /// Returns null until SetCaption is called, so callers that format it must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetCaption() => this.caption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCaption(string value)
        {
            this.caption = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public DateTime GetStartTime() => this.startTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetStartTime(DateTime value)
        {
            this.startTime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsRecurring() => this.isRecurring;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsRecurring(bool value)
        {
            this.isRecurring = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsVisible() => this.isVisible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsVisible(bool value)
        {
            this.isVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetPriority() => this.priority;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetPriority(int value)
        {
            this.priority = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetInterval() => this.interval;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetInterval(int value)
        {
            this.interval = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetRetryCount() => this.retryCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRetryCount(int value)
        {
            this.retryCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetOffset() => this.offset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetOffset(int value)
        {
            this.offset = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsLocked() => this.isLocked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsLocked(bool value)
        {
            this.isLocked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsDirty() => this.isDirty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsDirty(bool value)
        {
            this.isDirty = value;
        }

        /// <summary>
        /// Height, width, top and left are plain ints with no checks; negative or zero sizes are
        /// stored unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetHeight() => this.height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetHeight(int value)
        {
            this.height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsTopmost() => this.isTopmost;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsTopmost(bool value)
        {
            this.isTopmost = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetTop() => this.top;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetTop(int value)
        {
            this.top = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetLeft() => this.left;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLeft(int value)
        {
            this.left = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetWidth() => this.width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetWidth(int value)
        {
            this.width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetShowBalloon() => this.showBalloon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetShowBalloon(bool value)
        {
            this.showBalloon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetPlaySound() => this.playSound;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetPlaySound(bool value)
        {
            this.playSound = value;
        }

        /// <summary>
        /// Kept as given, with no check that a file exists and no link to playSound; a path may be
        /// set while sound is off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetSoundFile() => this.soundFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSoundFile(string value)
        {
            this.soundFile = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetAutoClose() => this.autoClose;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetAutoClose(bool value)
        {
            this.autoClose = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetCategory() => this.category;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCategory(string value)
        {
            this.category = value;
        }

        /// <summary>
        /// Returns the list itself, not a copy, so a caller that adds or removes entries changes
        /// this state's tasks directly. It returns null when SetTasks was never called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public SortedList GetTasks() => this.tasks;

        /// <summary>
        /// Keeps the caller's list reference, so later edits the caller makes to that list show up
        /// through GetTasks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetTasks(SortedList value)
        {
            this.tasks = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsSaved() => this.isSaved;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsSaved(bool value)
        {
            this.isSaved = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsLoaded() => this.isLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsLoaded(bool value)
        {
            this.isLoaded = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsExpanded() => this.isExpanded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsExpanded(bool value)
        {
            this.isExpanded = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsSelected() => this.isSelected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsSelected(bool value)
        {
            this.isSelected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsCompleted() => this.isCompleted;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsCompleted(bool value)
        {
            this.isCompleted = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsArchived() => this.isArchived;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsArchived(bool value)
        {
            this.isArchived = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetIsHidden() => this.isHidden;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetIsHidden(bool value)
        {
            this.isHidden = value;
        }

        /// <summary>
        /// Stored as given; 0 and negative minutes are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetSnoozeMinutes() => this.snoozeMinutes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSnoozeMinutes(int value)
        {
            this.snoozeMinutes = value;
        }
    }
}
