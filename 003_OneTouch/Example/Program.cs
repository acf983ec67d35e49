using System;
using System.IO;
using System.Windows.Forms;
using OneTouch;

namespace OneTouchExample
{
    /// <summary>
    /// The host's part for one launch button: choose an application or a link, set its options,
    /// and print the button.
    /// </summary>
    class Program
    {
        private static ControlForm m_ChooseForm;

        [STAThread]
        static void Main(string[] args)
        {
            OpenSaveDlg Chooser = new OpenSaveDlg();
            m_ChooseForm = new ControlForm(Chooser, "Choose");
            Chooser.ExitEvnt += new ExitDlgt(OnChosen);
            m_ChooseForm.ShowDialog();
            Chooser.StopAllThreads();

            string Path = Chooser.UrlAdded ? Chooser.UrlAddr : Chooser.SelectedFilePath;
            if (Path == null || Path.Length == 0)
            {
                Console.WriteLine("Nothing chosen");
                return;
            }
            string Name = Chooser.UrlAdded ? Chooser.UrlName : System.IO.Path.GetFileNameWithoutExtension(Path);
            OTApp App = new OTApp(Name, Path);

            AppOptionsPanel Options = new AppOptionsPanel();
            ControlForm OptionsForm = new ControlForm(Options, "Options");
            Options.Update(App, OptionsForm.DoneBtn);
            if (OptionsForm.ShowDialog() == DialogResult.OK)
            {
                Options.Save();
                Console.WriteLine(App.IsEmpty ? "Deleted: " + App.LnkFullPath :
                    string.Format("{0} | {1} | {2}", App.AppName, App.LnkFullPath, App.WaitForInternet));
            }
        }

        private static void OnChosen()
        {
            m_ChooseForm.DialogResult = DialogResult.OK;
        }
    }
}
