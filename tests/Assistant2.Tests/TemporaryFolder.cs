/*
 * Moves the current directory into a fresh temporary folder for each test, then restores it and
 * deletes the folder on Dispose. Tests run one at a time because the current directory is shared
 * by the whole process.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Assistant2.Tests
{
    /// <summary>
    /// 報告書はカレントフォルダの下に書かれるので、テストごとに新しい一時フォルダへ移る
    /// </summary>
    public abstract class TemporaryFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected TemporaryFolder()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }
    }
}
