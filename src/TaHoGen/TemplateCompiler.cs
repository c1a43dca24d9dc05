/*
 * Turns template text with <% %> blocks into a C# Template class that implements ITextGenerator,
 * then compiles it in memory and loads it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace TaHoGen {
    public static class TemplateCompiler {
        public static Assembly Compile(string templateText) {
            // Because of the capture group, literal text lands at even indexes and block contents
            // at odd ones: "a<%x%>b" gives a, x, b.
            string[] parts = Regex.Split(templateText, "(?s)<%(.*?)%>");
            string source = "public class Template(TaHoGen.PropertyTable Properties) : TaHoGen.ITextGenerator { public void Generate(System.IO.TextWriter writer) {\n";
            for (int index = 0; index < parts.Length; index++) {
                // Literals become quoted strings prefixed with "=", so they and <%=expr%> blocks
                // both become writer.Write calls; other blocks are inserted as plain statements.
                string part = index % 2 == 0 ? "=" + SymbolDisplay.FormatLiteral(parts[index], true) : parts[index];
                source += (part.StartsWith("=") ? "writer.Write(" + part.Substring(1) + ");" : part) + "\n";
            }
            MemoryStream stream = new MemoryStream();
            bool compiled = CSharpCompilation.Create("Template", new SyntaxTree[] { CSharpSyntaxTree.ParseText(source + "}}") },
                ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Select(path => MetadataReference.CreateFromFile(path)),
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary)).Emit(stream).Success;
            // Returns null on compile errors, and the diagnostics are dropped.
            return compiled ? Assembly.Load(stream.ToArray()) : null;
        }
    }
}
