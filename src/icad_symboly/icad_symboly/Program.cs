/*
 * Copies drawing, slide, LISP, dialog and menu files from the working directory into each of three
 * fixed install folders that exists, then appends a load call for the copied LISP file to that
 * folder's 4mcad.lsp. Folders that are absent are skipped.
 */
using System;
using System.IO;
using System.Threading;

namespace icad_symboly
{
    class Program
    {
        static void Main(string[] args)
        {
            string puv = @"C:\4MCAD14";
            string puv_mod = @"C:\4MCAD14PRO";
            string puv_prof = @"C:\4MCAD14CLASSIC";



            string[] puv_combo = { puv, puv_mod, puv_prof };


            foreach (string puv1 in puv_combo)
            
            {
                if (Directory.Exists(puv1))
                {

                    Console.WriteLine("\nInstalace pro: " + puv1 + "\n");

                    

                    // 1 -----------
                    string[] dwg_files = Directory.GetFiles("dwg");
                    foreach (string file in dwg_files)
                    {
                        // GetFiles returns paths relative to the working directory, such as
                        // dwg\a.dwg, so the target becomes the install folder plus dwg\a.dwg; that
                        // subfolder must already exist, or the copy throws. Existing files are
                        // overwritten.
                        File.Copy(file, puv1 +  "\\" + file, true );
                    }


                    // 2 -----------
                    string[] slide_files = Directory.GetFiles("slides");
                    foreach (string file in slide_files)
                    {
                        File.Copy(file, puv1 +  "\\" + file, true);
                    }


                    // 3 -----------
                    File.Copy("symboly130222.lsp", puv1 + "\\symboly130222.lsp", true);
                    File.Copy("symboly110418.dcl", puv1 + "\\symboly110418.dcl", true);
                    File.Copy("SymDialogs110418.dcl", puv1 + "\\SymDialogs110418.dcl", true);
                    
                    // 4 -----------
                    File.Copy("jen_symboly.icm", puv1 + "\\menu\\jen_symboly.icm", true);

                    // 5------------
                    StreamWriter SW = File.AppendText(puv1 + "\\4mcad.lsp");
                    // Each run appends another load line, so running twice leaves the call in the
                    // file twice.
                    SW.WriteLine("\n(load \"symboly130222.lsp\")");
                    SW.Close();


                    Thread.Sleep(1000);
                }
            }   // foreach (string puv1 in puv_combo)

        }
    }
}
