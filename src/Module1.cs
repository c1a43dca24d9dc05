/*
 * Reads template source from property.tgt, compiles it into an assembly, builds the compiled
 * template with a table of property settings, and writes its generated text to the console.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TaHoGen;
using TaHoGen.Targets;

namespace VBSample {
    internal static class Module1 {
        [STAThread]
        public static void Main() {
            object[] constructorArgs;
            ITextGenerator generator;
            ConsoleTarget target;
            PropertyTable properties;
            // The relative file name is resolved against the current working directory.
            StreamReader reader = new StreamReader("property.tgt");
            Assembly templateAssembly;
            Type templateType;
            string templateText = reader.ReadToEnd();
            reader.Close();
            templateAssembly = TemplateCompiler.Compile(templateText);
            // A null assembly marks failed compilation, and nothing is generated then.
            if (templateAssembly == null) {
                Console.WriteLine("Template Compilation Failed!");
            } else {
                // The first type in the assembly is taken as the generator.
                templateType = templateAssembly.GetTypes()[0];
                Debug.Assert(templateType != null);

                properties = new PropertyTable();
                properties["Type"] = "string";
                properties["Name"] = "MyProperty";
                properties["ReadOnly"] = false;

                constructorArgs = new object[] { properties };

                // That type needs a constructor taking one PropertyTable, matching
                // constructorArgs.
                generator = (ITextGenerator)Activator.CreateInstance(templateType, constructorArgs);
                Debug.Assert(generator != null);

                target = new ConsoleTarget();
                target.Attach(generator);
                target.Write();
            }
        }
    }
}
