/*
 * Answers reminder setting and item queries through small methods that keep no state of their own.
 * The getters return fixed values (zero, true or null), and the setters and store methods ignore
 * their arguments. Only GetWeekStart reads outside data, from SharedState. Every member is marked
 * NoInlining, so the JIT keeps each one a separate call instead of folding its constant into
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AppSupport
{
    internal class ReminderSettings
    {
        /// <summary>
        /// Always returns 0, whatever was passed to SetCount earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCount() => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCount(int a)
        {
        }

        /// <summary>
        /// Reads SharedState.fieldimpl22 on each call, so a change there shows up here without
        /// rebuilding this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DayOfWeek GetWeekStart() => SharedState.fieldimpl22;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StoreCount(int a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int LoadCount() => 0;

        /// <summary>
        /// Returns true no matter what SetEnabled was given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetEnabled() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnabled(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StoreEnabled(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LoadEnabled() => true;

        /// <summary>
        /// Returns null, not an empty list, so callers that iterate the result need a null check
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<string> ListNames()
        { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReminderSettings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPriority() => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPriority(int value)
        {
        }

        /// <summary>
        /// Returns null; passing that to SetPriorityFor, ClearPriority, CountItems or Remove is
        /// accepted, since none of them reads its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindOwner() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPriorityFor(object obj, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPriority(object obj)
        {
        }

        /// <summary>
        /// IsReady and IsBusy both return true whatever state the object is in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBusy() => true;

        /// <summary>
        /// Returns 0 for any argument, null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object obj) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountAll() => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasItems() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActive(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveFor(object obj, bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsItem(object obj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Remove(object obj)
        {
        }
    }
}
