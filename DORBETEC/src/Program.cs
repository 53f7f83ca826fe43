/*
 * Blocks a second copy of the same executable from running, then starts the main form. Only other
 * processes with the same process name and the same main module path count as duplicates. When one
 * is found, an error box is shown and Main returns before any form is created.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using DORBETEC.Properties;

namespace DORBETEC
{
    static class Program
    {
        //=========================================================================================
        /// <summary>
        /// 応用プログラムのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process myProcess = Process.GetCurrentProcess();      // 現在実行中のアプリケーションの Process クラスを取得
            Process[] chkProcess;                                 // 同じ名前のアプリケーションをすべて取得

            // Matching by name alone would also catch unrelated programs that share the name, so
            // the loop below compares module paths too.
            chkProcess = Process.GetProcessesByName(myProcess.ProcessName);
            foreach (Process chk in chkProcess)
            {
                if (chk.Id != myProcess.Id)
                {  // ID で比較
                    string chkFileName;
                    try
                    {
                        // Reading another process's MainModule can throw, for example when access
                        // is denied or the process has already exited; such a process is skipped
                        // instead of failing start-up.
                        chkFileName = chk.MainModule.FileName;
                    }
                    catch (Win32Exception)
                    {
                        continue;
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                    // The comparison is case-sensitive, so one path spelled with different letter
                    // case does not count as a duplicate.
                    if (string.Compare(chkFileName, myProcess.MainModule.FileName) == 0)
                    {
                        string szMessage = Resources.msg013;
                        string szCaption = Resources.msg000;

                        MessageBox.Show(szMessage, szCaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The message loop runs until formMain closes.
            Application.Run(new formMain());
        }
    }
}
