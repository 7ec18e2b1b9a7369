namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///PopupWindows Class
    ///</summary>
    [Guid("257343E4-5339-4EE2-A79D-944F76AB47F3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PopupWindowsClass : IPopupWindows, PopupWindows, System.Collections.IEnumerable {
        
        /// <summary>
        ///GetEnumerator Method
        ///</summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        ///Swap Method
        ///</summary>
        [DispId(9)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Swap([In()] [MarshalAs(UnmanagedType.Struct)] object Index1, [In()] [MarshalAs(UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        ///Add Method
        ///</summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PopupWindowForm AddForm([Optional()] [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [Optional()] [In()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant()] object Form, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        ///GetItem Method
        ///</summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PopupWindowForm GetForm([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        ///Move Method
        ///</summary>
        [DispId(10)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In()] [MarshalAs(UnmanagedType.Struct)] object MoveID, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        ///Clone Method
        ///</summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PopupWindow Clone([In()] [MarshalAs(UnmanagedType.Struct)] object SourceID, [In()] [MarshalAs(UnmanagedType.BStr)] string CopyName, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
    
    /// <summary>
    ///ScrollBarTypeConstants Enumeration
    ///</summary>
    [Guid("315CA5ED-C2A8-49C1-B8A6-84F2CA41DECC")]
    public enum ScrollBarTypeConstants : int {
        
        /// <summary>
        ///dsxpScrollBarTypeInherit
        ///</summary>
        dsxpScrollBarTypeInherit = -1,
        
        /// <summary>
        ///dsxpScrollBarTypeParent
        ///</summary>
        dsxpScrollBarTypeParent = 0,
        
        /// <summary>
        ///dsxpScrollBarTypeChild
        ///</summary>
        dsxpScrollBarTypeChild = 1,
    }
    
    /// <summary>
    ///ScrollInfoClass Class
    ///</summary>
    [Guid("5D8D009D-D213-4D26-AAB4-E3E595A4B4CD")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Default")]
    [ComImport()]
    public class ScrollInfoClass : IScrollInfo, ScrollInfo {
        
        /// <summary>
        ///SetScrollInfo Method
        ///</summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScrollInfo([Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Min, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Max, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Page, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object SmallChange, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object LargeChange, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Position);
    }
    
    /// <summary>
    ///SizeClass Class
    ///</summary>
    [Guid("19101E5E-DE4F-44F2-AA88-3D74EAED14D1")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Default")]
    [ComImport()]
    public class SizeClass : ISize, Size {
        
        /// <summary>
        ///Size Method
        ///</summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Size([In()] float Width, [In()] float Height);
        public virtual extern float Width { get; set; }
    }
    
    /// <summary>
    ///SizeGripConstants Enumeration
    ///</summary>
    [Guid("C7F66634-9A93-4E92-9CEB-B1D7F048DA7D")]
    public enum SizeGripConstants : int {
        
        /// <summary>
        ///dsxpSizeGripInherit
        ///</summary>
        dsxpSizeGripInherit = -1,
        
        /// <summary>
        ///dsxpSizeGripNone
        ///</summary>
        dsxpSizeGripNone = 0,
        
        /// <summary>
        ///dsxpSizeGripAlways
        ///</summary>
        dsxpSizeGripAlways = 1,
        
        /// <summary>
        ///dsxpSizeGripAuto
        ///</summary>
        dsxpSizeGripAuto = 2,
    }
    
    /// <summary>
    ///StandardColorConstants Enumeration
    ///</summary>
    [Guid("701CC854-B6B4-4A93-9636-A8FEF96A4498")]
    public enum StandardColorConstants : int {
        
        /// <summary>
        ///dsxpStandardColorInherit
        ///</summary>
        dsxpStandardColorInherit = -1,
        
        /// <summary>
        ///dsxpStandardColorBlack
        ///</summary>
        dsxpStandardColorBlack = 0,
        
        /// <summary>
        ///dsxpStandardColorDimGray
        ///</summary>
        dsxpStandardColorDimGray = 6908265,
        
        /// <summary>
        ///dsxpStandardColorGray
        ///</summary>
        dsxpStandardColorGray = 8421504,
        
        /// <summary>
        ///dsxpStandardColorDarkGray
        ///</summary>
        dsxpStandardColorDarkGray = 11119017,
        
        /// <summary>
        ///dsxpStandardColorSilver
        ///</summary>
        dsxpStandardColorSilver = 12632256,
        
        /// <summary>
        ///dsxpStandardColorLightGray
        ///</summary>
        dsxpStandardColorLightGray = 13882323,
        
        /// <summary>
        ///dsxpStandardColorGainsboro
        ///</summary>
        dsxpStandardColorGainsboro = 14474460,
        
        /// <summary>
        ///dsxpStandardColorWhiteSmoke
        ///</summary>
        dsxpStandardColorWhiteSmoke = 16119285,
        
        /// <summary>
        ///dsxpStandardColorWhite
        ///</summary>
        dsxpStandardColorWhite = 16777215,
        
        /// <summary>
        ///dsxpStandardColorRosyBrown
        ///</summary>
        dsxpStandardColorRosyBrown = 9408444,
        
        /// <summary>
        ///dsxpStandardColorIndianRed
        ///</summary>
        dsxpStandardColorIndianRed = 6053069,
        
        /// <summary>
        ///dsxpStandardColorBrown
        ///</summary>
        dsxpStandardColorBrown = 2763429,
        
        /// <summary>
        ///dsxpStandardColorFirebrick
        ///</summary>
        dsxpStandardColorFirebrick = 2237106,
        
        /// <summary>
        ///dsxpStandardColorLightCoral
        ///</summary>
        dsxpStandardColorLightCoral = 8421616,
        
        /// <summary>
        ///dsxpStandardColorMaroon
        ///</summary>
        dsxpStandardColorMaroon = 128,
        
        /// <summary>
        ///dsxpStandardColorDarkRed
        ///</summary>
        dsxpStandardColorDarkRed = 139,
        
        /// <summary>
        ///dsxpStandardColorRed
        ///</summary>
        dsxpStandardColorRed = 255,
        
        /// <summary>
        ///dsxpStandardColorSnow
        ///</summary>
        dsxpStandardColorSnow = 16448255,
        
        /// <summary>
        ///dsxpStandardColorMistyRose
        ///</summary>
        dsxpStandardColorMistyRose = 14804223,
        
        /// <summary>
        ///dsxpStandardColorSalmon
        ///</summary>
        dsxpStandardColorSalmon = 7504122,
        
        /// <summary>
        ///dsxpStandardColorTomato
        ///</summary>
        dsxpStandardColorTomato = 4678655,
        
        /// <summary>
        ///dsxpStandardColorDarkSalmon
        ///</summary>
        dsxpStandardColorDarkSalmon = 8034025,
        
        /// <summary>
        ///dsxpStandardColorCoral
        ///</summary>
        dsxpStandardColorCoral = 5275647,
        
        /// <summary>
        ///dsxpStandardColorOrangeRed
        ///</summary>
        dsxpStandardColorOrangeRed = 17919,
        
        /// <summary>
        ///dsxpStandardColorLightSalmon
        ///</summary>
        dsxpStandardColorLightSalmon = 8036607,
        
        /// <summary>
        ///dsxpStandardColorSienna
        ///</summary>
        dsxpStandardColorSienna = 2970272,
        
        /// <summary>
        ///dsxpStandardColorSeaShell
        ///</summary>
        dsxpStandardColorSeaShell = 15660543,
        
        /// <summary>
        ///dsxpStandardColorChocolate
        ///</summary>
        dsxpStandardColorChocolate = 1993170,
        
        /// <summary>
        ///dsxpStandardColorSaddleBrown
        ///</summary>
        dsxpStandardColorSaddleBrown = 1262987,
        
        /// <summary>
        ///dsxpStandardColorSandyBrown
        ///</summary>
        dsxpStandardColorSandyBrown = 6333684,
        
        /// <summary>
        ///dsxpStandardColorPeachPuff
        ///</summary>
        dsxpStandardColorPeachPuff = 12180223,
        
        /// <summary>
        ///dsxpStandardColorPeru
        ///</summary>
        dsxpStandardColorPeru = 4163021,
        
        /// <summary>
        ///dsxpStandardColorLinen
        ///</summary>
        dsxpStandardColorLinen = 15134970,
        
        /// <summary>
        ///dsxpStandardColorBisque
        ///</summary>
        dsxpStandardColorBisque = 12903679,
        
        /// <summary>
        ///dsxpStandardColorDarkOrange
        ///</summary>
        dsxpStandardColorDarkOrange = 36095,
        
        /// <summary>
        ///dsxpStandardColorBurlyWood
        ///</summary>
        dsxpStandardColorBurlyWood = 8894686,
        
        /// <summary>
        ///dsxpStandardColorTan
        ///</summary>
        dsxpStandardColorTan = 9221330,
        
        /// <summary>
        ///dsxpStandardColorAntiqueWhite
        ///</summary>
        dsxpStandardColorAntiqueWhite = 14150650,
        
        /// <summary>
        ///dsxpStandardColorNavajoWhite
        ///</summary>
        dsxpStandardColorNavajoWhite = 11394815,
        
        /// <summary>
        ///dsxpStandardColorBlanchedAlmond
        ///</summary>
        dsxpStandardColorBlanchedAlmond = 13495295,
        
        /// <summary>
        ///dsxpStandardColorPapayaWhip
        ///</summary>
        dsxpStandardColorPapayaWhip = 14020607,
        
        /// <summary>
        ///dsxpStandardColorMoccasin
        ///</summary>
        dsxpStandardColorMoccasin = 11920639,
        
        /// <summary>
        ///dsxpStandardColorOrange
        ///</summary>
        dsxpStandardColorOrange = 42495,
        
        /// <summary>
        ///dsxpStandardColorWheat
        ///</summary>
        dsxpStandardColorWheat = 11788021,
        
        /// <summary>
        ///dsxpStandardColorOldLace
        ///</summary>
        dsxpStandardColorOldLace = 15136253,
        
        /// <summary>
        ///dsxpStandardColorFloralWhite
        ///</summary>
        dsxpStandardColorFloralWhite = 15792895,
        
        /// <summary>
        ///dsxpStandardColorDarkGoldenrod
        ///</summary>
        dsxpStandardColorDarkGoldenrod = 755384,
        
        /// <summary>
        ///dsxpStandardColorGoldenrod
        ///</summary>
        dsxpStandardColorGoldenrod = 2139610,
        
        /// <summary>
        ///dsxpStandardColorCornsilk
        ///</summary>
        dsxpStandardColorCornsilk = 14481663,
        
        /// <summary>
        ///dsxpStandardColorGold
        ///</summary>
        dsxpStandardColorGold = 55295,
        
        /// <summary>
        ///dsxpStandardColorKhaki
        ///</summary>
        dsxpStandardColorKhaki = 9234160,
        
        /// <summary>
        ///dsxpStandardColorLemonChiffon
        ///</summary>
        dsxpStandardColorLemonChiffon = 13499135,
        
        /// <summary>
        ///dsxpStandardColorPaleGoldenrod
        ///</summary>
        dsxpStandardColorPaleGoldenrod = 11200750,
        
        /// <summary>
        ///dsxpStandardColorDarkKhaki
        ///</summary>
        dsxpStandardColorDarkKhaki = 7059389,
        
        /// <summary>
        ///dsxpStandardColorBeige
        ///</summary>
        dsxpStandardColorBeige = 14480885,
        
        /// <summary>
        ///dsxpStandardColorLightGoldenrodYellow
        ///</summary>
        dsxpStandardColorLightGoldenrodYellow = 13826810,
        
        /// <summary>
        ///dsxpStandardColorOlive
        ///</summary>
        dsxpStandardColorOlive = 32896,
        
        /// <summary>
        ///dsxpStandardColorYellow
        ///</summary>
        dsxpStandardColorYellow = 65535,
        
        /// <summary>
        ///dsxpStandardColorLightYellow
        ///</summary>
        dsxpStandardColorLightYellow = 14745599,
        
        /// <summary>
        ///dsxpStandardColorIvory
        ///</summary>
        dsxpStandardColorIvory = 15794175,
        
        /// <summary>
        ///dsxpStandardColorOliveDrab
        ///</summary>
        dsxpStandardColorOliveDrab = 2330219,
        
        /// <summary>
        ///dsxpStandardColorYellowGreen
        ///</summary>
        dsxpStandardColorYellowGreen = 3329434,
        
        /// <summary>
        ///dsxpStandardColorDarkOliveGreen
        ///</summary>
        dsxpStandardColorDarkOliveGreen = 3107669,
        
        /// <summary>
        ///dsxpStandardColorChartreuse
        ///</summary>
        dsxpStandardColorChartreuse = 65407,
        
        /// <summary>
        ///dsxpStandardColorGreenYellow
        ///</summary>
        dsxpStandardColorGreenYellow = 3145645,
        
        /// <summary>
        ///dsxpStandardColorLawnGreen
        ///</summary>
        dsxpStandardColorLawnGreen = 64636,
        
        /// <summary>
        ///dsxpStandardColorDarkSeaGreen
        ///</summary>
        dsxpStandardColorDarkSeaGreen = 9157775,
        
        /// <summary>
        ///dsxpStandardColorForestGreen
        ///</summary>
        dsxpStandardColorForestGreen = 2263842,
        
        /// <summary>
        ///dsxpStandardColorLimeGreen
        ///</summary>
        dsxpStandardColorLimeGreen = 3329330,
        
        /// <summary>
        ///dsxpStandardColorLightGreen
        ///</summary>
        dsxpStandardColorLightGreen = 9498256,
        
        /// <summary>
        ///dsxpStandardColorPaleGreen
        ///</summary>
        dsxpStandardColorPaleGreen = 10025880,
        
        /// <summary>
        ///dsxpStandardColorDarkGreen
        ///</summary>
        dsxpStandardColorDarkGreen = 25600,
        
        /// <summary>
        ///dsxpStandardColorGreen
        ///</summary>
        dsxpStandardColorGreen = 32768,
        
        /// <summary>
        ///dsxpStandardColorLime
        ///</summary>
        dsxpStandardColorLime = 65280,
        
        /// <summary>
        ///dsxpStandardColorHoneydew
        ///</summary>
        dsxpStandardColorHoneydew = 15794160,
        
        /// <summary>
        ///dsxpStandardColorSeaGreen
        ///</summary>
        dsxpStandardColorSeaGreen = 5737262,
        
        /// <summary>
        ///dsxpStandardColorMediumSeaGreen
        ///</summary>
        dsxpStandardColorMediumSeaGreen = 7451452,
        
        /// <summary>
        ///dsxpStandardColorSpringGreen
        ///</summary>
        dsxpStandardColorSpringGreen = 8388352,
        
        /// <summary>
        ///dsxpStandardColorMintCream
        ///</summary>
        dsxpStandardColorMintCream = 16449525,
        
        /// <summary>
        ///dsxpStandardColorMediumSpringGreen
        ///</summary>
        dsxpStandardColorMediumSpringGreen = 10156544,
        
        /// <summary>
        ///dsxpStandardColorMediumAquamarine
        ///</summary>
        dsxpStandardColorMediumAquamarine = 11193702,
        
        /// <summary>
        ///dsxpStandardColorAquamarine
        ///</summary>
        dsxpStandardColorAquamarine = 13959039,
        
        /// <summary>
        ///dsxpStandardColorTurquoise
        ///</summary>
        dsxpStandardColorTurquoise = 13688896,
        
        /// <summary>
        ///dsxpStandardColorLightSeaGreen
        ///</summary>
        dsxpStandardColorLightSeaGreen = 11186720,
        
        /// <summary>
        ///dsxpStandardColorMediumTurquoise
        ///</summary>
        dsxpStandardColorMediumTurquoise = 13422920,
        
        /// <summary>
        ///dsxpStandardColorDarkSlateGray
        ///</summary>
        dsxpStandardColorDarkSlateGray = 5197615,
        
        /// <summary>
        ///dsxpStandardColorPaleTurquoise
        ///</summary>
        dsxpStandardColorPaleTurquoise = 15658671,
        
        /// <summary>
        ///dsxpStandardColorTeal
        ///</summary>
        dsxpStandardColorTeal = 8421376,
        
        /// <summary>
        ///dsxpStandardColorDarkCyan
        ///</summary>
        dsxpStandardColorDarkCyan = 9145088,
        
        /// <summary>
        ///dsxpStandardColorAqua
        ///</summary>
        dsxpStandardColorAqua = 16776960,
        
        /// <summary>
        ///dsxpStandardColorCyan
        ///</summary>
        dsxpStandardColorCyan = 16776960,
        
        /// <summary>
        ///dsxpStandardColorLightCyan
        ///</summary>
        dsxpStandardColorLightCyan = 16777184,
        
        /// <summary>
        ///dsxpStandardColorAzure
        ///</summary>
        dsxpStandardColorAzure = 16777200,
        
        /// <summary>
        ///dsxpStandardColorDarkTurquoise
        ///</summary>
        dsxpStandardColorDarkTurquoise = 13749760,
        
        /// <summary>
        ///dsxpStandardColorCadetBlue
        ///</summary>
        dsxpStandardColorCadetBlue = 10526303,
        
        /// <summary>
        ///dsxpStandardColorPowderBlue
        ///</summary>
        dsxpStandardColorPowderBlue = 15130800,
        
        /// <summary>
        ///dsxpStandardColorLightBlue
        ///</summary>
        dsxpStandardColorLightBlue = 15128749,
        
        /// <summary>
        ///dsxpStandardColorDeepSkyBlue
        ///</summary>
        dsxpStandardColorDeepSkyBlue = 16760576,
        
        /// <summary>
        ///dsxpStandardColorSkyBlue
        ///</summary>
        dsxpStandardColorSkyBlue = 15453831,
        
        /// <summary>
        ///dsxpStandardColorLightSkyBlue
        ///</summary>
        dsxpStandardColorLightSkyBlue = 16436871,
        
        /// <summary>
        ///dsxpStandardColorSteelBlue
        ///</summary>
        dsxpStandardColorSteelBlue = 11829830,
        
        /// <summary>
        ///dsxpStandardColorAliceBlue
        ///</summary>
        dsxpStandardColorAliceBlue = 16775408,
        
        /// <summary>
        ///dsxpStandardColorDodgerBlue
        ///</summary>
        dsxpStandardColorDodgerBlue = 16748574,
        
        /// <summary>
        ///dsxpStandardColorSlateGray
        ///</summary>
        dsxpStandardColorSlateGray = 9470064,
        
        /// <summary>
        ///dsxpStandardColorLightSlateGray
        ///</summary>
        dsxpStandardColorLightSlateGray = 10061943,
        
        /// <summary>
        ///dsxpStandardColorLightSteelBlue
        ///</summary>
        dsxpStandardColorLightSteelBlue = 14599344,
        
        /// <summary>
        ///dsxpStandardColorCornflowerBlue
        ///</summary>
        dsxpStandardColorCornflowerBlue = 15570276,
        
        /// <summary>
        ///dsxpStandardColorRoyalBlue
        ///</summary>
        dsxpStandardColorRoyalBlue = 14772545,
        
        /// <summary>
        ///dsxpStandardColorMidnightBlue
        ///</summary>
        dsxpStandardColorMidnightBlue = 7346457,
        
        /// <summary>
        ///dsxpStandardColorLavender
        ///</summary>
        dsxpStandardColorLavender = 16443110,
        
        /// <summary>
        ///dsxpStandardColorNavy
        ///</summary>
        dsxpStandardColorNavy = 8388608,
        
        /// <summary>
        ///dsxpStandardColorDarkBlue
        ///</summary>
        dsxpStandardColorDarkBlue = 9109504,
        
        /// <summary>
        ///dsxpStandardColorBlue
        ///</summary>
        dsxpStandardColorBlue = 16711680,
        
        /// <summary>
        ///dsxpStandardColorMediumBlue
        ///</summary>
        dsxpStandardColorMediumBlue = 13434880,
        
        /// <summary>
        ///dsxpStandardColorGhostWhite
        ///</summary>
        dsxpStandardColorGhostWhite = 16775416,
        
        /// <summary>
        ///dsxpStandardColorSlateBlue
        ///</summary>
        dsxpStandardColorSlateBlue = 13458026,
        
        /// <summary>
        ///dsxpStandardColorDarkSlateBlue
        ///</summary>
        dsxpStandardColorDarkSlateBlue = 9125192,
        
        /// <summary>
        ///dsxpStandardColorMediumSlateBlue
        ///</summary>
        dsxpStandardColorMediumSlateBlue = 15624315,
        
        /// <summary>
        ///dsxpStandardColorMediumPurple
        ///</summary>
        dsxpStandardColorMediumPurple = 14381203,
        
        /// <summary>
        ///dsxpStandardColorBlueViolet
        ///</summary>
        dsxpStandardColorBlueViolet = 14822282,
        
        /// <summary>
        ///dsxpStandardColorIndigo
        ///</summary>
        dsxpStandardColorIndigo = 8519755,
        
        /// <summary>
        ///dsxpStandardColorDarkOrchid
        ///</summary>
        dsxpStandardColorDarkOrchid = 13382297,
        
        /// <summary>
        ///dsxpStandardColorDarkViolet
        ///</summary>
        dsxpStandardColorDarkViolet = 13828244,
        
        /// <summary>
        ///dsxpStandardColorMediumOrchid
        ///</summary>
        dsxpStandardColorMediumOrchid = 13850042,
        
        /// <summary>
        ///dsxpStandardColorThistle
        ///</summary>
        dsxpStandardColorThistle = 14204888,
        
        /// <summary>
        ///dsxpStandardColorPlum
        ///</summary>
        dsxpStandardColorPlum = 14524637,
        
        /// <summary>
        ///dsxpStandardColorViolet
        ///</summary>
        dsxpStandardColorViolet = 15631086,
        
        /// <summary>
        ///dsxpStandardColorPurple
        ///</summary>
        dsxpStandardColorPurple = 8388736,
        
        /// <summary>
        ///dsxpStandardColorDarkMagenta
        ///</summary>
        dsxpStandardColorDarkMagenta = 9109643,
        
        /// <summary>
        ///dsxpStandardColorMagenta
        ///</summary>
        dsxpStandardColorMagenta = 16711935,
        
        /// <summary>
        ///dsxpStandardColorFuchsia
        ///</summary>
        dsxpStandardColorFuchsia = 16711935,
        
        /// <summary>
        ///dsxpStandardColorOrchid
        ///</summary>
        dsxpStandardColorOrchid = 14053594,
        
        /// <summary>
        ///dsxpStandardColorMediumVioletRed
        ///</summary>
        dsxpStandardColorMediumVioletRed = 8721863,
        
        /// <summary>
        ///dsxpStandardColorDeepPink
        ///</summary>
        dsxpStandardColorDeepPink = 9639167,
        
        /// <summary>
        ///dsxpStandardColorHotPink
        ///</summary>
        dsxpStandardColorHotPink = 11823615,
        
        /// <summary>
        ///dsxpStandardColorLavenderBlush
        ///</summary>
        dsxpStandardColorLavenderBlush = 16118015,
        
        /// <summary>
        ///dsxpStandardColorPaleVioletRed
        ///</summary>
        dsxpStandardColorPaleVioletRed = 9662683,
        
        /// <summary>
        ///dsxpStandardColorCrimson
        ///</summary>
        dsxpStandardColorCrimson = 3937500,
        
        /// <summary>
        ///dsxpStandardColorPink
        ///</summary>
        dsxpStandardColorPink = 13353215,
        
        /// <summary>
        ///dsxpStandardColorLightPink
        ///</summary>
        dsxpStandardColorLightPink = 12695295,
    }
    
    /// <summary>
    ///StandardCommandBarStyleConstants Enumeration
    ///</summary>
    [Guid("2C3E168C-43C1-40B1-B11A-415AFCAF3EA3")]
    public enum StandardCommandBarStyleConstants : int {
        
        /// <summary>
        ///dsxpStandardCommandBarStyleOffice95
        ///</summary>
        dsxpStandardCommandBarStyleOffice95 = 0,
        
        /// <summary>
        ///dsxpStandardCommandBarStyleOffice97
        ///</summary>
        dsxpStandardCommandBarStyleOffice97 = 1,
        
        /// <summary>
        ///dsxpStandardCommandBarStyleOffice2000
        ///</summary>
        dsxpStandardCommandBarStyleOffice2000 = 2,
        
        /// <summary>
        ///dsxpStandardCommandBarStyleOfficeXP
        ///</summary>
        dsxpStandardCommandBarStyleOfficeXP = 3,
        
        /// <summary>
        ///dsxpStandardCommandBarStyleOffice2003
        ///</summary>
        dsxpStandardCommandBarStyleOffice2003 = 4,
    }
    
    /// <summary>
    ///StandardDockWindowStyleConstants Enumeration
    ///</summary>
    [Guid("CCD1A497-C2A2-4C15-B887-995C6AF658E4")]
    public enum StandardDockWindowStyleConstants : int {
        
        /// <summary>
        ///dsxpStandardDockWindowStyleNormal
        ///</summary>
        dsxpStandardDockWindowStyleNormal = 0,
        
        /// <summary>
        ///dsxpStandardDockWindowStyleVB6
        ///</summary>
        dsxpStandardDockWindowStyleVB6 = 1,
        
        /// <summary>
        ///dsxpStandardDockWindowStyleVC6
        ///</summary>
        dsxpStandardDockWindowStyleVC6 = 2,
        
        /// <summary>
        ///dsxpStandardDockWindowStyleOfficeXP
        ///</summary>
        dsxpStandardDockWindowStyleOfficeXP = 3,
        
        /// <summary>
        ///dsxpStandardDockWindowStyleVsNet
        ///</summary>
        dsxpStandardDockWindowStyleVsNet = 4,
        
        /// <summary>
        ///dsxpStandardDockWindowStyleVisio2003
        ///</summary>
        dsxpStandardDockWindowStyleVisio2003 = 5,
    }
    
    /// <summary>
    ///StyleManagerClass Class
    ///</summary>
    [Guid("D87FF933-13AF-4276-A96E-81B1A8556692")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class StyleManagerClass : IStyleManager, StyleManager {
        
        /// <summary>
        ///ApplyStandardCommandBarStyle Method
        ///</summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyStandardCommandBarStyle([In()] StandardCommandBarStyleConstants StandardStyle, [In()] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In()] CommandBarStyleConstants ExcludeCommandBarStyles = CommandBarStyleConstants.dsxpCommandBarStyleNone, [In()] CommandStyleConstants ExcludeCommandStyles = CommandStyleConstants.dsxpCommandStyleNone);
        
        /// <summary>
        ///ApplyStandardDockWindowStyle Method
        ///</summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyStandardDockWindowStyle([In()] StandardDockWindowStyleConstants StandardStyle, [In()] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In()] DockWindowStyleConstants ExcludeDockWindowStyles = DockWindowStyleConstants.dsxpDockWindowStyleNone);
    }
    
    /// <summary>
    ///ThemeColorConstants Enumeration
    ///</summary>
    [Guid("E054565C-EBA7-40C2-92FE-175FA3C3E5DE")]
    public enum ThemeColorConstants : int {
        
        /// <summary>
        ///dsxpThemeColorMenuBarBackColor
        ///</summary>
        dsxpThemeColorMenuBarBackColor = 1,
        
        /// <summary>
        ///dsxpThemeColorMenuBarBackColorGradient
        ///</summary>
        dsxpThemeColorMenuBarBackColorGradient = 2,
        
        /// <summary>
        ///dsxpThemeColorToolBarBackColor
        ///</summary>
        dsxpThemeColorToolBarBackColor = 3,
        
        /// <summary>
        ///dsxpThemeColorToolBarBackColorGradient
        ///</summary>
        dsxpThemeColorToolBarBackColorGradient = 4,
        
        /// <summary>
        ///dsxpThemeColorToolBarForeColor
        ///</summary>
        dsxpThemeColorToolBarForeColor = 5,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarBackColor
        ///</summary>
        dsxpThemeColorPopupMenuBarBackColor = 6,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarBackColorGradient1
        ///</summary>
        dsxpThemeColorPopupMenuBarBackColorGradient1 = 7,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarBackColorGradient2
        ///</summary>
        dsxpThemeColorPopupMenuBarBackColorGradient2 = 8,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarForeColor
        ///</summary>
        dsxpThemeColorPopupMenuBarForeColor = 9,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarSeparatorColor
        ///</summary>
        dsxpThemeColorPopupMenuBarSeparatorColor = 10,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarBorderColor
        ///</summary>
        dsxpThemeColorPopupMenuBarBorderColor = 11,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuBarComboButtonColor
        ///</summary>
        dsxpThemeColorPopupMenuBarComboButtonColor = 12,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnGradientColorStart
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnGradientColorStart = 13,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnGradientColorEnd
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnGradientColorEnd = 14,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnCornerTopLeft
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnCornerTopLeft = 15,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnCornerBottomLeft
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnCornerBottomLeft = 16,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnColorHot
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnColorHot = 17,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnColorHotGradient
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnColorHotGradient = 18,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnColorPressed
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnColorPressed = 19,
        
        /// <summary>
        ///dsxpThemeColorToolBarMoreToolsBtnColorPressedGradient
        ///</summary>
        dsxpThemeColorToolBarMoreToolsBtnColorPressedGradient = 20,
        
        /// <summary>
        ///dsxpThemeColorToolBarSeparatorColor1
        ///</summary>
        dsxpThemeColorToolBarSeparatorColor1 = 21,
        
        /// <summary>
        ///dsxpThemeColorToolBarSeparatorColor2
        ///</summary>
        dsxpThemeColorToolBarSeparatorColor2 = 22,
        
        /// <summary>
        ///dsxpThemeColorToolBarBorderColor
        ///</summary>
        dsxpThemeColorToolBarBorderColor = 23,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColor
        ///</summary>
        dsxpThemeColorHighlightBackColor = 24,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorHot
        ///</summary>
        dsxpThemeColorHighlightBackColorHot = 25,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorHotGradient
        ///</summary>
        dsxpThemeColorHighlightBackColorHotGradient = 26,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorPressed
        ///</summary>
        dsxpThemeColorHighlightBackColorPressed = 27,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorPressedGradient
        ///</summary>
        dsxpThemeColorHighlightBackColorPressedGradient = 28,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorChecked
        ///</summary>
        dsxpThemeColorHighlightBackColorChecked = 29,
        
        /// <summary>
        ///dsxpThemeColorHighlightBackColorCheckedGradient
        ///</summary>
        dsxpThemeColorHighlightBackColorCheckedGradient = 30,
        
        /// <summary>
        ///dsxpThemeColorHighlightForeColor
        ///</summary>
        dsxpThemeColorHighlightForeColor = 31,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuHighlightBackColorHot
        ///</summary>
        dsxpThemeColorPopupMenuHighlightBackColorHot = 32,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuHighlightBackColorPressed
        ///</summary>
        dsxpThemeColorPopupMenuHighlightBackColorPressed = 33,
        
        /// <summary>
        ///dsxpThemeColorPopupMenuHighlightBackColorChecked
        ///</summary>
        dsxpThemeColorPopupMenuHighlightBackColorChecked = 34,
        
        /// <summary>
        ///dsxpThemeColorDragHandleBackColor
        ///</summary>
        dsxpThemeColorDragHandleBackColor = 35,
        
        /// <summary>
        ///dsxpThemeColorDragHandleForeColor
        ///</summary>
        dsxpThemeColorDragHandleForeColor = 36,
        
        /// <summary>
        ///dsxpThemeColorDisabledImageColor
        ///</summary>
        dsxpThemeColorDisabledImageColor = 37,
        
        /// <summary>
        ///dsxpThemeColorDisabledBackColor
        ///</summary>
        dsxpThemeColorDisabledBackColor = 38,
        
        /// <summary>
        ///dsxpThemeColorDisabledTextColor
        ///</summary>
        dsxpThemeColorDisabledTextColor = 39,
        
        /// <summary>
        ///dsxpThemeColorFloatFrameBackColor
        ///</summary>
        dsxpThemeColorFloatFrameBackColor = 40,
        
        /// <summary>
        ///dsxpThemeColorFloatFrameBorderColor
        ///</summary>
        dsxpThemeColorFloatFrameBorderColor = 41,
        
        /// <summary>
        ///dsxpThemeColorToolWindowBackColor
        ///</summary>
        dsxpThemeColorToolWindowBackColor = 42,
        
        /// <summary>
        ///dsxpThemeColorToolWindowBorderColor
        ///</summary>
        dsxpThemeColorToolWindowBorderColor = 43,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowBackColor
        ///</summary>
        dsxpThemeColorTabbedToolWindowBackColor = 44,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowBackColorGradient
        ///</summary>
        dsxpThemeColorTabbedToolWindowBackColorGradient = 45,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowForeColor
        ///</summary>
        dsxpThemeColorTabbedToolWindowForeColor = 46,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowBackColorSelected
        ///</summary>
        dsxpThemeColorTabbedToolWindowBackColorSelected = 47,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowBackColorGradientSelected
        ///</summary>
        dsxpThemeColorTabbedToolWindowBackColorGradientSelected = 48,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowForeColorSelected
        ///</summary>
        dsxpThemeColorTabbedToolWindowForeColorSelected = 49,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowBackColorBlended
        ///</summary>
        dsxpThemeColorTabbedToolWindowBackColorBlended = 50,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindowForeColorBlended
        ///</summary>
        dsxpThemeColorTabbedToolWindowForeColorBlended = 51,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindow3DShadowColor
        ///</summary>
        dsxpThemeColorTabbedToolWindow3DShadowColor = 52,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindow3DDarkShadowColor
        ///</summary>
        dsxpThemeColorTabbedToolWindow3DDarkShadowColor = 53,
        
        /// <summary>
        ///dsxpThemeColorTabbedToolWindow3DHighlightColor
        ///</summary>
        dsxpThemeColorTabbedToolWindow3DHighlightColor = 54,
        
        /// <summary>
        ///dsxpThemeColorStaticBorderColor
        ///</summary>
        dsxpThemeColorStaticBorderColor = 55,
        
        /// <summary>
        ///dsxpThemeColorCollapsedItemBorderColor
        ///</summary>
        dsxpThemeColorCollapsedItemBorderColor = 56,
        
        /// <summary>
        ///dsxpToolWindowCaptionColor
        ///</summary>
        dsxpToolWindowCaptionColor = 57,
        
        /// <summary>
        ///dsxpToolWindowCaptionColorGradient
        ///</summary>
        dsxpToolWindowCaptionColorGradient = 58,
        
        /// <summary>
        ///dsxpToolWindowActiveCaptionColor
        ///</summary>
        dsxpToolWindowActiveCaptionColor = 59,
        
        /// <summary>
        ///dsxpToolWindowActiveCaptionColorGradient
        ///</summary>
        dsxpToolWindowActiveCaptionColorGradient = 60,
    }
    
    /// <summary>
    ///UtilityClass Class
    ///</summary>
    [Guid("7ABB02A9-7830-4C10-AF99-DD2D01749587")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    [ComImport()]
    public class UtilityClass : IUtility, Utility {
        
        /// <summary>
        ///ThemeColor Property
        ///</summary>
        [DispId(2)]
        [SpecialName]
        [return: ComAliasName("stdole.OLE_COLOR")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern uint get_ThemeColor([In()] ThemeColorConstants Index);
        
        /// <summary>
        ///TwipsToPixelsX Method
        ///</summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float TwipsToPixelsX([In()] float Twips);
        
        /// <summary>
        ///TwipsToPixelsY Method
        ///</summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float TwipsToPixelsY([In()] float Twips);
        
        /// <summary>
        ///PixelsToTwipsX Method
        ///</summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float PixelsToTwipsX([In()] float Pixels);
        
        /// <summary>
        ///PixelsToTwipsY Method
        ///</summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float PixelsToTwipsY([In()] float Pixels);
    }
    
    /// <summary>
    ///ValueConstants Enumeration
    ///</summary>
    [Guid("CF8B797B-AF4C-4C77-AAC3-7BBA2607C386")]
    public enum ValueConstants : int {
        
        /// <summary>
        ///dsxpValueInherit
        ///</summary>
        dsxpValueInherit = -1,
        
        /// <summary>
        ///dsxpValueFalse
        ///</summary>
        dsxpValueFalse = 0,
        False = 0,
        
        /// <summary>
        ///dsxpValueTrue
        ///</summary>
        dsxpValueTrue = 1,
    }
    
    /// <summary>
    ///VisibleStateChangedConstants Enumeration
    ///</summary>
    [Guid("57A4FB80-87A5-4E80-A517-66152714ADB1")]
    public enum VisibleStateChangedConstants : int {
        
        /// <summary>
        ///dsxpVisibleStateChangedCode
        ///</summary>
        dsxpVisibleStateChangedCode = 0,
        
        /// <summary>
        ///dsxpVisibleStateChangedUser
        ///</summary>
        dsxpVisibleStateChangedUser = 1,
    }
    
    /// <summary>
    /// This dispatch-only event interface is the contract the component calls when the client area
    /// resizes. Because it is declared as InterfaceIsIDispatch, the caller reaches Resize through
    /// IDispatch by its DispId and not by vtable slot. Reordering members here is therefore
    /// harmless, but DispId 1 and the interface Guid must stay as they are, or the component's
    /// calls no longer reach a managed sink. Resize takes no arguments, so a handler receives no
    /// new size with the event. The _IClientEvents_ResizeEventHandler delegate below is the
    /// matching managed signature. It is marked ComVisible(false) and hidden in the type library,
    /// so it exists only for managed subscribers and is never exposed back to COM.
    /// </summary>
    [Guid("BF7377F4-F5E2-4EDD-978F-1D123D152A72")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _IClientEvents {
        
        /// <summary>
        ///Resize Method
        ///</summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Resize();
    }
    
    /// <summary>
    ///_IClientEvents_ResizeEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _IClientEvents_ResizeEventHandler();
    
    [Guid("E9CB52F7-8F4B-46E0-920F-826A26F9580F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _ICommandBarMenuBarEvents {
        
        /// <summary>
        ///Hiding Method
        ///</summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hiding([In()] VisibleStateChangedConstants Reason, [In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        
        /// <summary>
        ///Hide Method
        ///</summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hide([In()] VisibleStateChangedConstants Reason);
        
        /// <summary>
        ///Showing Method
        ///</summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Showing([In()] VisibleStateChangedConstants Reason, [In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        
        /// <summary>
        ///Show Method
        ///</summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Show([In()] VisibleStateChangedConstants Reason);
        
        /// <summary>
        ///ContextClick Method
        ///</summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ContextClick([In()] ContextTypeConstants ContextType, [In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
        
        /// <summary>
        ///Dock Method
        ///</summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Dock();
        
        /// <summary>
        ///Float Method
        ///</summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Float();
        
        /// <summary>
        ///DblClick Method
        ///</summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DblClick([In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
    }
    
    /// <summary>
    ///_ICommandBarMenuBarEvents_ContextClickEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _ICommandBarMenuBarEvents_ContextClickEventHandler([In()] ContextTypeConstants ContextType, [In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
    
    /// <summary>
    ///_ICommandBarMenuBarEvents_DblClickEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _ICommandBarMenuBarEvents_DblClickEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] EventBoolean CancelDefault);
    
    /// <summary>
    ///_ICommandBarMenuBarEvents_DockEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _ICommandBarMenuBarEvents_DockEventHandler();
    
    /// <summary>
    ///_ICommandBarMenuBarEvents_FloatEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _ICommandBarMenuBarEvents_FloatEventHandler();
    
    /// <summary>
    ///_ICommandBarMenuBarEvents_HideEventHandler Delegate
    ///</summary>
    [ComVisible(false)]
    public delegate void _ICommandBarMenuBarEvents_HideEventHandler([In()] VisibleStateChangedConstants Reason);
}
