// Stand-in for WSE 3.0's policy model (Microsoft.Web.Services3.Design): a Policy is an ordered list
// of assertions, and each assertion hands out the filters for the four directions of a message.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

namespace Microsoft.Web.Services3.Design
{
    public class Policy
    {
        readonly Collection<PolicyAssertion> _assertions;

        public Policy(PolicyAssertion[] assertions)
        {
            _assertions = new Collection<PolicyAssertion>(new List<PolicyAssertion>(assertions ?? new PolicyAssertion[0]));
        }

        /// <summary>
        /// Outgoing messages pass the output filters in this order; replies pass the input filters in
        /// the reverse order, so the last step applied on one side is the first undone on the other.
        /// </summary>
        public Collection<PolicyAssertion> Assertions { get { return _assertions; } }
    }

    public abstract class PolicyAssertion
    {
        public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);

        /// <summary>
        /// Reads the assertion's settings from its element in a policy file.
        /// </summary>
        public abstract void ReadXml(XmlReader reader, IDictionary<string, Type> extensions);

        /// <summary>
        /// The element names (with the types they stand for) this assertion reads in a policy file.
        /// </summary>
        public virtual IEnumerable<KeyValuePair<string, Type>> GetExtensions()
        {
            return new KeyValuePair<string, Type>[0];
        }

        public virtual void WriteXml(XmlWriter writer)
        {
        }
    }

    /// <summary>
    /// An assertion whose filters secure messages (see the Security namespace's filters).
    /// </summary>
    public abstract class SecurityPolicyAssertion : PolicyAssertion
    {
    }

    /// <summary>
    /// Handed to an assertion when the pipeline asks it for a filter.
    /// </summary>
    public class FilterCreationContext
    {
    }

    /// <summary>
    /// Handed to the security filters with each message; this stand-in keeps no requirements in it,
    /// the filters decide what a message must carry.
    /// </summary>
    public class MessageProtectionRequirements
    {
    }
}
