/*
 * These are sign result states whose numbers follow declaration order (NotFound 0 to
 * GenuineChecked 10), so inserting a member renumbers the rest.
 */
namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 인증상태
    /// </summary>
    public enum EnumSignResultState
    {
        NotFound,
        Created,
        Updated,
        Deleted,
        AlreadyExist,
        Copied,
        CheatTime,
        Timeout,
        FreeChecked,
        TrialChecked,
        GenuineChecked,
    }
}
