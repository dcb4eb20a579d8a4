/*
 * Base class for checks of one reference type. A subclass registers member rules in
 * _ErstelleRegeln. Each run applies every rule and then the data annotation validator, collecting
 * messages in a FehlerObjekt and the names of failed fields. Pruefe accepts an IAbbildung and
 * casts it to the checked type. The property name is handed to each rule, and
 * _SollEigenschaftGeprueftWerden lets rules test whether their property is meant, where a blank
 * name means all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
    public abstract class PruefungBasis<T1> : IPruefung
        where T1 : class
    {
        protected List<MemberRegeln<T1>> _Regeln;
        protected List<string> _FehlerhafteFelder;

        private FehlerObjekt _Fehler;

        protected PruefungBasis()
        {
            _Regeln = new List<MemberRegeln<T1>>();
            // _Regeln must exist before this virtual call because an override adds to it; the
            // override runs before the subclass constructor body, so fields set there are not yet
            // assigned.
            _ErstelleRegeln();
        }

        public List<string> FehlerhafteFelder
        {
            get
            {
                if (_FehlerhafteFelder != null)
                {
                    // Returns a de-duplicated copy, so a field failed by both a rule and an
                    // annotation appears once, and editing the returned list does not change the
                    // check's state.
                    return _FehlerhafteFelder.Distinct().ToList();
                }

                return new List<string>();
            }
        }

        public FehlerObjekt Fehler
        {
            // Created on first access, so setting _Fehler to null makes the next access start a
            // fresh error object.
            get { return _Fehler ?? (_Fehler = new FehlerObjekt()); }
            protected set { _Fehler = value; }
        }

        public virtual FehlerObjekt FuehrePruefungenDurch(T1 element, string propertyName)
        {
            // Both collections are reset so that results of an earlier run do not carry over.
            _Fehler = null;

            _FehlerhafteFelder = new List<string>();
            _Regeln.Each(regeln =>
            {
                var fehlerProMember = regeln.PruefeRegeln(element, propertyName);
                Fehler.AddRange(fehlerProMember);
                _FehlerhafteFelder.AddRange(regeln.FehlerhafteFelder);
            });
            
            var validationResults = new List<ValidationResult>();

            var validationContext = new ValidationContext(element, null, null);

            // The true argument validates all properties, not only required ones, and the whole
            // object is validated whatever propertyName says.
            if (!Validator.TryValidateObject(element, validationContext, validationResults, true))
            {
                _FuegeFehlerHinzu(validationResults);
            }

            return Fehler;
        }

        private void _FuegeFehlerHinzu(IEnumerable<ValidationResult> validationResults)
        {
            foreach (var validationResult in validationResults)
            {
                _FehlerhafteFelder.AddRange(validationResult.MemberNames);
                // Each annotation message becomes its own FehlerObjekt, built from the message, an
                // empty string and FehlerNummer.Undefiniert.
                Fehler.AddRange(new FehlerObjekt(validationResult.ErrorMessage, string.Empty, FehlerNummer.Undefiniert));
            }
        }

        public FehlerObjekt Pruefe(IAbbildung abbildung, string propertyName)
        {
            _Fehler = null;
            // The as cast yields null for null input and for an object of another type, and both
            // cases report "Keine Daten".
            var element = abbildung as T1;
            if (element == null)
            {
                Fehler.Add("Keine Daten", null);
                return Fehler;
            }
            Fehler = FuehrePruefungenDurch(element, propertyName);
            return Fehler;
        }

        public FehlerObjekt Pruefe(IAbbildung element)
        {
            Fehler = Pruefe(element, string.Empty);
            return Fehler;
        }

        public virtual bool SindDieDatenValide(T1 element)
        {
            // Valid means no messages after a run over all properties; the call also overwrites
            // Fehler and the failed field list.
            return FuehrePruefungenDurch(element, string.Empty).Fehlermeldungen.Count == 0;
        }

        protected virtual void _ErstelleRegeln()
        {

        }

        protected string _PropertyNameFor(Expression<Func<T1, object>> property)
        {
            return property.GetMemberInfo().Name;
        }

        protected bool _SollEigenschaftGeprueftWerden(Expression<Func<T1, object>> zuPruefendesProperty, string aktuellesProperty)
        {
            // True when the expression names the current property, or when none is given, so a
            // blank name checks everything.
            return _PropertyNameFor(zuPruefendesProperty) == aktuellesProperty || string.IsNullOrWhiteSpace(aktuellesProperty);
        }
    }
}
