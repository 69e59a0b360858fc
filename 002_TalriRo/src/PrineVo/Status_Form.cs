using System.Data;

namespace PrineVo
{
    /// <summary>
    /// Mode of a form (Mode of the base forms). The screens spell the same modes in several ways;
    /// each name they use is listed. On AdalineFormEdit the modes of the first group open the
    /// record for input, those of the second group show it. Names of one kind share one value
    /// (a screen sets Addnew and tests isInsert, sets Edit and tests isUpdate).
    /// </summary>
    public enum Status_Form
    {
        // Input: adding or editing a record.
        New,
        Add = New,
        AddNew = New,
        Addnew = New,
        Add_New = New,
        Insert = New,
        isInsert = New,
        IsNew = New,
        Create = New,
        Mode_New = New,
        FormAddNew = New,
        Edit,
        EDIT = Edit,
        isEdit = Edit,
        Update = Edit,
        isUpdate = Edit,
        Mode_Edit = Edit,
        FormModify = Edit,
        Load_Edit = Edit,
        S04_S04F01_Bill_Edit = Edit,
        // The cashiers load an open bill as View and then save it as Update; the VIP card
        // edits an existing card as isAppend.
        View = Edit,
        isAppend = Edit,

        // Display: the record is shown, saved or read only.
        ReadOnly,
        Read = ReadOnly,
        ReadRecord = ReadOnly,
        View_Only = ReadOnly,
        Xem = ReadOnly,
        Show = ReadOnly,
        Mode_ReadOnly = ReadOnly,
        FormReadOnly = ReadOnly,
        Load_ReadOnly = ReadOnly,
        FormAddNew_To_ReadOnly = ReadOnly,
        Save,
        SaveMode = Save,
        Saved = Save,
        isSaved = Save,
        SaveOk = Save,
        Mode_Save = Save,
        Load_Save = Save,

        // Neither group.
        PrivateMode
    }

    public delegate void ReloadEventHandler(bool isDelete, bool isUpdate, string Code);

    public delegate void SelectedItemEventHandler(string ID, string IDS);

    public delegate bool DoAction();

    public delegate string DoAction2();
}
