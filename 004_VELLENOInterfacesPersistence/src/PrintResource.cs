/*
 * Bundles System.Drawing images with a landscape flag, starting as an empty list in portrait
 * orientation; this class never disposes the images.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VELLENO.Interfaces.Persistence
{
    public class PrintResource
    {
        private List<Image> _ImageList;
        private bool _LandScape;

        public List<Image> ImageList
        {
            get { return _ImageList; }
            set { _ImageList = value; }
        }
        public bool LandScape
        {
            get { return _LandScape; }
            set { _LandScape = value; }
        }

        public PrintResource()
        {
            ImageList = new List<Image>();
            // Explicit false matches the bool default, so a new resource is portrait until set
            // otherwise.
            LandScape = false;
        }
    }
}
