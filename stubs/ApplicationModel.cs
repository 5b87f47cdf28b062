// A stand-in for the Windows Runtime: the package, its folders on this machine's disk, launch and
// suspension, and the message dialog, which writes to standard output, the only screen here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        public static Package Current { get; } = new Package();

        public StorageFolder InstalledLocation { get; } = new StorageFolder(AppContext.BaseDirectory);
    }

    public sealed class SuspendingEventArgs
    {
        public SuspendingOperation SuspendingOperation { get; } = new SuspendingOperation();
    }

    public sealed class SuspendingOperation
    {
        public SuspendingDeferral GetDeferral()
        {
            return new SuspendingDeferral();
        }
    }

    public sealed class SuspendingDeferral
    {
        /// <summary>
        /// Does nothing in this stub; on Windows, Complete tells the system that the app has
        /// finished its suspension work.
        /// </summary>
        public void Complete()
        {
        }
    }
}

namespace Windows.ApplicationModel.Activation
{
    public sealed class LaunchActivatedEventArgs
    {
        internal LaunchActivatedEventArgs(string arguments)
        {
            Arguments = arguments;
        }

        public string Arguments { get; }
    }
}

namespace Windows.Storage
{
    public sealed class StorageFolder
    {
        private readonly string path;

        internal StorageFolder(string path)
        {
            this.path = path;
        }

        public Task<StorageFolder> GetFolderAsync(string name)
        {
            string folder = Path.Combine(path, name);
            if (!Directory.Exists(folder))
            {
                throw new FileNotFoundException("No folder " + name + " in " + path, folder);
            }
            return Task.FromResult(new StorageFolder(folder));
        }

        public Task<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            IReadOnlyList<StorageFile> files = Directory.GetFiles(path).Select(file => new StorageFile(file)).ToList();
            return Task.FromResult(files);
        }
    }

    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Name = Path.GetFileName(path);
        }

        public string Name { get; }
    }
}

namespace Windows.UI.Popups
{
    public sealed class MessageDialog
    {
        private readonly string content;

        public MessageDialog(string content)
        {
            this.content = content;
        }

        public Task ShowAsync()
        {
            // Writes the text to standard output and completes at once, unlike Windows, whose
            // dialog stays open until the user dismisses it.
            Console.WriteLine(content);
            return Task.CompletedTask;
        }
    }
}
