namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// Entries of the ACCEO choice list of the custom-path copy ([ACCEO:type.all,type.file,...]),
    /// by index.
    /// </summary>
    public enum EnumDirectoryOption
    {
        ALL,
        FILE
    }
}
