using System;
using VelreLor.AccountingServices.Helpers;
using System.Globalization;
using System.IO;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingServices.Services.Common
{
    /// <summary>
    ///     Generates a journal file path from the application abbreviation and the task name using the global settings
    /// </summary>
    public class AutoJournalService
    {
        private readonly string _dataFolder;
        private readonly IGlobalSettingsRepository _globalSettingsRepository;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AutoJournalService" /> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        public AutoJournalService(UnityContainer container)
        {
            // The data folder is read once when the service is built, and a blank setting makes
            // construction fail instead of failing later when a path is built.
            _globalSettingsRepository = container.Resolve<IGlobalSettingsRepository>();
            // Trailing backslashes are trimmed so that joining with "\\" later adds exactly one
            // separator.
            _dataFolder = _globalSettingsRepository.GetDataFolder().TrimEnd('\\');
            if (string.IsNullOrEmpty(_dataFolder))
            {
                throw new InvalidDataException("missing data folder path");
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="AutoJournalService" /> class.
        /// </summary>
        /// <param name="globalSettingsRepository">The global settings repository.</param>
        protected AutoJournalService(IGlobalSettingsRepository globalSettingsRepository)
        {
            ValidateParameter.IsNotNull(globalSettingsRepository, "globalSettingsRepository");
            _globalSettingsRepository = globalSettingsRepository;
            _dataFolder = _globalSettingsRepository.GetDataFolder().TrimEnd('\\');
            if (string.IsNullOrEmpty(_dataFolder))
            {
                throw new InvalidDataException("missing data folder path");
            }
        }

        /// <summary>
        ///     Gets the file path name.
        /// </summary>
        /// <param name="appAbbr">The application abbreviation.</param>
        /// <param name="taskName">Name of the task.</param>
        /// <param name="extension">The extension of the file. Do not include the dot in the extension.</param>
        /// <returns></returns>
        public string GetFilePathName(string appAbbr, string taskName, string extension)
        {
            //Gather inputs
            var path = _globalSettingsRepository.GetTSWinValue("General", "Journal Path").TrimEnd('\\');
            var name = _globalSettingsRepository.GetTSWinValue("General", "Journal File").TrimEnd('\\');

            //Sanitize inputs
            if (string.IsNullOrEmpty(path))
            {
                // With no path configured, journals go into a subfolder named after the
                // application abbreviation, under the data folder.
                path = "<Application>";
            }
            path = _dataFolder + "\\" + path;

            //ensure the default name has each entry
            if (string.IsNullOrEmpty(name))
            {
                name = "<Application>_<Task Name>_<Year>_<Month>_<Day>_<Time>";
            }
            else
            {
                //ensure that the name has a basic format if they haven't made one
                if (!name.Contains("Task Name"))
                {
                    name += "_<Task Name>";
                }

                if (!name.Contains("Year"))
                {
                    name += "_<Year>";
                }

                if (!name.Contains("Month"))
                {
                    name += "_<Month>";
                }

                if (!name.Contains("Day"))
                {
                    name += "_<Day>";
                }

                if (!name.Contains("Time"))
                {
                    name += "_<Time>";
                }
            }

            //insert the actual data into the gatherd and sanitized inputs
            path = ReplaceTokensWithValues(path, appAbbr, taskName);
            name = ReplaceTokensWithValues(name, appAbbr, taskName);

            //add the extension if there is supposed to be one
            if (!string.IsNullOrEmpty(extension))
            {
                // Both "txt" and ".txt" end up as ".txt".
                if (extension[0] != '.')
                {
                    name += ".";
                }
                name += extension;
            }

            // Example: data folder "C:\Data", an empty path setting, app "AP", task "Post" and
            // extension "txt" give "C:\Data\AP\AP_Post_2024_03_05_14_07_09.txt".
            return CleanInvalidFileCharacters(path + "\\" + name);
        }

        private string CleanInvalidFileCharacters(string str)
        {
            string[] recombination = str.Split('\\');
            //skip the C: bit should we go that far far enough in this specific implementation
            for (int i = 1; i < recombination.Length; i++)
            {
                recombination[i] = string.Join("_", recombination[i].Split(Path.GetInvalidFileNameChars()));
            }
            string joined = string.Join("\\", recombination);
            bool networkPrefix = joined.StartsWith(@"\\", StringComparison.Ordinal);
            //clean any doubles
            while (joined.Contains(@"\\"))
            {
                // Removes the empty segments left behind by empty tokens or by slashes inside the
                // settings; a leading "\\" network prefix is restored afterwards.
                joined = joined.Replace(@"\\", @"\");
            }
            if (networkPrefix)
            {
                joined = @"\" + joined;
            }
            return joined;
        }

        private string ReplaceTokensWithValues(string path, string app, string task)
        {
            // DateTime.Now is read once, so every token in one string uses the same moment, but
            // path and name each read the clock separately and can differ if a second passes
            // between them.
            DateTime date = DateTime.Now;
            string timeString = date.Hour.ToString("D2", CultureInfo.InvariantCulture) + "_" + date.Minute.ToString("D2", CultureInfo.InvariantCulture) + "_" + date.Second.ToString("D2", CultureInfo.InvariantCulture);
            path = path.Replace("<Year>", date.Year + "");
            path = path.Replace("<Month>", date.Month.ToString("D2", CultureInfo.InvariantCulture));
            path = path.Replace("<Day>", date.Day.ToString("D2", CultureInfo.InvariantCulture));
            path = path.Replace("<Time>", timeString);
            path = path.Replace("<Application>", app);
            // The application and task are substituted last, so date-token text inside them stays
            // literal, but a task containing "<Application>" is not expanded.
            path = path.Replace("<Task Name>", task);

            return path;
        }
    }
}
