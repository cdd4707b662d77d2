/*
 * Compresses the inner XML of a SOAP body into a single element and announces it with a
 * must-understand header, and reverses both steps on receipt. Compression.Compress registers a new
 * reference Id, builds the header, replaces the body's element children with a CompressedData
 * element whose Id is that reference, and then appends the header. Compression.Decompress rebuilds
 * a Compression from the received header, finds the one CompressedData element in the body whose
 * Id matches the header's only reference, and puts the decompressed text back as the body's inner
 * XML. Both directions read the mode and level from the same Compression object, so a mismatch
 * between header and payload is not detected here.
 */
using System;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Xml;

namespace Evolution.Web.Services
{
    /// <SUMMARY>
    /// Idetifying content data
    /// </SUMMARY>
    class CompressedData : IXmlElement
    {
        /// <summary>
        /// Reference Id written to and read from the Id attribute; it stays null when built from an
        /// element that has no Id attribute.
        /// </summary>
        string _id = null;
        CompressionMode _compressionMode;
        CompressionLevel _compressionLevel;

        public CompressedData(CompressionMode compressionMode, CompressionLevel compressionLevel, string id)
        {
            _compressionMode = compressionMode;
            _compressionLevel = compressionLevel;
            _id = id;
        }

        /// <summary>
        /// Receiving-side constructor: mode and level come from the enclosing header, and only the
        /// Id is read from the element, after LoadXml checks its name and namespace.
        /// </summary>
        public CompressedData(CompressionMode compressionMode, CompressionLevel compressionLevel, XmlElement element)
        {
            _compressionLevel = compressionLevel;
            _compressionMode = compressionMode;
            LoadXml(element);
        }

        /// <summary>
        /// Matches on local name and the compression namespace only, so the prefix used in the
        /// document does not matter.
        /// </summary>
        public static bool IsValidElement(XmlElement element)
        {
            return element.LocalName == "CompressedData" &&
                   element.NamespaceURI == "http://www.vendor.example/WSCompression";
        }

        /// <summary>
        /// Builds an empty CompressedData element carrying the Id, then fills its text with the
        /// compressed form of everything inside the body, including text and comment nodes.
        /// </summary>
        public XmlElement GetCompressedXml(XmlDocument document, XmlElement body)
        {

            XmlElement element = GetXml(document);
            // The Base64 form lets the compressed bytes travel as ordinary element text.
            element.InnerText = CompressAndBase64Encode(body.InnerXml, _compressionMode, _compressionLevel);
            return element;
        }

        /// <summary>
        /// Reads the element's text and hands it, with this object's mode and level, to the
        /// Compressor, returning the restored XML as a string.
        /// </summary>
        public string Decompress(XmlElement compressedElement)
        {
            return Base64DecodeAndDecompress(compressedElement.InnerText, _compressionMode, _compressionLevel);
        }

        /// <summary>
        /// Creates a new Compressor for each call, so no compressor state is kept between messages.
        /// </summary>
        private static string CompressAndBase64Encode(string data, CompressionMode compressionMode, CompressionLevel compressionLevel)
        {
            return Convert.ToBase64String(new Compressor(compressionMode, compressionLevel).CompressString(data));
        }

        private static string Base64DecodeAndDecompress(string compressedData, CompressionMode compressionMode, CompressionLevel compressionLevel)
        {
            return new Compressor(compressionMode, compressionLevel).DecompressString(compressedData);
        }

        /// <summary>
        /// Throws ArgumentNullException on null and ArgumentException on any element outside the
        /// expected name and namespace; the mode and level are not read from XML.
        /// </summary>
        public void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            if (IsValidElement(element) == false) throw new ArgumentException("element");
            // A missing Id is tolerated here and leaves the current _id unchanged, so a caller
            // that matches on Id must compare it itself.
            if (element.HasAttribute("Id"))
                _id = element.GetAttribute("Id");
        }

