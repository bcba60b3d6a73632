// Stand-in for Silverlight 5's file dialogs: no user is here to pick a file, so each dialog is cancelled.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Windows.Controls
{
    public sealed class OpenFileDialog
    {
        public string Filter { get; set; }
        public bool Multiselect { get; set; }

        /// <summary>The chosen file (null until a file is chosen).</summary>
        public FileInfo File { get { return Files.FirstOrDefault(); } }

        public IEnumerable<FileInfo> Files { get; private set; } = new FileInfo[0];

        /// <summary>No user chooses a file: false, as when the dialog is cancelled.</summary>
        public bool? ShowDialog()
        {
            Files = new FileInfo[0];
            return false;
        }
    }

    public sealed class SaveFileDialog
    {
        public string Filter { get; set; }
        public string DefaultExt { get; set; }

        /// <summary>The chosen file's name; no file is ever chosen here.</summary>
        public string SafeFileName { get { return ""; } }

        /// <summary>No user chooses a file: false, as when the dialog is cancelled.</summary>
        public bool? ShowDialog() { return false; }

        /// <summary>Without a chosen file there is none to open, as in Silverlight.</summary>
        public Stream OpenFile() { throw new InvalidOperationException("no file was chosen"); }
    }
}
