using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Settings = FillBlank.Properties.Settings;

namespace FillBlank.Tests
{
    /// <summary>
    /// Puts the user's settings back as they were when it was made.
    /// </summary>
    sealed class SavedSettings : IDisposable
    {
        private readonly Dictionary<string, object> values = Settings.Default.Properties.Cast<SettingsProperty>()
            .ToDictionary(p => p.Name, p => Settings.Default[p.Name]);

        public void Dispose()
        {
            foreach (var value in values)
                Settings.Default[value.Key] = value.Value;
            Settings.Default.Save();
        }
    }
}
