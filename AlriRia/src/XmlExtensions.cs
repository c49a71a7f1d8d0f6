/*
 * Provides null-tolerant element lookups: a null container gives null instead of throwing, and the
 * namespace argument is applied only when it is non-empty.
 */
using System.Collections.Generic;
using System.Xml.Linq;

static class XmlExtensions
{
    #region XContainer Extend Methods

    public static XElement OptionalElement(this XContainer me, string xName, string NamespaceOrPrefix)
    {
        XElement xElement = null;

        if (me != null)
        {
            if (string.IsNullOrEmpty(NamespaceOrPrefix))
            {
                // Without a namespace, the string converts implicitly to XName, which also accepts
                // the "{namespace}local" form.
                xElement = me.Element(xName);
            }
            else
            {
                xElement = me.Element(XName.Get(xName, NamespaceOrPrefix));
            }
        }

        return xElement;
    }

    public static IEnumerable<XElement> OptionalElements(this XContainer me, string xName, string NamespaceOrPrefix)
    {
        // A null container yields null rather than an empty sequence, so callers must check before
        // enumerating.
        IEnumerable<XElement> xElements = null;

        if (me != null)
        {
            if (string.IsNullOrEmpty(NamespaceOrPrefix))
            {
                xElements = me.Elements(xName);
            }
            else
            {
                xElements = me.Elements(XName.Get(xName, NamespaceOrPrefix));
            }
        }

        return xElements;
    }

    #endregion
}
