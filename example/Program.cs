/*
 * Reads a stylesheet name and an input path from the arguments, loads the matching compiled
 * stylesheet type into an XslCompiledTransform, and streams the transform of the input file to
 * standard output.
 */
using System;
using System.Xml.Xsl;

// Usage: dotnet run --project example -- mef|tornerix <input.xml>
// Writes the transform of the input document to standard output.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example mef|tornerix <input.xml>");
            // Exit code 2 means bad arguments, both here and for an unknown stylesheet name. A
            // finished transform returns 0.
            return 2;
        }
        Type stylesheet;
        switch (args[0])
        {
            case "mef":
                stylesheet = typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF);
                break;
            case "tornerix":
                stylesheet = typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX);
                break;
            default:
                Console.Error.WriteLine("unknown stylesheet: " + args[0]);
                return 2;
        }
        XslCompiledTransform transform = new XslCompiledTransform();
        // Load(Type) takes the compiled stylesheet class itself, so no XSLT source file is read at
        // run time.
        transform.Load(stylesheet);
        transform.Transform(args[1], null, Console.Out);
        return 0;
    }
}
