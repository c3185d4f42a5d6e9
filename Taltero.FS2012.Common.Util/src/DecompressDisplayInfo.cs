namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// Progress of CompressUtil.SaveAsDecompressedDirectory, read by the display thread.
    /// </summary>
    public class DecompressDisplayInfo
    {
        /// <summary>
        /// Entries extracted so far.
        /// </summary>
        public int Count { get; set; }
    }
}
