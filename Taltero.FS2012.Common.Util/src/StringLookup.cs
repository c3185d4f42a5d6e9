namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// Lookup of the strings that the code hides, by id. Their table is not in the repository and
    /// none is decoded here: an id comes back as its own number, which is none of those strings.
    /// Cryption loads with it; the licence record that these strings name is not found, and the
    /// TripleDES unique key built from them can't be made, so no record is written or read.
    /// </summary>
    public static class StringLookup
    {
        public static string aex(int id)
        {
            return id.ToString();
        }
    }
}
