using System.Data;

namespace PrineVo
{
    /// <summary>
    /// Mode of a form (Mode of the base forms). The screens spell the same modes in several ways;
    /// each name they use is listed. On AdalineFormEdit the modes of the first group open the
    /// record for input, those of the second group show it.
    /// </summary>
    public enum Status_Form
    {
        // Input: adding or editing a record.
        New,
        Add,
        AddNew,
        Addnew,
        Add_New,
        Insert,
        isInsert,
        IsNew,
        isAppend,
        Create,
        Mode_New,
        FormAddNew,
        Edit,
        EDIT,
        isEdit,
        Update,
        isUpdate,
        Mode_Edit,
        FormModify,
        Load_Edit,
        S04_S04F01_Bill_Edit,

        // Display: the record is shown, saved or read only.
        ReadOnly,
        Read,
        ReadRecord,
        View,
        View_Only,
        Xem,
        Show,
        Mode_ReadOnly,
        FormReadOnly,
        Load_ReadOnly,
        FormAddNew_To_ReadOnly,
        Save,
        SaveMode,
        Saved,
        isSaved,
        SaveOk,
        Mode_Save,
        Load_Save,

        // Neither group.
        PrivateMode
    }

    public delegate void ReloadEventHandler(bool isDelete, bool isUpdate, string Code);

    public delegate void SelectedItemEventHandler(string ID, string IDS);

    public delegate bool DoAction();

    public delegate string DoAction2();
}
