/*
 * ServerParameter carries Mandant, Editor, UserId, language and database names as a data contract,
 * and setting Sprache also switches StaticsResourcen.BenutzerSprache. Equality covers six of its
 * members. StringLaenge is a StringLengthAttribute whose error text is read from the resources
 * when the attribute object is built.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    [DataContract]
    public class ServerParameter : IEquatable<ServerParameter>
    {
        [DataMember]
        public byte Mandant { get; set; }
        [DataMember]
        public short Editor { get; set; }
        [DataMember]
        public string UserId { get; set; }
        [DataMember]
        public string Haendlerid { get; set; }
        private string _Sprache;
        [DataMember]
        public string Sprache
        {
            get { return _Sprache; }
            set
            {
                _Sprache = value;
                // Setting the language also changes StaticsResourcen.BenutzerSprache for the
                // current call. It is a data member, so deserializing a ServerParameter switches
                // the language of that call too.
                StaticsResourcen.BenutzerSprache = _Sprache;
            }
        }
        [DataMember]
        public string DbServer { get; set; }
        [DataMember]
        public string DbName { get; set; }
        [DataMember]
        public bool IposNl { get; set; }
        [DataMember]
        public bool IposSelviro { get; set; }
        /// <summary>
        /// Ursprung and Filiale have no DataMember, so the data contract serializer neither writes
        /// nor reads them.
        /// </summary>
        public string Ursprung { get; set; }
        public string Filiale { get; set; }

        #region Implementation of IEquatable<ServerParameter>
        public bool Equals(ServerParameter other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Compares Mandant, Editor, UserId, Sprache, DbServer and DbName; Haendlerid, the two
            // Ipos flags, Ursprung and Filiale do not count, and GetHashCode uses the same six.
            return Mandant == other.Mandant && Editor == other.Editor && string.Equals(UserId, other.UserId) && string.Equals(Sprache, other.Sprache) && string.Equals(DbServer, other.DbServer) && string.Equals(DbName, other.DbName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ServerParameter) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Mandant.GetHashCode();
                hashCode = (hashCode*397) ^ Editor.GetHashCode();
                hashCode = (hashCode*397) ^ (UserId != null ? UserId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Sprache != null ? Sprache.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (DbServer != null ? DbServer.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (DbName != null ? DbName.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(ServerParameter left, ServerParameter right)
        {
            // Static object.Equals: equal when both are null, unequal when only one is, otherwise
            // Equals(object) decides.
            return Equals(left, right);
        }

        public static bool operator !=(ServerParameter left, ServerParameter right)
        {
            return !Equals(left, right);
        }
        #endregion
    }

    public class StringLaenge : StringLengthAttribute
    {
        /// <summary>
        /// Passes the maximum to StringLengthAttribute, e.g. [StringLaenge(20)] allows up to 20
        /// characters.
        /// </summary>
        public StringLaenge(int maximaleLaenge)
            : base(maximaleLaenge)
        {
            // The message text comes from StaticsResourcen when the attribute instance is created,
            // not when validation fails.
            ErrorMessage = StaticsResourcen.Resourcen["EingabePruefen"];
        }
    }
}
