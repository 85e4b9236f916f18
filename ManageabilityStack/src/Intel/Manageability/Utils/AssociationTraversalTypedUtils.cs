using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Utils
{
    /// <summary>
    /// Follows association classes from one instance to the instances associated with it.
    /// </summary>
    public static class AssociationTraversalTypedUtils
    {
        /// <summary>
        /// Enumerates assocClass, keeps the associations whose role reference points at source,
        /// and reads the instance at the other end (resultRole, or the other reference) of each
        /// one whose class is resultClass or derives from it. Each result is built as its own
        /// typed class.
        /// </summary>
        public static Collection<CimBase> EnumerateAssociated(IWSManClient client, CimReference source, Type resultClass, Type assocClass, string role, string resultRole)
        {
            Collection<CimBase> results = new Collection<CimBase>();
            string assocUri = CimBase.ResourceUriOf(assocClass);
            foreach (XmlElement item in client.Enumerate(new Uri(assocUri)))
            {
                CimObject assoc = new CimObject(CimData.GetClassNameFromNamespace(assocUri), assocUri);
                assoc.Deserialize(item.OuterXml);
                CimReference target = null;
                bool fromSource = false;
                foreach (KeyValuePair<string, string> field in assoc.Properties)
                {
                    if (!field.Value.StartsWith("<")) continue;
                    CimReference r = new CimReference(field.Key, assocUri, field.Value);
                    if (r.referenceParameters.ResourceURI == null) continue;
                    if ((role == null || field.Key == role) && !fromSource && SameInstance(r, source)) fromSource = true;
                    else if (resultRole == null || field.Key == resultRole) target = r;
                }
                if (!fromSource || target == null) continue;
                Type t = target.GetReferenceType();
                if (t == null || !resultClass.IsAssignableFrom(t)) continue;
                CimBase result = (CimBase)Activator.CreateInstance(t, new object[] { client });
                result.Get(target);
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// The first associated instance, or null when there is none.
        /// </summary>
        public static CimBase GetAssociated(IWSManClient client, CimReference source, Type resultClass, Type assocClass, string role, string resultRole)
        {
            Collection<CimBase> results = EnumerateAssociated(client, source, resultClass, assocClass, role, resultRole);
            return results.Count > 0 ? results[0] : null;
        }

        private static bool SameInstance(CimReference a, CimReference b)
        {
            if (a.referenceParameters.ResourceURI != b.referenceParameters.ResourceURI) return false;
            foreach (KeyValuePair<string, string> s in b.Selectors)
            {
                string v;
                if (a.Selectors.TryGetValue(s.Key, out v) && v != s.Value) return false;
            }
            return true;
        }
    }
}
