/*
 * A Windows service that, on a one-shot timer, loads the data folder list, runs every collector
 * against each folder and sends the combined counts as one PEP command per folder. The constructor
 * fills the static collector list, OnStart arms the first timer, and each OnTimer run re-arms it
 * when done. Replies arrive in pepAsynchronousCallCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Data.CRE;
using PEPAsynchCommon;
using STOPEPAsynchPlugin;

namespace PelraRo.PEPService
{
    public partial class IxvafenPEPService : ServiceBase
    {

        static IxvafenPEPService()
        {
        }

        public IxvafenPEPService()
        {
            InitializeComponent();
            // Picks up every type in this assembly that implements IPEPDataCollector and has a
            // public parameterless constructor, so adding such a class is enough for it to run on
            // every tick.
            _collectors = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.GetInterfaces().Contains(typeof(IPEPDataCollector)) && t.GetConstructor(Type.EmptyTypes) != null).Select(t => Activator.CreateInstance(t) as IPEPDataCollector).ToList();
        }

        protected override void OnStart(string[] args)
        {
            SetTimerInterval(true);
        }

        private void SetTimerInterval(bool initialTimer)
        {
            // 30 * 24 * 3600 * 1000 = 2,592,000,000 ms, which exceeds int range, so the arithmetic
            // is done in long.
            long oneMonthInMilliseconds = 30L * 24 * 3600 * 1000;  // default one month
            TimerCallback theCallbackDelegte = new TimerCallback(OnTimer);

            if (initialTimer)
            {
                try
                {
                    double timerFrequency = -1;
                    var generalRegistryKey = Registry.LocalMachine.OpenSubKey(@"Software\Solvinor\General");
                    if (generalRegistryKey != null)
                    {
                        // A missing value yields -1. A non-string value or unparsable text throws
                        // and is swallowed, which leaves the default.
                        timerFrequency = double.Parse((string)generalRegistryKey.GetValue("IxvafenPEPServiceInterval", "-1"));
                    }

                    // Only values above 0.5 override the default, read as milliseconds. For
                    // example, "60000" gives a 60-second first delay, and any fraction is
                    // truncated by the cast.
                    if (timerFrequency > 0.5)
                    {
                        oneMonthInMilliseconds = (long)timerFrequency;
                    }
                }
                catch (Exception)
                {
                }
            }

            // A period of -1 makes the timer fire once. Only the initial call reads the registry,
            // so every re-armed run waits the default month.
            _timer = new Timer(theCallbackDelegte, null, oneMonthInMilliseconds, -1);
        }


        protected override void OnStop()
        {
        }

        protected override void OnContinue()
        {
        }

        private static bool GetPEPRegistryDisable()
        {
            // True only when the value's string form is exactly "1". A missing value returns the
            // false default, which converts to "False".
            return Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Sage\PEP", "GlobalDisable", false)) == "1";
        }

        private void OnTimer(object state)
        {
            // Returning here skips SetTimerInterval, so no further run is scheduled after a
            // disabled tick.
            if (GetPEPRegistryDisable())
            {
                return;
            }

            // Makes relative paths resolve against the service's install folder before the data
            // libraries are used.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            DataFolderList dataFolderList;
            try
            {
                CRESession CRESession = CRESessionFactory.GetCRESession();
                ConnectionProvider.EstablishSystemConnection(CRESession);

                UserServices userServices = new UserServices();
                userServices.EntityService = EntityServiceFactory.Create(CRESession);
            
                //Set AuthenticationRequired = false so security doesnt request data folder username and password from user.
                SecurityServices.CachedPasswordPolicy().AuthenticationRequired = false;

                dataFolderList = new DataFolderList();
                dataFolderList.LoadWithoutAccessibilityCheck();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // If the system connection or folder list fails, the next attempt is still
                // scheduled, at the default interval.
                SetTimerInterval(false);
                return;
            }

            // Each folder is handled on its own. A failing collector or send is logged, and the
            // loop moves on.
            for (int i = 0; i < dataFolderList.Count; i++)
            {
                try
                {
                    IDataFolderInfo dataFolderInfo = dataFolderList.GetItem(i);
                    List<KeyValuePair<global::Sage.PEP.Client.PEPTransCountType, int>> data = new List<KeyValuePair<global::Sage.PEP.Client.PEPTransCountType, int>>();
                    foreach (IPEPDataCollector collector in _collectors)
                    {
                        try
                        {
                            data.AddRange(collector.GetInformation(dataFolderInfo.Path));
                            Console.WriteLine(collector.GetType().ToString());
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                    PEPAsynchronousClient asynchClient = new PEPAsynchronousClient();
                    // Each folder gets one command carrying whatever pairs were gathered, possibly
                    // none.
                    asynchClient.SendPEPCommand(new TransactionCountsPEPPlugin(data), false, new RunWorkerCompletedEventHandler(pepAsynchronousCallCompleted));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            SetTimerInterval(false);
        }

        private static void pepAsynchronousCallCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Failed or cancelled sends are ignored. Otherwise a PEPResult with a preview path has
            // that file echoed to the console line by line.
            if (e.Error != null || e.Cancelled)
            {
                return;
            }
            PEPResult result = e.Result as PEPResult;
            if (result != null && !String.IsNullOrEmpty(result.PreviewPath))
            {
                using (StreamReader sr = new StreamReader(result.PreviewPath))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        Console.WriteLine(line);
                    }
                }
            }
        }
    }
}
