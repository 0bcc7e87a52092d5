using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Obrotro.Dmc.Resources.Hdx;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Wraps an IDictionary so it can be serialized as a flat set of named values. Each entry is
    /// written under its key's ToString text, and the deserialization constructor parses those
    /// names back with Enum.Parse, so TKey must be an enum for a round trip to work. The KnownType
    /// list names the value types the data contract serializer may meet. Every other member passes
    /// straight through to the wrapped dictionary.
    /// </summary>
    [Serializable]
    [KnownType(typeof(Collection<string>))]
    [KnownType(typeof(ChannelNotificationsData))]
    [KnownType(typeof(ChannelStatusData))]
    [KnownType(typeof(ChannelDevicesData))]
    [KnownType(typeof(ComponentVersionsData))]
    [KnownType(typeof(ChannelMappedPrintersData))]
    [KnownType(typeof(ChannelServerSideRenderedUrlsData))]
    [KnownType(typeof(ChannelRedirectionRulesData))]
    [KnownType(typeof(Collection<ChannelMetaData>))]
    public class Map<TKey, TValue>: ISerializable
    {
        private IDictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();

        public Map()
        {
        }

        public Map(IDictionary<TKey, TValue> dictionary)
        {
            // Keeps the caller's dictionary instance rather than a copy, so changes made through
            // either are seen by both.
            this.dictionary = dictionary;
        }

        protected Map(SerializationInfo info, StreamingContext context)
        {
            string fieldName = null;
            try
            {
                SerializationInfoEnumerator enumerator = info.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    
                    SerializationEntry entry = enumerator.Current;
                    fieldName = entry.Name;
                    // A name such as "Status" parses back to the matching enum member; a name with
                    // no matching member makes Enum.Parse throw ArgumentException.
                    TKey key = (TKey)Enum.Parse(typeof(TKey), entry.Name);
                    // A value that does not cast to TValue throws InvalidCastException, which the
                    // catch below does not handle.
                    TValue value = (TValue)entry.Value;

                    // A duplicate key also throws ArgumentException here and is reported through
                    // the same catch.
                    dictionary.Add(key, value);
                }
            }
            catch (ArgumentException ex)
            {
                // fieldName carries the name of the entry being read when the failure happened,
                // for the localized message.
                var msg = string.Format(CultureInfo.CurrentCulture, ErrorMessages.InvalidEnum, fieldName);
                throw new ArgumentException(msg, ex);
            }
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold the SerializationFormatter permission.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The wrapped dictionary is null only if null was passed to the constructor; the map
            // then writes no entries.
            if (dictionary != null)
            {
                foreach (KeyValuePair<TKey, TValue> item in dictionary)
                {
                    // Uses the key's ToString as the value name, which for an enum key is its
                    // member name, as the deserialization constructor expects.
                    info.AddValue(item.Key.ToString(), item.Value);
                }
            }
        }
        
        #region IDictionary<TKey,TValue> Members

        public void Add(TKey key, TValue value)
        {
            this.dictionary.Add(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            return this.dictionary.ContainsKey(key);
        }

        public ICollection<TKey> Keys
        {
            get 
            {
                ICollection<TKey> collection = this.dictionary.Keys;
                return collection;
            }
        }

        public bool Remove(TKey key)
        {
            var ret = false;
            if (this.dictionary.Remove(key))
            {
                ret = true;
            }
            return ret;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            var ret = false;
            if (this.dictionary.TryGetValue(key, out value))
            {
                ret = true;
            }
            return ret;
        }

        public ICollection<TValue> Values
        {
            get 
            {
                return this.dictionary.Values;
            }
        }

        public TValue this[TKey key]
        {
            get
            {
                return this.dictionary[key];
            }
            set
            {
                this.dictionary[key] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            this.dictionary.Add(item);
        }

        public void Clear()
        {
            this.dictionary.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return this.dictionary.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            this.dictionary.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get 
            {
                return this.dictionary.Count;
            }
        }

        public bool IsReadOnly
        {
            get 
            {
                // Reflects the wrapped dictionary, so a read-only dictionary passed to the
                // constructor makes Add, Remove and Clear throw.
                return this.dictionary.IsReadOnly;
            }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            var ret = false;
            if(this.dictionary.Remove(item))
            {
                ret = true;
            }
            return ret;
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return this.dictionary.GetEnumerator();
        }

        #endregion
    }
}
