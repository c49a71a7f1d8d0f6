using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// The names the projector drivers call; the lookups themselves are XmlExtensions'.
/// </summary>
static class Module1
{
    public static XElement ParseXElement(XContainer me, string xName, string NamespaceOrPrefix) => me.OptionalElement(xName, NamespaceOrPrefix);

    public static IEnumerable<XElement> ParseXElementsByName(XContainer me, string xName, string NamespaceOrPrefix) => me.OptionalElements(xName, NamespaceOrPrefix);
}
