using System;

namespace Agilent.TMFramework.InstrumentIO
{
    #region VisaInteropAgilentAttribute

    /// <summary>
    /// Holds only attribute identifiers. The private constructor below means it is never
    /// instantiated.
    /// </summary>
    public sealed class VisaInteropAgilentAttribute
    {
        /// <summary>
        /// Constants are compiled into every assembly that uses them, so changing a value here
        /// needs those callers rebuilt.
        /// </summary>
        public const int VI_AGATTR_EXPORT_ENABLED = 0x0FFF0020;
        /****************************************************************************
         * Attribute allows users to find only the resources in
         * viFindRsrc() which are exported.
         * default = 0
         ****************************************************************************/
        public const int VI_AGATTR_FIND_ONLY_EXPORTED_RSRCS = 0x0FFF0021;

        private VisaInteropAgilentAttribute() { }
    }
    #endregion

    #region VisaInteropAgilentExtensions

    /// <summary>
    /// Attribute identifiers and the protocol values they report. Like the other constant classes
    /// here, it is sealed with a private constructor so it can never be created or derived from.
    /// </summary>
    public sealed class VisaInteropAgilentExtensions
    {
        /// <summary>
        /// This attribute is used to retrieve the desired remote interface protocol (read only).
        /// </summary>
        /// <see cref="VisaInteropAgilentExtensions.VI_AGPROT_UNKNOWN"/>
        public const int VI_AGATTR_REMOTE_INTF_TYPE = 0x0FFF001C;
        /// <summary>
        /// This attribute is used to retrieve current used remote interface protocol (read only).
        /// </summary>
        /// <see cref="VI_AGATTR_REMOTE_INTF_TYPE"/>
        public const int VI_AGATTR_INTERFACE_PROTOCOL = 0x0FFF001F;
        /// <summary>
        /// This attribute is used to retrieve the Tulip interface name that originated the remote interface (read only). 
        /// </summary>
        public const int VI_AGATTR_TULIP_INTERFACE_NAME = 0x0FFF802C;

        /// <summary>
        /// This value indicates that the protocol is unknown.
        /// </summary>
        public const int VI_AGPROT_UNKNOWN = -1;
        /// <summary>
        /// This value indicates that the desired protocol is vxi11.
        /// </summary>
        public const int VI_AGPROT_VXI11 = 2;
        /// <summary>
        /// This value indicates that the desired protocol is sicllan.
        /// </summary>
        public const int VI_AGPROT_SICLLAN = 3;
        
        private VisaInteropAgilentExtensions() { }
    }

    #endregion

    #region VisaInteropAgilentTulipInterfaceNames

    /// <summary>
    /// Static readonly rather than const, so callers read these values at run time and pick up a
    /// changed string without being recompiled.
    /// </summary>
    public sealed class VisaInteropAgilentTulipInterfaceNames
    {
        public static readonly string BuiltInAsrl = "Serial";
        public static readonly string GpibPciCard82350 = "82350";
        public static readonly string GpibUsb82357 = "82357";
        public static readonly string GpibIsa82341 = "82341";
        public static readonly string FirewireE8491 = "e8491";
        public static readonly string LanClient = "agtlan";
        public static readonly string GpibVisaLanClient = "cfggln";
        public static readonly string AsrlVisaLanClient = "cfgaln";
        public static readonly string GpibVxiCommandModule = "cfggpv";
        public static readonly string Ni4882 = "nigpib";

        private VisaInteropAgilentTulipInterfaceNames() { }
    }

    #endregion

    // define visaEvent delegate, needed for implementing Agilent events
    public delegate int VisaInteropEventHandler(
       int    vi, 
       int    eventType,
       int    eventContext, 
       IntPtr userHandle);
}
