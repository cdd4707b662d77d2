/*
 * Adds an ID and a volume to the inherited dimensions; volume is stored as assigned, not computed
 * from height, width and length.
 */
using System;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    class PackageList : Dimensions
    {
        private Guid pID = Guid.Empty;
        private float pVolume = 0f;

        public Guid ID
        {
            get { return pID; }
            set { pID = value; }
        }
        public float Volume
        {
            get { return pVolume; }
            set { pVolume = value; }
        }
    }
}
