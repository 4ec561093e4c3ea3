using System;

#pragma warning disable 1591

namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Types of control system endopoint.  Must match app enum of same name.
    /// </summary>
    public enum EndpointType
    {
        /// <summary>
        /// Values are positional, so new endpoint types go at the end; inserting or reordering
        /// shifts every later number the app relies on.
        /// </summary>
        Unknown = 0,
        Basic,
        AvDistribution,
        [Obsolete("This endpoint type is not needed.", true)]
        VideoSource,
        /// <summary>
        /// Display keeps value 4 because the obsolete VideoSource above still holds 3.
        /// </summary>
        Display,
        Tstat,
        AvReceiver,
        Security,
        Keypad,
        Osh,
        Scripted,
        Modular,
        Source,
        Light,
        SceneManager,
        Entry,
        Lock,
        NvxMultiViewLayout,
        NvxMultiViewSwitcher,
    }
}
