/*
 * Defines protobuf-net contracts for a list of backup records; each record holds a location
 * string, a long tick count, a type string and a description. The field numbers in the ProtoMember
 * attributes, not the property names, identify values on the wire. Existing serialized data stays
 * readable only while those numbers and their types stay unchanged. Both classes implement
 * IExtensible and keep fields this contract does not know, so those fields survive a read and
 * rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace Pribedex.Applications.Selmezo
{
    [global::ProtoBuf.ProtoContract(Name="BackupInfoList")]
    [global::System.Serializable]
    public class BackupInfoList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Read-only and created up front, so Backups is never null. When deserializing,
        /// protobuf-net adds items to this existing list rather than assigning a new one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BackupInfo> _Backups = new global::System.Collections.Generic.List<BackupInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Backups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BackupInfo> Backups
        {
            get { return _Backups; }
        }

        /// <summary>
        /// Storage for unknown wire fields. Extensible.GetExtensionObject creates it only when
        /// asked with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


    }

    [global::ProtoBuf.ProtoContract(Name="BackupInfo")]
    [global::System.Serializable]
    public class BackupInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as the empty string to match its DefaultValue, so an unset Location counts as the
        /// default and is not written.
        /// </summary>
        private string _Location = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        private long _DateAndTimeTicks;
        /// <summary>
        /// TwosComplement writes the long as a plain varint, so any negative value takes the full
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DateAndTimeTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long DateAndTimeTicks
        {
            get { return _DateAndTimeTicks; }
            set { _DateAndTimeTicks = value; }
        }
        private string _BackupType = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"BackupType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string BackupType
        {
            get { return _BackupType; }
            set { _BackupType = value; }
        }
        private string _Description = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
