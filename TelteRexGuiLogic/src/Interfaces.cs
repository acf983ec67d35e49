using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelteRexGuiLogic
{
    /// <summary>
    /// A control that acts as a button: a Pocket PC button or a smartphone link.
    /// </summary>
    public interface IBtnCtl
    {
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool Capture { get; set; }
        event EventHandler Click;
        event KeyEventHandler KeyDown;
    }

    /// <summary>
    /// A choice that can be checked: a Pocket PC radio button or a smartphone check box.
    /// </summary>
    public interface ICheckAble
    {
        bool Checked { get; set; }
        event KeyEventHandler KeyDown;
    }

    public interface ITabCtl
    {
        int Height { get; set; }
        int SelectedIndex { get; set; }
    }

    /// <summary>
    /// The soft keyboard: the strip of the screen it covers.
    /// </summary>
    public interface IInputPnl
    {
        Rectangle Bounds { get; }
    }

    public interface IEnabledAble
    {
        bool Enabled { get; set; }
    }

    /// <summary>
    /// The dialog that asks for a spot's key.
    /// </summary>
    public interface IEditBox
    {
        string EditText { get; }
        string APName { get; set; }
        Form Owner { get; set; }
        DialogResult DialogResult { get; }
        DialogResult ShowDialog();
    }

    public interface IAboutDlg
    {
        Form Owner { get; set; }
        DialogResult ShowDialog();
    }

    /// <summary>
    /// Makes the dialogs of the form in use.
    /// </summary>
    public interface IDialogFactory
    {
        IEditBox GetNewEditBox();
        IAboutDlg GetNewAboutDlg();
    }
}
