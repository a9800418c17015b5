/*
 * Prints the attribute ids, protocol values and a Tulip interface name held by the library's
 * constants. It then turns a managed event handler into the native function pointer that
 * viInstallHandler would receive. Finally it calls that pointer once for each command-line
 * argument.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Agilent.TMFramework.InstrumentIO;

// VISA is not here: for the event handler this program plays VISA's part and calls it through its native pointer.
Console.WriteLine("viSetAttribute(vi, 0x{0:X8}, 1) exports the resource; viSetAttribute(rm, 0x{1:X8}, 1): viFindRsrc finds only exported ones",
    VisaInteropAgilentAttribute.VI_AGATTR_EXPORT_ENABLED, VisaInteropAgilentAttribute.VI_AGATTR_FIND_ONLY_EXPORTED_RSRCS);
Console.WriteLine("viGetAttribute(vi, 0x{0:X8}) desired, (vi, 0x{1:X8}) current protocol: unknown={2}, VXI-11={3}, SICL-LAN={4}",
    VisaInteropAgilentExtensions.VI_AGATTR_REMOTE_INTF_TYPE, VisaInteropAgilentExtensions.VI_AGATTR_INTERFACE_PROTOCOL,
    VisaInteropAgilentExtensions.VI_AGPROT_UNKNOWN, VisaInteropAgilentExtensions.VI_AGPROT_VXI11, VisaInteropAgilentExtensions.VI_AGPROT_SICLLAN);
Console.WriteLine("viGetAttribute(vi, 0x{0:X8}) answers a Tulip interface name such as \"{1}\" (LAN client)",
    VisaInteropAgilentExtensions.VI_AGATTR_TULIP_INTERFACE_NAME, VisaInteropAgilentTulipInterfaceNames.LanClient);

// Returning 0 reports success back to the native caller.
VisaInteropEventHandler handler = (vi, eventType, eventContext, userHandle) =>
{
    Console.WriteLine("handler: vi={0} eventType=0x{1:X8} eventContext={2}", vi, eventType, eventContext);
    return 0; // VI_SUCCESS
};
IntPtr pointer = Marshal.GetFunctionPointerForDelegate(handler);
Console.WriteLine("viInstallHandler(vi, eventType, handler, userHandle) receives 0x{0:X}", pointer);
unsafe
{
    // The unmanaged signature (int, int, int, IntPtr) returning int has to line up with the
    // delegate's parameters, or the arguments arrive scrambled.
    var native = (delegate* unmanaged<int, int, int, IntPtr, int>)pointer;
    foreach (string arg in args)
    {
        // Each argument is read as hex without a prefix, so "3FFF200B" arrives as eventType
        // 0x3FFF200B, with vi fixed at 1 and a context of 0.
        native(1, int.Parse(arg, NumberStyles.HexNumber), 0, IntPtr.Zero);
    }
}
// The function pointer does not keep the delegate alive, so this keeps it reachable until the
// native calls above are done.
GC.KeepAlive(handler);
