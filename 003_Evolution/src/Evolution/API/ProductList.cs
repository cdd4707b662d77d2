/*
 * Carries a product ID, optional package ID and ProductUOMID, volume, weight, unit count and
 * serial number along with the inherited dimensions. Volume and weight are stored as assigned, not
 * derived from the dimensions, and no value is checked.
 */
using System;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    class ProductList : Dimensions
    {
        /// <summary>
        /// Guid.Empty until a product ID is assigned; the nullable IDs and serial number start as
        /// null.
        /// </summary>
        private Guid pproductID = Guid.Empty;
        private Guid? pPackageID = null;
        private float pVolume = 0f;
        private float pWeight = 0f;
        private float pUnits = 0f;
        private string pSerialNo = null;
        private	Guid? pproductUOMID = null;

        public Guid ProductID
        {
            get { return pproductID; }
            set { pproductID = value; }
        }
        public Guid? PackageID
        {
            get { return pPackageID; }
            set { pPackageID = value; }
        }
        public float Volume
        {
            get { return pVolume; }
            set { pVolume = value; }
        }
        public float Weight
        {
            get { return pWeight; }
            set { pWeight = value; }
        }
        public float Units
        {
            get { return pUnits; }
            set { pUnits = value; }
        }
        public	string SerialNo
        {
            get { return pSerialNo; }
            set { pSerialNo = value; }
        }
        public Guid? ProductUOMID
        {
            get { return pproductUOMID;	}
            set { pproductUOMID = value; }
        }
    }
}
