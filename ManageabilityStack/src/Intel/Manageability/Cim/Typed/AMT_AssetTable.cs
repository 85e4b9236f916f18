/*
 * Exposes an asset table instance whose fields are held as text by name in the inherited base.
 * InstanceID and TableTypeInfo are plain strings, TableType is invariant decimal text, and
 * TableData is base64. The nested CimKeys exposes InstanceID and TableType as keys for Enumerate
 * to select by. Delete and both Enumerate overloads pass this type to the generic CimBase helpers.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AssetTable")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AssetTable", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AssetTable", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AssetTable : CIM_ManagedElement {
        public AMT_AssetTable() : 
                base () {
        }
        /// <summary>
        /// Passes a null client to the base, then fills the fields from the given XML text.
        /// </summary>
        public AMT_AssetTable(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AssetTable(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        #region from base class

        /// <summary>
        /// InstanceID is stored unparsed, and the nested CimKeys exposes the same name as a key.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override string InstanceID {
            get {
                     return GetField("InstanceID")[0];
            }
            set {
                 this.SetOrAddField("InstanceID", value);
            }
        }
        #endregion
       
        

        /// <summary>
        /// The bytes are kept as base64 text, for example {1, 2, 3} is stored as "AQID" and decoded
        /// back on read. Convert.FromBase64String throws FormatException if the stored text is not
        /// valid base64.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
        public virtual System.Byte[] TableData {
            get {
                return Convert.FromBase64String(GetField("TableData")[0]);
            }
            set {
                byte[] bytes = (byte[])value;
                this.SetOrAddField("TableData", Convert.ToBase64String(bytes));
            }
        }

        /// <summary>
        /// Parsed as a uint from invariant decimal text, so values above 4294967295 throw
        /// OverflowException. The nested CimKeys also exposes TableType as a key.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual uint TableType {
            get {
                     return uint.Parse(this["TableType"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                 this.SetOrAddField("TableType", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Only TableTypeInfo has Exist and Remove members here; the other fields are read without
        /// a presence check.
        /// </summary>
        public virtual void RemoveTableTypeInfo() {
           this.RemoveField("TableTypeInfo");
        }

        public virtual bool TableTypeInfoExist {
            get {
                return this.ContainsField("TableTypeInfo");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string TableTypeInfo {
            get {
                     return GetField("TableTypeInfo")[0];
            }
            set {
                 this.SetOrAddField("TableTypeInfo", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AssetTable> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AssetTable> retList;
            retList = CimBase.Enumerate<AMT_AssetTable>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_AssetTable>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AssetTable> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AssetTable> retList;
            retList = CimBase.Enumerate<AMT_AssetTable>(client);
            // Wraps the helper's list in a Collection<T> to match the declared return type.
            return new System.Collections.ObjectModel.Collection<AMT_AssetTable>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AssetTable>(client);
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
        
            #region from base class
                /// <summary>
                /// Reads and writes the InstanceID key as plain text through the base key store.
                /// </summary>
                public virtual string InstanceID {
                    get {
                        return this.GetKey("InstanceID");
                    }
                    set {
                        this.SetOrAddKey("InstanceID", value);
                    }
                }
            #endregion

            /// <summary>
            /// Keys are held as text, so the number round-trips as invariant decimal. For example,
            /// 5 is stored as "5", and non-numeric key text throws on read.
            /// </summary>
            public virtual uint TableType {
                get {
                    return uint.Parse(this.GetKey("TableType"), System.Globalization.CultureInfo.InvariantCulture);
                }
                set {
                    this.SetOrAddKey("TableType", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
       
        }
        
    }
}
