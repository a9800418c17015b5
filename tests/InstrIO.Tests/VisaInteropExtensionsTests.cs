/*
 * Pins the Agilent VISA extension constants to fixed attribute ids, protocol values and Tulip
 * interface name strings. It also checks that a VisaInteropEventHandler, called through its native
 * function pointer, receives its four arguments and returns its result unchanged.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
using static Agilent.TMFramework.InstrumentIO.VisaInteropAgilentAttribute;
using static Agilent.TMFramework.InstrumentIO.VisaInteropAgilentExtensions;
using static Agilent.TMFramework.InstrumentIO.VisaInteropAgilentTulipInterfaceNames;

namespace Agilent.TMFramework.InstrumentIO.Tests
{
    public class VisaInteropExtensionsTests
    {
        [Fact]
        public void AttributeIdsMatchVisa()
        {
            // xUnit compares the two arrays element by element, so a new constant needs its
            // expected value at the same index in both.
            Assert.Equal(new[] { 0x0FFF0020, 0x0FFF0021 }, new[] { VI_AGATTR_EXPORT_ENABLED, VI_AGATTR_FIND_ONLY_EXPORTED_RSRCS });
        }

        [Fact]
        public void RemoteProtocolIdsAndValuesMatchVisa()
        {
            Assert.Equal(new[] { 0x0FFF001C, 0x0FFF001F, 0x0FFF802C, -1, 2, 3 }, new[] { VI_AGATTR_REMOTE_INTF_TYPE,
                VI_AGATTR_INTERFACE_PROTOCOL, VI_AGATTR_TULIP_INTERFACE_NAME, VI_AGPROT_UNKNOWN, VI_AGPROT_VXI11, VI_AGPROT_SICLLAN });
        }

        [Fact]
        public void TulipInterfaceNamesMatchVisa()
        {
            // The order of names must match the order of the expected strings, since the match is
            // positional.
            Assert.Equal(new[] { "Serial", "82350", "82357", "82341", "e8491", "agtlan", "cfggln", "cfgaln", "cfggpv", "nigpib" },
                new[] { BuiltInAsrl, GpibPciCard82350, GpibUsb82357, GpibIsa82341, FirewireE8491, LanClient,
                    GpibVisaLanClient, AsrlVisaLanClient, GpibVxiCommandModule, Ni4882 });
        }

        [Fact]
        public unsafe void EventHandlerIsCalledThroughItsNativePointer()
        {
            // The array stays null until the handler runs, so the check on seen fails if the
            // native call never reached the delegate.
            long[] seen = null;
            VisaInteropEventHandler handler = (vi, eventType, eventContext, userHandle) =>
            {
                // The values are widened to long so the IntPtr user handle can sit beside the int
                // arguments in one array.
                seen = new long[] { vi, eventType, eventContext, (long)userHandle };
                return 42;
            };
            var native = (delegate* unmanaged<int, int, int, IntPtr, int>)Marshal.GetFunctionPointerForDelegate(handler);

            Assert.Equal(42, native(7, 0x3FFF200B, 9, new IntPtr(11)));
            Assert.Equal(new long[] { 7, 0x3FFF200B, 9, 11 }, seen);
            GC.KeepAlive(handler);
        }
    }
}
