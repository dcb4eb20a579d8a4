using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
    [DataContract]
    public abstract class AbbildungBasis : NotifyPropertyChangedBase, IMerkmalFilter
    {
        #region protected

        /// <summary>
        /// Erzeugt die eindeutige ID des Objektes -> UK<br/>
        /// Im Gegenteil zum Schlüssel muss ID nicht unbedingt eindeutig sein.<br/>
        /// </summary>
        /// <returns></returns>
        protected abstract Dictionary<string, object> _ErmittleID();

        protected virtual void OnPropertyChangedFuerLookupFelder(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        #endregion

        
        private bool _Ausgewaehlt;
        private bool _NichtAusgewaehlt;

        #region Konstruktor

        public AbbildungBasis()
        {
            _Initialisiere();
        }

        /// <summary>
        /// Nach jeder neuen Erstellung der Abbildung, dieses Property aktualisieren.
        /// </summary>
        private ElementStatus _Status = ElementStatus.Unveraendert;

        #endregion

        #region privat

        private void _Initialisiere()
        {
            // The class subscribes to its own event, so derived classes see every change through
            // OnPropertyChangedFuerLookupFelder.
            PropertyChanged += OnPropertyChangedFuerLookupFelder;
        }

        [OnDeserialized]
        private void _NachDeserialisierung(StreamingContext context)
        {
            // The data contract serializer skips the constructor, except for a derived class without
            // [DataContract]; removing first keeps that one from subscribing twice.
            PropertyChanged -= OnPropertyChangedFuerLookupFelder;
            _Initialisiere();
        }

        #endregion

        #region public

        [DataMember(EmitDefaultValue = true)]
        public ElementStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (_Status == value)
                {
                    return;
                }

                _Status = value;
                RaisePropertyChanged("Status");
            }
        }

        [IgnoreDataMember]
        public abstract IComparable Kennzeichen { get; }

        [IgnoreDataMember]
        public abstract Object Schluessel { get; }

        #region Filter

        /// <summary>
        /// Verwende diese Methode um die gefilterte Abbildungsliste zu aktualisieren. Die Methode wird Rekursiv aufgerufen.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        public virtual bool Ausgewaehlt
        {
            get { return _Ausgewaehlt; }
            set
            {
                _Ausgewaehlt = value;
                OnPropertyChanged(() => Ausgewaehlt);

                // Dependent objects are updated after this object has raised its own change.
                _SetzeAusgewaehltInAbhaengigen();

                // Ausgewaehlt and NichtAusgewaehlt exclude each other. Setting one to true clears the
                // other and raises an event for it. Setting it to false leaves the other
                // unchanged.
                if (_NichtBeideAusgewaehlt())
                {
                    return;
                }

                _NichtAusgewaehlt = false;
                OnPropertyChanged (() =>NichtAusgewaehlt);
            }
        }
        #endregion

        protected virtual void _SetzeAusgewaehltInAbhaengigen()
        {
        }

        private bool _NichtBeideAusgewaehlt()
        {
            return (!_NichtAusgewaehlt || !_Ausgewaehlt);
        }

        [DataMember(EmitDefaultValue = true)]
        public bool NichtAusgewaehlt
        {
            get { return _NichtAusgewaehlt; }
            set
            {
                _NichtAusgewaehlt = value;
                OnPropertyChanged(() => NichtAusgewaehlt);

                if (_NichtBeideAusgewaehlt())
                {
                    return;
                }

                _Ausgewaehlt = false;
                OnPropertyChanged(() => Ausgewaehlt);
            }
        }

        public virtual bool IstGueltig()
        {
            return false;
        }

        [IgnoreDataMember]
        public abstract string Bezeichnung { get; }

        /// <summary>
        /// Erzeugt die ID des Objektes. Im Gegenteil zum Schlüssel muss ID nicht unbedingt eindeutig sein.
        /// </summary>
        /// <returns></returns>
        [IgnoreDataMember]
        public Dictionary<string, object> ID
        {
            get { return _ErmittleID(); }
        }

        /// <summary>
        /// Überprüft die ProperyChanged-Methode und ruft den Aufruf dieser Methode anderen Klassen über die OnCheckPropertyChanged-Exit-Methode auf. 
        /// 
        /// Aufruf siehe OnCheckPropertyChanged
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyName"></param>
        /// <param name="alterWert"></param>
        /// <param name="neuerWert"></param>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T alterWert, ref T neuerWert)
        {
            OnCheckPropertyChanged(propertyName);

            // The derived-class hook runs before the comparison, even when nothing changes. The
            // backing field is updated through ref, and an event is raised only on a real change.
            if (alterWert == null && neuerWert == null)
            {
                return false;
            }

            // When alterWert is not null and neuerWert is null, Equals returns false, so that
            // change is detected as well.
            if ((alterWert == null && neuerWert != null) || !alterWert.Equals(neuerWert))
            {
                alterWert = neuerWert;

                RaisePropertyChanged(propertyName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Zum Überprüfen einiger Bedingungen bei Änderung von PropertyName in abgeleiteten Klassen
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnCheckPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Bereitet die Abbildung auf den Server und schreibt auch die letztgeänderte und letztgeschriebene Eigenschaften.
        /// </summary>
        /// <param name="serverParameter"></param>
        public virtual void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
        }

        #region protected

        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> expression)
        {
            RaisePropertyChanged(GetPropertyname(expression));
        }

        protected bool _IstProperty<T>(string propertyName, Expression<Func<T>> expression)
        {
            return propertyName == GetPropertyname(expression);
        }

        #endregion

        /// <summary>
        /// Prüft welche Felder die Unterschiede aufweisen
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="vergleich"></param>
        /// <returns></returns>
        public string ErmittleUnterschiede<T>(T vergleich)
        {
            var ausgabe = string.Empty;
            var typ = typeof(T);
            var props = typ.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            foreach (var propInfo in props)
            {
                // "Item" (the indexer) and "ID" are skipped, because the indexer needs arguments
                // and ID is computed from the other values.
                if ((propInfo.Name == "Item") || (propInfo.Name == "ID"))
                {
                    continue;
                }

                var org = propInfo.GetValue(this, null);
                var vergl = propInfo.GetValue(vergleich, null);
                if (_SindDieInhalteVerschieden(org, vergl))
                {
                    // Each difference becomes a line of the form "Name old - new".
                    ausgabe += propInfo.Name + " " + org + " - " + vergl + "\r\n";
                }
            }
            return ausgabe;
        }

        private bool _SindDieInhalteVerschieden(object org, object vergl)
        {
            if (org == null && vergl == null)
            {
                return false;
            }

            if (org == null)
            {
                return true;
            }

            return !org.Equals(vergl);
        }
        /// <summary>
        /// Vergleicht alle Eigenschaften von zwei Parameter
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="vergleich"></param>
        /// <returns></returns>
        public bool IstGleich<T>(T vergleich)
        {
            var typ = typeof(T);
            var props = typ.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            foreach (var propInfo in props)
            {
                // Unlike ErmittleUnterschiede, this also skips properties marked
                // [IgnoreDataMember], so computed and abstract key values do not take part in the
                // comparison.
                if ((propInfo.Name == "Item") || (propInfo.Name == "ID") ||
                    propInfo.IsDefined(typeof(IgnoreDataMemberAttribute), true))
                {
                    continue;
                }

                var org = propInfo.GetValue(this, null);
                var vergl = propInfo.GetValue(vergleich, null);
                if ((org != null || vergl != null) && (org != null && vergl == null || org == null && vergl != null ||
                                                       !org.Equals(vergl)))
                {
                    return false;
                }
            }
            return true;
        }

        public string ErmittleFehlermeldung(string columnName, IPruefung pruefung, IAbbildung abbildung)
        {
            var errorObjekt = pruefung.Pruefe(abbildung, columnName);
            if (errorObjekt != null)
            {
                var text = string.Empty;
                foreach (var fehlermeldung in errorObjekt.Fehlermeldungen)
                {
                    text = text + fehlermeldung.Fehlermeldung + "\r\n";
                }
                return text.Trim();
            }

            return string.Empty;
        }
        #endregion

        [IgnoreDataMember]
        public Func<Dictionary<string, object>, Type, IAbbildung> Suchen { get; set; }

        public string Pruefung(string columnName, IPruefung pruefung, IAbbildung abbildung)
        {
            var errorObjekt = pruefung.Pruefe(abbildung, columnName);
            if (errorObjekt == null)
            {
                return string.Empty;
            }
            var error = errorObjekt.Fehlermeldungen.Aggregate(string.Empty, (current, fehlermeldung) => current + (fehlermeldung.Fehlermeldung + "\r\n"));
            return error.Trim();
        }

        public Dictionary<string, object> ErzeugeID(params object[] parameter)
        {
            // The parameters are read as alternating name and value pairs: ("Nr", 5, "Art", "X")
            // gives {Nr:5, Art:X}. A trailing name without a value is ignored, a duplicate name
            // throws, and a null name throws.
            var key = true;
            var ergebnis = new Dictionary<string, object>();

            var schluessel = string.Empty;
            foreach (var wert in parameter)
            {
                if (key)
                {
                    schluessel = wert.ToString();
                }
                else
                {
                    ergebnis.Add(schluessel, wert);
                }

                key = !key;
            }
            return ergebnis;
        }

        [IgnoreDataMember]
        public string Kennzeichentext
        {
            get
            {
                if (Schluessel == null)
                {
                    return string.Empty;
                }
                return Schluessel.ToString();
            }
        }

        [IgnoreDataMember]
        public virtual string Anzeigetext
        {
            get
            {
                return $"{Kennzeichen} {Bezeichnung}";
            }
        }

        /// <summary>
        /// Setze das Property Ausgewaehlt ohne die PropertyChanged Ereignisses zu nutzen.
        /// </summary>
        public void SetzeAusgewaehltOhnePropertyChanged(bool ausgewaehlt)
        {
            // Unlike the setter, this raises no event, does not clear NichtAusgewaehlt and does
            // not update dependent objects.
            _Ausgewaehlt = ausgewaehlt;
        }
    }
}
