/*
 * Stores DHL US shipping keys grouped by postal code, with at most one key per key id inside each
 * postal code, and turns that set into XML and back. DHLUSShippingKey holds one postal code, key
 * id and key text. DHLUSShippingKeyCollection keeps those entries in a dictionary of lists keyed
 * by postal code. Add replaces any entry that has the same postal code and key id. Serialize
 * writes one ShippingKey element per entry. Deserialize clears the collection and rebuilds it
 * through Add, so a stored string round-trips.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
    public class DHLUSShippingKey
    {
        /// <summary>
        /// Ship-It key identifieres
        /// </summary>
        public const string ShipItShippingKeyId = "ShipIT.Shippingkey";
        public const string ShipItIntlShippingKeyId = "ShipIT.Shippingkey.Intl";
        public const string ReturnItShippingKeyId = "ReturnIT.Shippingkey";

        /// <summary>
        /// Fields start as empty strings, so a key made with the parameterless constructor never
        /// returns null from its properties.
        /// </summary>
        private string _postalCode = string.Empty;
        private string _keyId = string.Empty;
        private string _shippingKey = string.Empty;

        public DHLUSShippingKey()
        {

        }

        /// <summary>
        /// Assigns the arguments directly, so unlike the property setters a null passed here stays
        /// null.
        /// </summary>
        public DHLUSShippingKey(string postalCode, string keyId, string shippingKey)
        {
            _postalCode = postalCode;
            _keyId = keyId;
            _shippingKey = shippingKey;
        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value ?? string.Empty; }
        }

        public string KeyId
        {
            get { return _keyId; }
            set { _keyId = value ?? string.Empty; }
        }

        public string ShippingKey
        {
            get { return _shippingKey; }
            set { _shippingKey = value ?? string.Empty; }
        }

        /// <summary>
        /// Returns only the key text; the postal code and key id are not included.
        /// </summary>
        public override string ToString()
        {
            return ShippingKey;
        }

    }

    public class DHLUSShippingKeyCollection : ICollection<DHLUSShippingKey>, IEnumerable<DHLUSShippingKey>
    {
        /// <summary>
        /// Maps postal code to the keys stored for it; each list holds at most one key per KeyId,
        /// because Add replaces any match.
        /// </summary>
        private Dictionary<string, List<DHLUSShippingKey>> _keys = null;

        public DHLUSShippingKeyCollection()
        {
            _keys = new Dictionary<string, List<DHLUSShippingKey>>();
        }

        /// <summary>
        /// Returns the collection itself so several Add calls can be chained in one expression.
        /// </summary>
        public DHLUSShippingKeyCollection Add(string postalCode, string keyId, string shippingKey)
        {
            Add(new DHLUSShippingKey(postalCode, keyId, shippingKey));
            return this;
        }

        public bool Remove(string postalCode, string keyId)
        {
            List<DHLUSShippingKey> keys;
            int count = 0;
            if (_keys.TryGetValue(postalCode, out keys))
            {
                // Object.Equals also matches a null keyId against a null KeyId. A list emptied
                // here stays in the dictionary and simply adds zero to Count.
                count = keys.RemoveAll(k => Object.Equals(keyId, k.KeyId));
            }
            return count > 0;
        }

        public DHLUSShippingKey Find(string postalCode, string keyId)
        {
            List<DHLUSShippingKey> keys;
            DHLUSShippingKey item = null;
            if (_keys.TryGetValue(postalCode, out keys))
            {
                // Returns null when the postal code is unknown or no entry in it has a matching
                // KeyId.
                item = keys.Find(k => Object.Equals(keyId, k.KeyId));
            }
            return item;
        }

        #region ICollection<DHLUSShippingKey> Members

        public void Add(DHLUSShippingKey item)
        {
            if (Validation.Null(item)) return;

            List<DHLUSShippingKey> keys;
            // Example: postal code 12345 holds keys A and B; adding a new B removes the old B and
            // appends the new one, leaving A then new B, so the replaced entry moves to the end.
            if (_keys.TryGetValue(item.PostalCode, out keys))
            {
                DHLUSShippingKey key = keys.Find(k => Object.Equals(item.KeyId, k.KeyId));
                if (!Validation.Null(key))
                {
                    keys.Remove(key);
                }
                keys.Add(item);
            }
            else
            {
                // The first key for a postal code creates that code's list.
                _keys.Add(item.PostalCode, new List<DHLUSShippingKey>( 
                    new DHLUSShippingKey[] { item }));
            }
        }

        public void Clear()
        {
            // Swaps in a new dictionary rather than emptying the old lists.
            _keys = new Dictionary<string, List<DHLUSShippingKey>>();
        }

        public bool Contains(DHLUSShippingKey item)
        {
            List<DHLUSShippingKey> keys;
            if (_keys.TryGetValue(item.PostalCode, out keys))
            {
                // Membership depends only on postal code and KeyId; the ShippingKey text is not
                // compared.
                return keys.Exists(k => Object.Equals(item.KeyId, k.KeyId));
            }
            else return false;
        }

        public void CopyTo(DHLUSShippingKey[] array, int arrayIndex)
        {
            throw new NotImplementedException(DHLShippingService.ShippingKeyCollection_Exception_CopyToNotImplemented);
        }

        public int Count
        {
            get
            {
                // Sums the list sizes across postal codes; for example, two codes holding two keys
                // and one key give 3.
                int count = 0;
                foreach (List<DHLUSShippingKey> keys in _keys.Values)
                {
                    count += keys.Count;
                }
                return count;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(DHLUSShippingKey item)
        {
            return Remove(item.PostalCode, item.KeyId);
        }

        #endregion

        #region IEnumerable<DHLUSShippingKey> Members

        public IEnumerator<DHLUSShippingKey> GetEnumerator()
        {
            // Copies every entry into a new list first, so the enumerator walks a snapshot grouped
            // by postal code, and later changes to the collection do not affect an enumeration
            // already in progress.
            List<DHLUSShippingKey> keys = new List<DHLUSShippingKey>();
            foreach (List<DHLUSShippingKey> k in _keys.Values)
            {
                keys.AddRange(k);
            }
            return keys.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            System.Collections.ArrayList keys = new System.Collections.ArrayList();
            foreach (List<DHLUSShippingKey> k in _keys.Values)
            {
                keys.AddRange(k);
            }
            return keys.GetEnumerator();
        }

        #endregion

        #region Serialization Methods

        /// <summary>
        /// Populates this instance with data in specified XML string.
        /// </summary>
        /// <param name="xml">XML serialized data</param>
        /// <param name="throwException">Indicates whether or not an exception should be thrown</param>
        public void Deserialize(string xml, bool throwException)
        {
            // Existing keys are discarded before parsing, even when the input is empty or fails to
            // parse.
            _keys = new Dictionary<string, List<DHLUSShippingKey>>();

            if (Validation.Empty(xml)) return;

            try
            {
                using (XmlReader xr = XmlReader.Create(new StringReader(xml)))
                {
                    // read
                    while (xr.Read())
                    {
                        // Matching on local name alone picks up ShippingKey elements at any depth,
                        // regardless of namespace prefix.
                        if (xr.LocalName == "ShippingKey")
                        {
                            string postalCode = xr.GetAttribute("postalCode");
                            string keyId = xr.GetAttribute("keyId");
                            // ReadString returns the element's text content, which includes the
                            // CDATA section that Serialize writes.
                            string shippingKey = xr.ReadString();

                            // An element without a postalCode attribute passes null here, and the
                            // dictionary lookup in Add throws on a null key. The catch below
                            // handles that, and entries read before that point are kept.
                            this.Add(postalCode, keyId, shippingKey);
                        }
                    }
                    xr.Close();
                }
            }
            catch (Exception ex)
            {
                // With throwException false, a parse failure is only written to debug output and
                // the partial result is kept.
                if (throwException)
                    throw new ShippingServiceException(DHLUSShippingService.DHLUS_ServiceName,
                        DHLShippingService.ShippingKeyCollection_Exception_ParsingSerializedKeysFailed, ex);
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Serializes this instance into a XML representation.
        /// </summary>
        /// <returns>XML serialized object.</returns>
        public string Serialize()
        {
            // An empty collection serializes to an empty string, which Deserialize treats as no
            // keys.
            if (_keys.Count == 0) return string.Empty;

            StringBuilder sb = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Indent = false;
            // Replacing newline characters with an empty string makes the writer output a single
            // line.
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineChars = string.Empty;

            using (XmlWriter xw = XmlWriter.Create(sb, settings))
            {
                // write settings
                xw.WriteProcessingInstruction("xml", "version=\"1.0\"");
                xw.WriteStartElement("ShippingKeys");

                // write details
                foreach (KeyValuePair<string, List<DHLUSShippingKey>> pair in _keys)
                {
                    pair.Value.ForEach((k) =>
                    {
                        xw.WriteStartElement("ShippingKey");
                        // The postal code is taken from the dictionary key, which is the value Add
                        // filed the entry under.
                        xw.WriteAttributeString("postalCode", pair.Key);
                        xw.WriteAttributeString("keyId", k.KeyId);
                        // CDATA keeps the key text verbatim, without entity escaping.
                        xw.WriteCData(k.ShippingKey);
                        xw.WriteEndElement();
                    });
                }

                // write end of document
                xw.WriteEndDocument();
                // WriteEndDocument has already closed the ShippingKeys element, so the builder
                // holds a complete document before ToString.
                xw.Close();
            }

            return sb.ToString();
        }
        #endregion
    }
}
