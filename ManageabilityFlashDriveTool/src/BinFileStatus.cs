namespace ManageabilityFlashDriveTool {
    using System;
    
    /// <summary>
    /// Represents the various different possible checks done on
    /// a potential .bin files before proposing it to 
    /// the user
    /// </summary>
    [Flags]
    public enum BinFileStatus {
        /// <summary>
        /// Zero means no check failed; HasFlag(OK) is always true, so compare with equality.
        /// </summary>
        OK = 0x0,
        NotFound = 0x1,
        Fragmented = 0x2,
        NotAtLBA0 = 0x4,
        UnknownProblem = 0x8,
    }
}
