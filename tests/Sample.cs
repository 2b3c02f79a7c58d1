using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

// The sample prescription document of tests/data, and a stylesheet's transform of it as a user runs it.
static class Sample
{
    // The sample document holding only its impegnativa of the given kind (F, A or V).
    public static XmlDocument Input(string kind)
    {
        XmlDocument input = new XmlDocument();
        input.Load(Path.Combine(AppContext.BaseDirectory, "data", "impegnativa.xml"));
        foreach (XmlNode other in input.SelectNodes("/*/impegnative/impegnativa[tipo_impegnativa!='" + kind + "']"))
        {
            other.ParentNode.RemoveChild(other);
        }
        return input;
    }

    public static XmlDocument Set(XmlDocument input, string path, string value)
    {
        input.SelectSingleNode("/mw_publ_impegnativa/" + path).InnerText = value;
        return input;
    }

    public static XmlDocument Transform(Type stylesheet, XmlDocument input)
    {
        XslCompiledTransform transform = new XslCompiledTransform();
        transform.Load(stylesheet);
        XmlDocument output = new XmlDocument();
        using (XmlWriter writer = output.CreateNavigator().AppendChild())
        {
            transform.Transform(input, writer);
        }
        return output;
    }
}
