using System;
using System.IO;
using Xunit;

// The tests share process-wide state (AppDomain data, environment), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrideTor.Tests
{
    /// <summary>
    /// Points the per-user application data folder at a new temporary folder for the life of the
    /// object, so no test touches a real user's files.
    /// </summary>
    public sealed class TempAppData : IDisposable
    {
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public TempAppData()
        {
            Root = Path.Combine(Path.GetTempPath(), "bridetor-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
            Assert.Equal(Root, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        public string Root { get; }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            Directory.Delete(Root, true);
        }
    }
}
