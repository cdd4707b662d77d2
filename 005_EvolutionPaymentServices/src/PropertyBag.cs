using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Web;

using Caltanex;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// Represents a generic collection of key/value pairs
    /// </summary>
    public class PropertyBag : IEnumerable<KeyValuePair<string, string>>
    {

        private Dictionary<string, string> _propertyBag = null;

        protected List<string> _errorMessages = null;


        /// <summary>
        /// Starts with room for 12 entries; the dictionary still grows past that when needed.
        /// </summary>
        public PropertyBag() : this(12) { }


        public PropertyBag(int initialCapacity)
        {
            _propertyBag = new Dictionary<string, string>(initialCapacity);
            _errorMessages = new List<string>();
        }


        /// <summary>
        /// This constructor skips _propertyBag and _errorMessages; the lazy getters for Properties
        /// and ErrorMessages create them on first use.
        /// </summary>
        public PropertyBag(string responseString)
        {
            ParseResponseString(responseString);
        }


        protected virtual void ParseResponseString(string responseString)
        {
            if (Validation.Empty(responseString))
                return;

            // The string is split before each name and value is decoded, so an encoded "&" or "="
            // inside a value stays in that value. A part with no "=" gives an empty value, and a
            // repeated key keeps its last value.
            string[] parts = responseString.Split("&".ToCharArray());
            if (parts != null && parts.Length > 0)
            {
                foreach (string pair in parts)
                {
                    string[] keyValue = pair.Split("=".ToCharArray(), 2);
                    SetProperty(HttpUtility.UrlDecode(keyValue[0]).Trim(), keyValue.Length > 1 ? HttpUtility.UrlDecode(keyValue[1]).Trim() : string.Empty);
                }
            }
        }


        /// <summary>
        /// Public accessor for the collection
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get
            {
                // Created on demand because the string constructor leaves the dictionary unset.
                if (_propertyBag == null)
                {
                    _propertyBag = new Dictionary<string, string>(12);
                }
                return _propertyBag;
            }
        }


        public string this[string key]
        {
            [DebuggerStepThrough]
            get
            {
                return GetProperty(key);
            }
            [DebuggerStepThrough]
            set
            {
                SetProperty(key, value);
            }
        }


        /// <summary>
        /// Looks up a pair by its position in enumeration order and returns an empty key and value
        /// when the position is out of range.
        /// </summary>
        public KeyValuePair<string, string> this[int index]
        {
            get
            {
                KeyValuePair<string, string> kv = new KeyValuePair<string, string>(string.Empty, string.Empty);
                if (index > Properties.Count - 1 || index < 0)
                    return kv;

                int i = 0;
                // Walks from the start on every call, so the cost grows with the position.
                foreach (KeyValuePair<string, string> pair in Properties)
                {

                    if (i == index)
                    {
                        kv = pair;
                        break;
                    }
                    i++;
                }
                return kv;
            }
        }


        /// <summary>
        /// Add & Set a property in the collection
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        [DebuggerStepThrough]
        public PropertyBag SetProperty(string key, string value)
        {
            // Adds the key or replaces its value, so setting a key twice never throws; a null key
            // still throws from the dictionary. Returns this so calls can be chained.
            if (Properties.ContainsKey(key))
            {
                Properties[key] = value;
            }
            else
            {
                Properties.Add(key, value);
            }

            return this;
        }


        /// <summary>
        /// Get a property in the collection
        /// </summary>
        /// <param name="key"></param>
        [DebuggerStepThrough]
        public string GetProperty(string key)
        {
            // A missing key returns String.Empty rather than null, so callers cannot tell a
            // missing key from an empty value.
            string value = string.Empty; ;
            if (Properties.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return String.Empty;
            }
        }


        /// <summary>
        /// Remove a property from the collection
        /// </summary>
        /// <param name="key"></param>
        [DebuggerStepThrough]
        public void RemoveProperty(string key)
        {
            if (Properties.ContainsKey(key))
            {
                Properties.Remove(key);
            }
        }


        /// <summary>
        /// Count of items in the collection
        /// </summary>
        public int Count
        {
            [DebuggerStepThrough]
            get
            {
                return Properties.Count;
            }
        }


        /// <summary>
        /// Url style of collection
        /// </summary>
        /// <returns></returns>
        [DebuggerStepThrough]
        public string ToQueryString()
        {
            return ToQueryString(false);
        }

        /// <summary>
        /// Url style of collection
        /// </summary>
        /// <returns></returns>
        public string ToQueryString(bool allowEmptyValues)
        {
            StringBuilder propList = new StringBuilder(1000);

            if (Properties.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in Properties)
                {
                    // By default entries with a null or empty value are left out, so the output
                    // can hold fewer pairs than Count.
                    if (allowEmptyValues || !string.IsNullOrEmpty(item.Value))
                    {
                        if (propList.Length == 0)
                        {
                            // Only values are URL-encoded; keys are written exactly as stored.
                            propList.AppendFormat("{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value));
                        }
                        else
                        {
                            propList.AppendFormat("&{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value));
                        }
                    }
                }
            }

            return propList.ToString();
        }


        #region IEnumerable<KeyValuePair<string,string>> Members
        [DebuggerStepThrough]
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return (IEnumerator<KeyValuePair<string, string>>)Properties.GetEnumerator();
        }

        #endregion


        #region IEnumerable Members

        [DebuggerStepThrough]
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)Properties.GetEnumerator();
        }

        #endregion




        /// <summary>
        /// An empty message is ignored; when arguments are given the message is used as a format
        /// string, so stray braces in it will throw.
        /// </summary>
        protected void AddErrorMessage(string message, params object[] values)
        {
            if (Validation.Empty(message)) return;
            if (!Validation.Null(values) && values.Length > 0)
            {
                ErrorMessages.Add(String.Format(message, values));
            }
            else
            {
                ErrorMessages.Add(message);
            }
        }


        /// <summary>
        /// List of Error responses
        /// </summary>
        public List<string> ErrorMessages
        {
            [DebuggerStepThrough]
            get
            {
                if (_errorMessages == null)
                {
                    _errorMessages = new List<string>();
                }
                return _errorMessages;
            }
        }


        /// <summary>
        /// Has Error responses
        /// </summary>
        public bool HasErrors
        {
            [DebuggerStepThrough]
            get
            {
                // Reads the field directly, so checking for errors never creates the list.
                if (_errorMessages == null || _errorMessages.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }


        /// <summary>
        /// List of Error responses
        /// </summary>
        [DebuggerStepThrough]
        public string GetErrorMessagesAsString()
        {
            return GetErrorMessagesAsString(Environment.NewLine);
        }

        /// <summary>
        /// List of Error responses
        /// </summary>
        [DebuggerStepThrough]
        public string GetErrorMessagesAsString(string concatWith)
        {
            if (_errorMessages == null || _errorMessages.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                return string.Join(concatWith, _errorMessages.ToArray());
            }
        }




    }
}
