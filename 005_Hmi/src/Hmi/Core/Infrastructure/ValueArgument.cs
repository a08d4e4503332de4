/*
 * A numeric-valued argument whose constructors all chain through the (communicationId, value)
 * constructor, which rewrites the value from current-culture to invariant number text via
 * StringToNumberConverterHelper. The int and double constructors set the value through base
 * helpers and then normalize both Value and DefaultValue again.
 */
using System;
using System.Runtime.Serialization;
using HMI.Core.Infrastructure.Interfaces;

namespace HMI.Core.Infrastructure
{
    [Serializable]
    [DataContract(Namespace = "http://altalor.de")]
    public class ValueArgument : ArgumentBase
    {
        /// <summary>
        /// Starts from an empty communication id and the value "0".
        /// </summary>
        public ValueArgument() : this(string.Empty, "0")
        { }

        public ValueArgument(string communicationId, string value)
            : base(communicationId, value)
        {
            // Every constructor reaches this call, so StringToNumberConverterHelper.Initialize
            // must have supplied a converter before any ValueArgument is created.
            Value = StringToNumberConverterHelper.CurrentCultureNumberToInvariantNumber(value);
        }

        public ValueArgument(string id, string communicationId, string value)
            : this(communicationId, value)
        {
            Id = id;
        }

        /// <summary>
        /// Copies each listed member from otherArgument; the chained constructor normalizes the
        /// value, but the later assignment to Value stores otherArgument.Value as is.
        /// </summary>
        public ValueArgument(IArgument otherArgument)
            : this(otherArgument.CommunicationId, otherArgument.Value)
        {
            this.Id = otherArgument.Id;
            this.Label = otherArgument.Label;
            this.Unit = otherArgument.Unit;
            this.ValuesDictionary = otherArgument.ValuesDictionary;
            this.CommunicationId = otherArgument.CommunicationId;
            this.CommunicationFormat = otherArgument.CommunicationFormat;
            this.ValueFormat = otherArgument.ValueFormat;
            this.ArraySize = otherArgument.ArraySize;
            this.ErrorMessage = otherArgument.ErrorMessage;
            this.IsValid = otherArgument.IsValid;
            this.DisplayValue = otherArgument.DisplayValue;
            this.DefaultValue = otherArgument.DefaultValue;
            this.IsVisible = otherArgument.IsVisible;
            this.IsModified = otherArgument.IsModified;
            this.IsLocked = otherArgument.IsLocked;
            this.TimeStamp = otherArgument.TimeStamp;
            this.Comment = otherArgument.Comment;
            this.HelpId = otherArgument.HelpId;
            this.ArgumentType = otherArgument.ArgumentType;
            this.Value = otherArgument.Value;
            this.Range = otherArgument.Range;
        }

        public ValueArgument(string val)
            : this(string.Empty, val)
        { }

        /* Creates a Numeric object from an INT value */
        public ValueArgument(int val)
            : this(string.Empty, string.Empty)
        {
            /* We also assign the DefaultValue member to make Reset() work properly */
            this.SetValueFromInt(val);
            // Both Value and DefaultValue go through the same normalization the string
            // constructors apply to Value.
            Value = StringToNumberConverterHelper.CurrentCultureNumberToInvariantNumber(Value);
            DefaultValue = StringToNumberConverterHelper.CurrentCultureNumberToInvariantNumber(DefaultValue);
        }

        /* Creates a Numeric object from a DOUBLE value */
        public ValueArgument(double val)
            : this(string.Empty, string.Empty)
        {
            /* We also assign the DefaultValue member to make Reset() work properly */
            this.SetValueFromDouble(val);
            // Same normalization as in the int constructor, applied after SetValueFromDouble.
            Value = StringToNumberConverterHelper.CurrentCultureNumberToInvariantNumber(Value);
            DefaultValue = StringToNumberConverterHelper.CurrentCultureNumberToInvariantNumber(DefaultValue);
        }
    }
}
