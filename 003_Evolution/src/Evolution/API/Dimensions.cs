/*
 * Holds three float measurements, height, width and length, each starting at zero with no checks;
 * PackageList and ProductList inherit them.
 */
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    class Dimensions
    {
        private float pHeight = 0f;
        private float pWidth = 0f;
        private float pLength = 0f;

        public float Height
        {
            get { return pHeight; }
            set { pHeight = value; }
        }
        public float Width
        {
            get { return pWidth; }
            set { pWidth = value; }
        }
        public float Length
        {
            get { return pLength; }
            set { pLength = value; }
        }
    }
}