        /// <summary>
        /// Always emits the element with the "sc" prefix in the compression namespace, with no
        /// text; GetCompressedXml adds the payload.
        /// </summary>
        public XmlElement GetXml(XmlDocument document)
        {
            if (document == null) throw new ArgumentNullException("document");

            XmlElement element = document.CreateElement("sc", "CompressedData", "http://www.vendor.example/WSCompression");
            // The Id is the bare reference value, which Decompress compares directly with the
            // header's first reference.
            element.SetAttribute("Id", _id);
            return element;
        }
    }

    /// <SUMMARY>
    /// Compression data definition
    /// </SUMMARY>
    sealed class Compression : SoapHeader
    {
        /// <summary>
        /// Mode and level used to compress and decompress; they are set by the constructors and, on
        /// receipt, replaced by the values mapped from Method in LoadXml.
        /// </summary>
        CompressionMode _compressionMode;
        CompressionLevel _compressionLevel;
        CompressionMethod _compressionMethod = null;
        /// <summary>
        /// Created lazily by the ReferenceList property, and written by GetXml only once it exists.
        /// </summary>
        ReferenceList _referenceList = null;

        /// <summary>
        /// Sending-side constructor: the header is marked MustUnderstand so a receiver that cannot
        /// process it rejects the message instead of reading compressed data as the body.
        /// </summary>
        public Compression(CompressionMode compressionMode, CompressionLevel compressionLevel)
        {
            _compressionMode = compressionMode;
            _compressionLevel = compressionLevel;
            _compressionMethod = new CompressionMethod(compressionMode, compressionLevel);
            this.MustUnderstand = true;
        }

        /// <summary>
        /// Placeholder values hold only until LoadXml maps the element's method; if LoadXml throws,
        /// the object is never returned.
        /// </summary>
        public Compression(XmlElement element)
        {
            _compressionMode = CompressionMode.None;
            _compressionLevel = CompressionLevel.NoCompression;
            LoadXml(element);
        }

        /// <summary>
        /// Default used when no settings are given: BZip2 at maximum level, marked MustUnderstand.
        /// </summary>
        public Compression()
        {
            _compressionMethod = new CompressionMethod(CompressionMode.BZip2, CompressionLevel.Maximum);
            _compressionMode = CompressionMode.BZip2;
            _compressionLevel = CompressionLevel.Maximum;
            this.MustUnderstand = true;
        }

        public CompressionMethod Method { get { return _compressionMethod; } }
        public CompressionMode Mode { get { return _compressionMode; } }
        public CompressionLevel Level { get { return _compressionLevel; } }

        /// <summary>
        /// Reading this property creates an empty list as a side effect, which makes GetXml emit a
        /// ReferenceList element from then on.
        /// </summary>
        public ReferenceList ReferenceList
        {
            get
            {
                if (_referenceList == null) _referenceList = new ReferenceList();
                return _referenceList;
            }
        }

        public static bool IsValidElement(XmlElement element)
        {
            //In actuality, this method is a bit much, but it may be neccessary later
            return element.LocalName == "Compression" &&
                   element.NamespaceURI == "http://www.vendor.example/WSCompression";
        }

        /// <summary>
        /// Builds the header element with actor and mustUnderstand attributes where needed, then
        /// the method and reference list children in that order; the document is not checked for
        /// null.
        /// </summary>
        public XmlElement GetXml(XmlDocument document)
        {
            //Assume SOAP 1.2
            Soap12 soapVer = new Soap12();

            XmlElement element = document.CreateElement("sc", "Compression", "http://www.vendor.example/WSCompression");

            //Add the actor if needed
            if (!string.IsNullOrEmpty(this.Actor))
                soapVer.SetActorAttribute(document, element, this.Actor);

            //Add .MustUnderstand is needed
            if (this.MustUnderstand)
                soapVer.SetMustUnderstand(document, element, true);

            //Add the elements
            if (Method != null) element.AppendChild(Method.GetXml(document));
            // Uses the field, not the property, so serializing never creates an empty list.
            if (_referenceList != null) element.AppendChild(_referenceList.GetXml(document));

            return element;
        }

        /// <summary>
        /// Rebuilds the whole header state from XML and turns each structural problem into a
        /// CompressionFault: unknown child, missing method or list, unmapped algorithm or level, or
        /// a reference count other than one.
        /// </summary>
        public void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            if (IsValidElement(element) == false) throw new ArgumentException("Invalid compression header", "element");
            string actor;
            bool mustUnderstand;

            //Assume SOAP 1.2
            Soap12 soapVer = new Soap12();

            //Get the actor
            actor = soapVer.GetActorAttribute(element);
            if (!String.IsNullOrEmpty(actor))
                this.Actor = actor;

            //Get mustUnderstand
            this.MustUnderstand = soapVer.GetMustUnderstand(element);

            // Cleared first so that a method or list from earlier use cannot satisfy the checks
            // below.
            _compressionMethod = null;
            _referenceList = null;

            //Fetch the things we know about. If we find something we don't, well throw a fault
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement childElement = node as XmlElement;
                if (childElement != null)
                {
                    // Each child is accepted as either a reference list or a method; if either
                    // appears twice, the later one replaces the earlier one.
                    if (ReferenceList.IsValidElement(childElement) == true)
                    {
                        _referenceList = new ReferenceList(childElement);
                    }
                    else if (CompressionMethod.IsValidElement(childElement) == true)
                    {
                        _compressionMethod = new CompressionMethod(childElement);
                    }
                    else
                    {
                        // Any other element child is rejected; text and comment nodes are skipped
                        // by the null check above.
                        throw new CompressionFault("An error was discovered processing the <Compression> header", CompressionFault.InvalidCompressionCode);
                    }
                }
            }

            //Validate the thing
            if (_referenceList == null || _compressionMethod == null)
                throw new CompressionFault("An error was discovered processing the <Compression> header", CompressionFault.InvalidCompressionCode);

            //Validate the compression method
            try
            {
                // The mapping helpers signal unknown values with ArgumentOutOfRangeException,
                // which is turned into the unsupported-algorithm fault below.
                _compressionMode = CompressionMethod.GetCompressionMode(Method.Algorithm);
                _compressionLevel = CompressionMethod.GetCompressionLevel(Method.Level);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only ArgumentOutOfRangeException is translated; other exceptions from the
                // mapping pass through unchanged.
                throw new CompressionFault("An unsupported compression algorithm was used", CompressionFault.UnsupportedAlgorithmCode);
            }

            //Validate the reference list
            if (this.ReferenceList.Count != 1)
                throw new CompressionFault("An error was discovered processing the <Compression> header", CompressionFault.InvalidCompressionCode);
        }

        /// <summary>
        /// Order matters: the reference is added before GetXml so the header carries it, and the
        /// CompressedData element is built from the body before its children are removed.
        /// </summary>
        public void Compress(SoapEnvelope document)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            //Generate identifier
            String referenceID = ReferenceList.GenerateNewReference();
            // Exactly one reference is added per call, which matches the count of one that LoadXml
            // requires on the receiving side.
            this.ReferenceList.AddReference(referenceID);

            //Generate compression element and add it to the header
            XmlElement headerElement = this.GetXml(document);

            //Create the compressed image (actually based on the body)
            XmlElement bodyElement = document.Body;
            CompressedData data = new CompressedData(Mode, Level, referenceID);
            XmlElement compressedBodyElement = data.GetCompressedXml(document, bodyElement);
            // The next sibling is saved before removal because removing a node clears its own
            // sibling links; only element children are removed, so whitespace and other text stays
            // in the body.
            XmlNode element1 = bodyElement.FirstChild;
            XmlNode element2;
            while (element1 != null)
            {
                element2 = element1.NextSibling;
                if (element1 is XmlElement) bodyElement.RemoveChild(element1);
                element1 = element2;
            }

            //Re-add the compressed element
            bodyElement.AppendChild(compressedBodyElement);

            // The header is attached last, after the body has been rewritten.
            document.CreateHeader().AppendChild(headerElement);
        }

        /// <summary>
        /// Takes the received Compression header element, which must belong to a SoapEnvelope; it
        /// validates the header, locates and restores the body, then removes the header from the
        /// envelope.
        /// </summary>
        public static void Decompress(System.Xml.XmlElement compressionElement)
        {
            //Validate and create a compression object
            SoapEnvelope document = compressionElement.OwnerDocument as SoapEnvelope;
            if (document == null) throw new ArgumentException("Requires a SoapEnvelope document", "compressionElement");

            // Parsing here throws the CompressionFaults from LoadXml, so the code below can rely
            // on a mapped mode and level and exactly one reference.
            Compression compression = new Compression(compressionElement);

            //Search the body for the appropriate element
            string firstReference = compression.ReferenceList[0];
            XmlElement compressedBodyElement = null;
            // Scans every body child so that a second CompressedData element is caught as a fault
            // even after a match.
            for (int i = 0; i < document.Body.ChildNodes.Count; i++)
            {
                XmlElement testElement = document.Body.ChildNodes[i] as XmlElement;
                if (testElement != null && CompressedData.IsValidElement(testElement))
                {
                    //There should only ever be one, however, if there is more than element, bomb
                    if (compressedBodyElement != null) throw new CompressionFault("An error was discovered processing the <Compression> header", CompressionFault.InvalidCompressionCode);

                    //Get the reference value of the element
                    string referenceValue = testElement.GetAttribute("Id");
                    // The element's Id is the reference itself (the header writes it as URI "#Id").
                    if (referenceValue != firstReference) throw new CompressionFault("Referenced element not found in document", CompressionFault.ReferencedDataNotFoundCode);
                    // A match is kept only after its Id equals the header's reference; a
                    // CompressedData element with a different Id faults immediately instead of
                    // being skipped.
                    compressedBodyElement = testElement;
                }
            }

            // No CompressedData element at all is reported with the same code as an Id mismatch.
            if (compressedBodyElement == null) throw new CompressionFault("Referenced element not found in document", CompressionFault.ReferencedDataNotFoundCode);

            //Process the compressed element
            CompressedData data = new CompressedData(compression.Mode, compression.Level, compressedBodyElement);
            // Assigning InnerXml on the parent replaces every child of the body, including
            // leftover whitespace, with the parsed decompressed content.
            compressedBodyElement.ParentNode.InnerXml = data.Decompress(compressedBodyElement);

            //Remove the header element
            document.Header.RemoveChild(compressionElement);
        }
    }
}
