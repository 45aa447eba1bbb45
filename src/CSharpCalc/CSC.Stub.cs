using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.CodeDom;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Reflection;

namespace CSharpCalc
{
    public static class CSCCalculatorStub
    {
        private static CompilerResults _compilerresults = null;
        private static Thread _simulationthread = null;
        private static List<CSCError> _errors = new List<CSCError>();

        public static void Initialize()
        {
            CSCRuntime.CSCDisplay.Unlock();
            CSCRuntime.CSCDisplay.SetSurfaceSize(800, 600);
            CSCRuntime.CSCDisplay.Clear();
            CSCRuntime.CSCRender2D.ResetStyles();
            CSCRuntime.CSCDataIO.Initialize();
            CSCRuntime.CSCColorMap.Initialize();
        }

        /// <summary>
        /// Returns whether or not an instance is currently running.
        /// </summary>
        /// <returns>
        /// True if an Instance is running.
        /// </returns>
        public static bool Running
        {
            get
            {
                if (_simulationthread == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sets the code to be executed by the inner runtime.
        /// </summary>
        public static bool SetCode(string code)
        {
            return CSCCodeSegmentation.SetCode(code);
        }

        /// <summary>
        /// Clears all data of previous compilation.
        /// </summary>
        public static void Clear()
        {
            Results = null;
        }

        /// <summary>
        /// Compiles the currently set job.
        /// </summary>
        /// <returns>Returns true if the job has been compiled.</returns>
        public static bool Compile()
        {
            try
            {
                CSharpCodeProvider Provider = new CSharpCodeProvider();
                CompilerParameters Parameters = new CompilerParameters();
                Parameters.ReferencedAssemblies.Add("CSharpCalc.exe");
                Parameters.ReferencedAssemblies.Add("System.Drawing.dll");
                Parameters.GenerateInMemory = true;
                Parameters.GenerateExecutable = false;
                if (!CSCCodeSegmentation.ForbiddenReference)
                {
                    Results = Provider.CompileAssemblyFromSource(Parameters, new string[] { CSCCodeSegmentation.GetFullCode() });
                    if (Results.NativeCompilerReturnValue == 0)
                    {
                        return true;
                    }
                }
                else
                {
                    MessageBox.Show(Settings.ForbiddenAssemblyMessage,
                                    Settings.DefaultCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    Results = null;
                    return false;
                }
            }
            catch (Exception)
            {
                Results = null;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Runs the currently compiled job.
        /// </summary>
        public static bool Run()
        {
            // Execute the user program
            if (Results == null || Results.Errors.HasErrors)
            {
                return false;
            }

            SimulationThread = new Thread(Run_impl);
            SimulationThread.SetApartmentState(ApartmentState.STA);
            SimulationThread.Start();

            return true;
        }
        private static void Run_impl()
        {
            // Get the runtime type and main method to the runtime
            var type = Results.CompiledAssembly.GetType("CSC.Runtime");
            var method = type.GetMethod("Main");

            try
            {
                // Run user program
                method.Invoke(null, null);
            }
            catch (Exception)
            {
                SimulationThread = null;
            }
            return;
        }
        /// <summary>
        /// Interupts and cancels the current job.
        /// </summary>
        public static void Stop()
        {
            // The job clears SimulationThread itself when it ends, so the thread is held here
            Thread thread = SimulationThread;
            if (thread == null) { return; }
            try
            {
                thread.Interrupt();               // interrupt thread
                if (!thread.Join(2000))   // if we want to interrupt and there is a deadlock deep down...
                {
                    thread.Abort();                   // ...then abort the thread
                }
                SimulationThread = null;
                CSCRuntime.CSCConsole.Writeln(Settings.InteruptedTermination);     // break the bad news to the user
            }
            catch (Exception)
            {
                SimulationThread = null;
            }
         
        }
        /// <summary>
        /// Cleans up all data allocated during the simulation.
        /// </summary>
        public static void Cleanup()
        {
            SimulationThread = null;
            return;
        }

        public static CompilerResults Results
        {
            get
            {
                return _compilerresults;
            }
            set
            {
                _compilerresults = value;
            }
        }

        public static Thread SimulationThread
        {
            get
            {
                return _simulationthread;
            }
            set
            {
                _simulationthread = value;
            }
        }
    }

}
