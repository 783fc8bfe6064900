/*
 * Event data classes that each carry one read-only Payload, one subclass per payload type, with
 * matching delegate types used by the components' events. Every handler receives the raising
 * object as sender. For reference payloads such as DialerStatus, it also receives the object that
 * was passed in, not a copy made here.
 */
using System;
using BiampTesiraLib3.Components;
using BiampTesiraLib3.Model;

namespace BiampTesiraLib3.Events
{
    /// <summary>Event data that carries one value, the payload.</summary>
    public class CustomEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The payload is fixed at construction and has no setter.
        /// </summary>
        public CustomEventArgs(T payload) { Payload = payload; }

        public T Payload { get; }
    }

    /// <summary>
    /// Used for the 0/1 digital, initialized and quarantined values.
    /// </summary>
    public class UInt16EventArgs : CustomEventArgs<ushort>
    {
        public UInt16EventArgs(ushort payload) : base(payload) { }
    }

    /// <summary>
    /// Carries the signed analog level that GenericComponent rounds from the device's value.
    /// </summary>
    public class Int16EventArgs : CustomEventArgs<short>
    {
        public Int16EventArgs(short payload) : base(payload) { }
    }

    public class StringEventArgs : CustomEventArgs<string>
    {
        public StringEventArgs(string payload) : base(payload) { }
    }

    public class DialerStatusEventArgs : CustomEventArgs<DialerStatus>
    {
        public DialerStatusEventArgs(DialerStatus payload) : base(payload) { }
    }

    public class CallerIDEventArgs : CustomEventArgs<CallerID>
    {
        public CallerIDEventArgs(CallerID payload) : base(payload) { }
    }

    public class SpeedDialItemEventArgs : CustomEventArgs<SpeedDialItem>
    {
        public SpeedDialItemEventArgs(SpeedDialItem payload) : base(payload) { }
    }

    /// <summary>
    /// Components pass themselves as sender.
    /// </summary>
    public delegate void UInt16EventHandler(object sender, UInt16EventArgs args);

    public delegate void Int16EventHandler(object sender, Int16EventArgs args);

    public delegate void StringEventHandler(object sender, StringEventArgs args);

    public delegate void DialerStatusEventHandler(object sender, DialerStatusEventArgs args);

    public delegate void CallerIDEventHandler(object sender, CallerIDEventArgs args);

    public delegate void SpeedDialItemEventHandler(object sender, SpeedDialItemEventArgs args);
}
