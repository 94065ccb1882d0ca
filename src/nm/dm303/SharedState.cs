/*
 * Declares two enums with no members and a static class of six mutable fields, each starting at
 * its type's default value.
 */
using System;
using Polenter.DesktopReminder.Data;

internal enum ComponentState
{
}

internal enum ComponentKind
{
}

internal static class SharedState
{
    internal static DateTime fieldimpl3;
    internal static nint fieldimpl17;
    internal static DayOfWeek fieldimpl22;
    internal static TimeUnit fieldimpl25;
    internal static ComponentState fieldimpl28;
    internal static ComponentKind fieldimpl33;
}
