/*
 * Keeps an ordered list of key/value entries in which the same key may appear more than once.
 * Lookup returns the first matching entry's value, while editing overwrites every matching entry.
 * Entries can also be loaded from the "add" elements under appSettings in an XML configuration
 * file, each inserted as a string key and string value.
 */
using System;
using System.Collections;
using System.Xml;

public class GenericPropertyBag
{
    /// <summary>
    /// The values list.
    /// </summary>
    private ArrayList _objectList = new ArrayList();

    public void Initialize()
    {
        // Replaces the list rather than clearing it, so a list obtained earlier from getList still
        // holds the old entries.
        _objectList = new ArrayList();
    }

    /// <summary>
    /// Adds a new GenericPropertyBagKeyValue to the object list.
    /// </summary>
    public void InsertValue(string key, object objectToBeStored)
    {
        // Keys are not checked, so inserting "a" twice leaves two entries and getValue("a")
        // returns the first one.
        _objectList.Add(new GenericPropertyBagKeyValue(key, objectToBeStored));
    }

    /// <summary>
    /// Replaces the value of every entry with the given key.
    /// </summary>
    public void EditValue(string key, object objectToBeStored)
    {
        foreach (GenericPropertyBagKeyValue kvp in _objectList)
        {
            if (kvp.Key == key)
            {
                kvp.ValueObject = objectToBeStored;
            }
        }
    }

    /// <summary>
    /// Gets the value represented by the key.
    /// </summary>
    public object getValue(string key)
    {
        // Null is returned both for a missing key and for a key whose stored value is null.
        object returnObject = null;

        foreach (GenericPropertyBagKeyValue kvp in _objectList)
        {
            if (kvp.Key == key)
            {
                returnObject = kvp.ValueObject;
                break;
            }
        }

        return returnObject;
    }

    /// <summary>
    /// Returns the list of objects.
    /// </summary>
    public ArrayList getList()
    {
        // Returns the live list, so changes a caller makes to it change the bag.
        return _objectList;
    }

    /// <summary>
    /// Loads the appSettings values from a standard configuration file.
    /// </summary>
    public void ReadFromStanderdConfigurationFile(string fileName)
    {
        XmlDocument xmlDoc = null;
        string key = "";
        string value = "";
        try
        {
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(fileName);

            // If the configuration or appSettings element is missing, the indexer yields null and
            // the loop throws.
            foreach (XmlNode node in xmlDoc["configuration"]["appSettings"])
            {
                if (node.Name == "add")
                {
                    // An add element without a key or value attribute throws here, and entries
                    // added before it stay in the bag.
                    key = node.Attributes.GetNamedItem("key").Value;
                    value = node.Attributes.GetNamedItem("value").Value;

                    InsertValue(key, value);
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            xmlDoc = null;
        }
    }
}

/// <summary>
/// Entries are mutable so EditValue can change them in place.
/// </summary>
internal class GenericPropertyBagKeyValue
{
    private string _Key = string.Empty;
    private object _valueObject;

    public string Key
    {
        get
        {
            return _Key;
        }
        set
        {
            _Key = value;
        }
    }

    public object ValueObject
    {
        get
        {
            return _valueObject;
        }
        set
        {
            _valueObject = value;
        }
    }

    public GenericPropertyBagKeyValue()
    {
        _Key = string.Empty;
        _valueObject = null;
    }

    public GenericPropertyBagKeyValue(string key, object valueObject)
    {
        Key = key;
        ValueObject = valueObject;
    }
}
