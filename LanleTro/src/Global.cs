/*
 * Offers a support-contact action that checks the Windows registry for a registered default mail
 * client, then either opens a mailto link through the shell or shows a message asking the user to
 * write manually. SupportEmail drives the flow: it calls HaveRealDefaultMail first, then
 * isItLotusNotes, and that one client name also gets the manual message. Registry and launch
 * failures are logged through ManagerLog and treated as having no usable client.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using LanleTro.Log;
using LanleTro.Presenter;
using Microsoft.Win32;

namespace LanleTro
{
    public static class Global
    {
        public static string m_PathToLang = "";
        public const string m_ApplicationName = "Evlatia Insulator";

        public static IPresenter MyPresenter = null;
        private const string mailaddress = "support@insulator.example";

        public static void SupportEmail()
        {
            if (HaveRealDefaultMail())
            {
                if (isItLotusNotes())
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Please send mail manually to : {0}",mailaddress));
                }
                else OpenDefaultMailClient();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("You have no default E-mail account, Please send mail manually to : {0}", mailaddress));
            }
        }

        private static void OpenDefaultMailClient()
        {
            string Subject_String = "Help";
            // The subject is a single plain word, so it is appended without URL encoding.
            string Stringparameter = "mailto:" + mailaddress + "?subject=" + Subject_String;
            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo(Stringparameter);
                // The mailto URI is given as the file to start, so the registered mailto handler
                // opens it; a launch failure is only logged.
                new System.Diagnostics.Process { StartInfo = procStartInfo }.Start();
            }
            catch (Exception ex)
            {
                // Frame 0 is this method, so the log records this method's name and its line
                // number when debug symbols are available.
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        
        private static bool HaveRealDefaultMail()
        {
            bool RealDefaultMail = false;
            try
            {
                // OpenSubKey returns null when the key is missing; the next line then throws, and
                // the catch reports false.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\Mail");
                // The key's unnamed default value holds the default client's name, or null when
                // unset.
                String DefaultMail_Name = (string)rk.GetValue("");
                if (DefaultMail_Name != null)
                {
                    var ManagedInstalled_Mail = rk.GetSubKeyNames();
                    foreach (var mail in ManagedInstalled_Mail)
                    {
                        if (DefaultMail_Name == mail)
                        {
                            // GetValue returns the fallback "none" when the value is missing and
                            // null only when the key itself is absent, so this passes whenever the
                            // matching subkey exists.
                            if ((string)Registry.GetValue("HKEY_LOCAL_MACHINE" + @"\SOFTWARE\Clients\Mail\" + mail, "", "none") != null)
                            {
                                RealDefaultMail = true;
                            }
                        }
                    }
                }
                rk.Close();
                return RealDefaultMail;
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                return false;
            }
        }

        private static bool isItLotusNotes()
        {
            bool LotusNotes = false;
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\Mail");
                String DefaultMail_Name = (string)rk.GetValue("");
                rk.Close();
                // Exact, case-sensitive match against the one client name that gets the
                // manual-address message instead of a launch.
                if (DefaultMail_Name == "Lotus Notes")
                {
                    LotusNotes = true;
                }
                return LotusNotes;
            }
            catch (Exception ex)
            {
                // Returning false on failure sends SupportEmail down the launch path.
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                return false;
            }
        }
    }


}
