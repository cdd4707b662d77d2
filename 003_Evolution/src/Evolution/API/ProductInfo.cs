/*
 * Plain data holder for one product entry: the product ID, an optional package ID and
 * ProductUOMID, a unit count, an optional serial number and integer X, Y and Z location values.
 * Each property stores exactly what is assigned, with no checks.
 */
using System;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    public class ProductInfo
    {
        /// <summary>
        /// Guid.Empty here means no product ID has been assigned yet.
        /// </summary>
        private Guid pproductID = Guid.Empty;
        /// <summary>
        /// Nullable, so null marks that no package ID has been given.
        /// </summary>
        private Guid? pPackageID = null;
        private float pUnits = 0f;
        private Guid? pproductUOMID = null;
        private string pSerialNo = null;
        /// <summary>
        /// The three location values start at 0, the default for int fields.
        /// </summary>
        private int plocationX;
        private int plocationY;
        private int plocationZ;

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
        public float Units
        {
            get { return pUnits; }
            set { pUnits = value; }
        }
        public Guid? ProductUOMID
        {
            get { return pproductUOMID; }
            set { pproductUOMID = value; }
        }
        public string SerialNo
        {
            get { return pSerialNo; }
            set { pSerialNo = value; }
        }
        public int locationX
        {
            get { return plocationX; }
            set { plocationX = value; }
        }
        public int locationY
        {
            get { return plocationY; }
            set { plocationY = value; }
        }
        public int locationZ
        {
            get { return plocationZ; }
            set { plocationZ = value; }
        }
    }
}
