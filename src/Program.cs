using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConsumptionCalc
    {
    static class Program
        {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
            {
            ClassMutex  cMi;

            //----------------------------------------------
            // Ensure that only one instance of the program
            // is running.
            //----------------------------------------------
            if((cMi = CreateMutex()) != null)
                {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new FrmConsumptionCalc(cMi));
                }
            }

        private static ClassMutex CreateMutex()
            {
            ClassOptions    cO;
            ClassMutex      cMu;
            List<string>    cSa;

            //+++++++++++++++++++
            // Create instances
            //+++++++++++++++++++
            cO = new ClassOptions();
            cMu = new ClassMutex(true, cO.m_sCharsetInternal);
            cSa = new List<string>();

            //-------------------------------------
            // Get the data from the ini file and
            // store into memory.
            //-------------------------------------
            cO.InitHomeFolders(false);
            cO.m_sIniFile = cO.m_sAppDir + ClassOptions.CONSCALC_FILE;
            cO.LoadIniFile(cO.m_sIniFile);

            //---------------------------------------------
            // Check the 'm_bOneInstance' variable to see
            // if user wants to run in single instance
            // mode.  If so, load the argument values.
            //---------------------------------------------
            if(cO.m_bOneInstance == false)
                {
                // With single-instance mode off, the mutex is still returned, so the form always
                // gets a non-null ClassMutex.
                cMu.EnableMutex(false);
                return cMu;
                }

            //-------------------------
            // Is this the first
            // one running?
            //-------------------------
            if(cMu.CreateMutex(Application.ExecutablePath,
                        cO.m_sAppDir) == true)
                {
                return cMu;
                }

            //-------------------------------------------
            // Set the window to shown to ensure it is
            // not minimized, then set the arguments to
            // be sent to the other process which is
            // already running.
            //-------------------------------------------
            cMu.SetWindowMustBeShown(true, false);

            //------------------------------------------
            // Convert the arugments into a string list
            // so they can be passed to the mutex
            // routines.
            //------------------------------------------
            for(int i = 1; i < cO.m_saArgs.Length; i ++)
                {
                cSa.Add(cO.m_saArgs[i]);
                }

            cMu.SetFilesToLoad(cSa, true);

            //-----------------------------------------
            // Wait for a response from the other app
            // that it has received the files. If no
            // response, delete the mutex and create a
            // new instance.
            //-----------------------------------------
            if(cMu.WaitForResponse() == false)
                {
                cMu.FreeMutex();
                cMu.CreateMutex(Application.ExecutablePath,
                            cO.m_sAppDir);
                return cMu;
                }

            // Null means another running copy took the file list, so Main skips Application.Run
            // and this process exits without opening a window.
            return null;
            }
        }
    }
