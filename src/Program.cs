/*
 * Takes the first command-line argument and either shows usage instructions, hands the argument to
 * a shortcut in the user's SendTo folder, or reports an error when that shortcut is missing.
 */
using System;
using System.IO;

using System.Windows.Forms;

using System.Diagnostics;

namespace launch_at_shellto
{
  static class Program
  {
    [STAThread]
    static void Main(string[] args)
    {
      // With no arguments this stays empty, so the shortcut is still started with an empty
      // argument string.
      string start_mode = "";

      string updater_lnk = Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + @"\D-Retracker.lnk";

      // Only the first argument is used; any others are ignored.
      if(args.Length > 0)
       start_mode = args[0];

      // This check runs before the shortcut lookup, so instructions show even when the shortcut is
      // absent.
      if(start_mode == "how_to_use")
      {
       MessageBox.Show(null, "1) Перетащите на гаджет файл или папку, чтобы отправить их на D-Retracker." + Environment.NewLine + "2) Нажмите на гаджет, чтобы запустить D-Retracker AutoTransfer.", "Как пользоваться гаджетом?", 
       MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
      }
      else if(File.Exists(updater_lnk))
       // A path with spaces is quoted, so that the shortcut gets it as one argument.
       Process.Start(updater_lnk, start_mode.Contains(" ") ? "\"" + start_mode + "\"" : start_mode);
      else
       MessageBox.Show(null, "D-Retracker AutoTransfer не установлен или поврежден!", "Невозможно отправить файл", 
       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      // exit
      Application.Exit();
    }
  }
}
