using System.Drawing;

namespace Evolution.API.ShippingServices.Shipments
{
	/// <summary>
	/// Holds a label produced by a shipping service, either as an image or as a print document,
	/// along with its print options.
	/// </summary>
	public class ShippingLabel : ShipmentPrintable
	{
        #region Member Variables

        private Image _image = null;
        private IShippingPrintDocument _printDocument = null;
        private int _numberOfCopies = 1;
        private bool _doesNotRequirePrinterSettings = false;
        #endregion

        #region Constructor

		public ShippingLabel()
		{
		}

        #endregion

        #region Properties
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }
        public IShippingPrintDocument PrintDocument
        {
            get { return _printDocument; }
            set { _printDocument = value; }
        }

        /// <summary>
        /// Gets/ sets a value for the number of copies to print.<br />
        /// Default is 1.
        /// </summary>
        public int NumberOfCopies
        {
            get { return _numberOfCopies; }
            set
            {
                // Zero or negative values are stored as 1, so at least one copy is always printed.
                if (!(value > 0))
                    _numberOfCopies = 1;
                else
                    _numberOfCopies = value;
            }
        }

        /// <summary>
        /// Gets/ sets a value for whether the print document requires printer settings.<br />
        /// Default is false.
        /// </summary>
        public bool DoesNotRequirePrinterSettings
        {
            get { return _doesNotRequirePrinterSettings; }
            set { _doesNotRequirePrinterSettings = value; }
        }
        #endregion

    }
}
