namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleInherit">CommandCaptionStyleConstants.dsxpCommandCaptionStyleInherit</see>, is the enumerated constant <c>dsxpCommandCaptionStyleInherit</c>.
    /// </summary>
    [Guid("4A50F134-A58A-49F5-8488-41FFAF7CDA8C")]
    public enum CommandCaptionStyleConstants
    {
        /// <summary>
        /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleInherit">CommandCaptionStyleConstants.dsxpCommandCaptionStyleInherit</see>, is the enumerated constant <c>dsxpCommandCaptionStyleInherit</c>.
        /// </summary>
        dsxpCommandCaptionStyleInherit = -1,
        /// <summary>
        /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleDefault">CommandCaptionStyleConstants.dsxpCommandCaptionStyleDefault</see>, is the enumerated constant <c>dsxpCommandCaptionStyleDefault</c>.
        /// </summary>
        dsxpCommandCaptionStyleDefault = 0,
        /// <summary>
        /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionOnly">CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionOnly</see>, is the enumerated constant <c>dsxpCommandCaptionStyleCaptionOnly</c>.
        /// </summary>
        dsxpCommandCaptionStyleCaptionOnly = 1,
        /// <summary>
        /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionOnlyInMenus">CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionOnlyInMenus</see>, is the enumerated constant <c>dsxpCommandCaptionStyleCaptionOnlyInMenus</c>.
        /// </summary>
        dsxpCommandCaptionStyleCaptionOnlyInMenus = 2,
        /// <summary>
        /// The member <see cref="CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionAndImage">CommandCaptionStyleConstants.dsxpCommandCaptionStyleCaptionAndImage</see>, is the enumerated constant <c>dsxpCommandCaptionStyleCaptionAndImage</c>.
        /// </summary>
        dsxpCommandCaptionStyleCaptionAndImage = 3
    }
}
