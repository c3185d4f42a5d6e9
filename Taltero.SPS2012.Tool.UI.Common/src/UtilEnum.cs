/*
 * EnumCRUDType gives its values several alias names, EnumButtonType has two values with aliases,
 * and IFSForm declares create, modify-by-key and read-only-by-key initialisation.
 */
namespace Taltero.SPS2012.Tool.UI.Common
{
    public enum EnumCRUDType
    {
        None = -1,
        C = 0,
        R = 1,
        U = 2,
        D = 3,

        Create = C, Read = R, ReadOnly = R, Readonly = R, Update = U, Modify = U
    }

    public enum EnumButtonType
    {
        YesNo = 0,
        YesNoCancel = 1,
        YESNO = YesNo, YesAndNo = YesNo
    }

    public interface IFSForm
    {
        void InitFormCreate();
        void InitFormModify(string key);
        void InitFormReadOnly(string key);

    }
}
