using System.Collections.Generic;
using System.Windows.Controls;
using questnotesWebSite.Data;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// The scenario's resource lists (pictures, sounds, other files) that ResourceSelectorControl
    /// picks from.
    /// </summary>
    public partial class ResourceChildWindow : FloatableWindow
    {
        public ResourceChildWindow()
        {
            InitializeComponent();
            this.Name = "ResourceChildWindow";
            this.HasMinimazeButton = true;

            resourceControlPicture.Mode = ResourceType.Picture;
            resourceControlSound.Mode = ResourceType.Sound;
            resourceControlOther.Mode = ResourceType.Other;
            // Each list starts empty and receives the files uploaded through it.
            resourceControlPicture.SetItems(new List<BlobDataItem>());
            resourceControlSound.SetItems(new List<BlobDataItem>());
            resourceControlOther.SetItems(new List<BlobDataItem>());
        }
    }
}
