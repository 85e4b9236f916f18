using System;
using System.Collections.Generic;
using System.Xml;
using Intel.Manageability.Cim;

namespace Intel.Manageability.WSManagement
{
    /// <summary>
    /// WS-Management operations on a device (DMTF DSP0226: WS-Transfer, WS-Enumeration and
    /// custom actions). Faults come back as WSManException or CimException.
    /// </summary>
    public interface IWSManClient
    {
        /// <summary>Reads the instance at epr; returns its element.</summary>
        XmlElement Get(CimReference epr);

        /// <summary>Replaces the instance at epr with instanceXml; returns the device's copy.</summary>
        XmlElement Put(CimReference epr, string instanceXml);

        void Delete(CimReference epr);

        /// <summary>Creates an instance of a class from instanceXml; returns the ResourceCreated element.</summary>
        XmlElement Create(Uri resourceUri, string instanceXml);

        /// <summary>Enumerates all instances of a class (Enumerate, Pull to the end).</summary>
        XmlElement[] Enumerate(Uri resourceUri);

        /// <summary>
        /// Enumerates the instances whose keys match selectors (a selector filter), or that pass
        /// filter (a wsman:Filter element sent as is); both may be null.
        /// </summary>
        XmlElement[] Enumerate(Uri resourceUri, IDictionary<string, string> selectors, XmlElement filter);

        /// <summary>Invokes methodName on the instance at epr; returns the _OUTPUT element.</summary>
        XmlElement Invoke(CimReference epr, string methodName, string inputXml);
    }
}
